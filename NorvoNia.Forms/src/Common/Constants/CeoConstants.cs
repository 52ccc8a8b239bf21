/*
 * Holds a site description string as a compile-time constant for shared use.
 */
namespace NorvoNia.Common.Constants
{
    public static class CeoConstants
    {
        public const string SiteDesc = "";
    }
}
