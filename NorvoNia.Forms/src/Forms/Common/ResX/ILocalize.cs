using System.Globalization;

namespace NorvoNia.Forms.Common.ResX
{
    /// <summary>
    /// The device's language, resolved through DependencyService; the platform project implements it.
    /// </summary>
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();

        void SetLocale(CultureInfo ci);
    }
}
