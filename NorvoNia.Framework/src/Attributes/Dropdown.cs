using System;

namespace NorvoNia.Framework.Attributes
{
    public class Dropdown : Attribute
    {
        public Dropdown(string customDataType)
        {
            DataType = customDataType;
        }

        /// <summary>
        ///     Define custom dynamic data source
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        ///     Define IHaveStringKey source. Consider single enums
        /// </summary>
        public Type Source { get; set; }

        /// <summary>
        ///     Only for source. forces Source to be from SYSTEM DB
        /// </summary>
        public bool IsSystemDb { get; set; }


        /// <summary>
        ///     Define enum for property type or custom datyType
        /// </summary>
        /// <param name="source">Define source - either Enum or IHaveStringKey </param>
        /// <param name="forceSystemDb">Forces system DB creation for calculated dropdown items</param>
        public Dropdown(Type source, bool forceSystemDb = false)
        {
            Source = source;
            IsSystemDb = forceSystemDb;
        }
    }
}
