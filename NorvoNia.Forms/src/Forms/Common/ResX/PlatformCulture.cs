using System;

namespace NorvoNia.Forms.Common.ResX
{
    /// <summary>
    /// Reads the language part of a platform culture string: "de-CH" and "gsw_CH" give "de" and
    /// "gsw", for ILocalize implementations that fall back from a culture .NET does not know to its
    /// bare language.
    /// </summary>
    public class PlatformCulture
    {
        public PlatformCulture(string platformCultureString)
        {
            var culture = platformCultureString.Replace("_", "-");
            var dashIndex = culture.IndexOf("-", StringComparison.Ordinal);
            LanguageCode = dashIndex > 0 ? culture.Substring(0, dashIndex) : culture;
        }

        public string LanguageCode { get; private set; }
    }
}
