using System;

namespace NorvoNia.Framework.Attributes
{
    [Obsolete()]
    public class FkParent : Attribute
    {
        /// <summary>
        ///     Should be T type
        /// </summary>
        public string TitleProperty { get; set; }

        /// <summary>
        ///     Should be string Id type
        /// </summary>
        public string IdProperty { get; set; }

        public string LinkMask { get; set; }
        public string LinkGenericKey { get; set; }
    }
}
