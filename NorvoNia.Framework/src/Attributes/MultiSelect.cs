/*
 * Multi-select settings. AttributesExtensions reads Source and IsSystemDb, with defaults of null
 * and false when the attribute is absent.
 */
using System;

namespace NorvoNia.Framework.Attributes
{
    public class MultiSelect : Attribute
    {
        public bool IsSystemDb { get; set; }

        public Type Source { get; set; }

        public string TitleProperty { get; set; }
        public string IdProperty { get; set; }
        public string InfoMask { get; set; }
    }
}
