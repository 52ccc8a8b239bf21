using System;

namespace NorvoNia.Framework.Attributes
{
    /// <summary>
    /// Define a key property to look-up items on
    /// </summary>
    public class ForeignKeyProperty : Attribute
    {
        public ForeignKeyProperty(string mods)
        {
            PropertyName = mods;
        }

        public string PropertyName { get; set; }
    }
}
