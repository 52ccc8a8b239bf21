using System;

namespace NorvoNia.Framework.Attributes
{
    public class FkKeySelector : Attribute
    {
        public FkKeySelector()
        {
            KeyProperty = "Key";
        }

        public string TitleProperty { get; set; }
        public string KeyProperty { get; set; }

        public Type ObjectType { get; set; }

        public string LinkMask { get; set; }
        public string LinkGenericKey { get; set; }

        public bool Nullable { get; set; }
        public bool SelectFromList { get; set; }

        /// <summary>
        ///     if null, nullable will be used, if empty then no NullDesc
        /// </summary>
        public string NullDesc { get; set; }
    }
}
