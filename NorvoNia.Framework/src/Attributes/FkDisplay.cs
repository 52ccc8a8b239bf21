/*
 * Obsolete attribute that holds a title property name, a link mask and a generic link key.
 */
namespace NorvoNia.Framework.Attributes
{
    [System.Obsolete()]
    public class FkDisplay: System.Attribute
    {
        public string TitleProperty { get; set; }
        public string LinkMask { get; set; }
        public string LinkGenericKey { get; set; }
    }
}
