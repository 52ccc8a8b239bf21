/*
 * Dependency-service implementation of ILocalize. SetLocale applies a culture to the calling
 * thread's formatting and resource lookup. GetCurrentCultureInfo turns Android's default locale
 * into a .NET culture in three tries: the full mapped name, then a fallback built from the
 * language code, then "en".
 */
using System;
using Object = Java.Lang.Object;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using NorvoNia.Forms.Common.ResX;
using FFImageLoading.Config;
using FFImageLoading.Forms.Platform;
using Java.Lang;
using Java.Util;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using NorvoNia.Droid.Native;
using NorvoNia.Forms.Controls.Input;
using NorvoNia.Xam;
using NorvoNia.Droid;
using NorvoNia.Xam.Android;
#pragma warning disable 168

[assembly: Xamarin.Forms.Dependency(typeof(Localize))]
namespace NorvoNia.Droid
{
    [Preserve]
    public class Localize : ILocalize
    {
        /// <summary>
        /// Affects only the current thread; other threads keep their own cultures.
        /// </summary>
        public void SetLocale(System.Globalization.CultureInfo ci)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
        }

        /// <summary>
        /// The "en" starting value is replaced at once by the mapped locale name.
        /// </summary>
        public System.Globalization.CultureInfo GetCurrentCultureInfo()
        {
            var netLanguage = "en";
            Java.Util.Locale androidLocale = Java.Util.Locale.Default;
            {
                // Android writes locales as "language_COUNTRY". Swapping "_" for "-" gives the
                // .NET form, so "in_ID" becomes "in-ID" and then the mapping turns it into
                // "id-ID".
                netLanguage = AndroidToDotnetLanguage(androidLocale.ToString().Replace("_", "-"));
            }

            System.Globalization.CultureInfo ci = null;
            try
            {
                // Tries the full name first; an unknown culture name throws
                // CultureNotFoundException.
                ci = new System.Globalization.CultureInfo(netLanguage);
            }
            catch(System.Globalization.CultureNotFoundException cnfEx)
            {
                // if Android language cannot be mapped to .NET, then try just the platform language
                try
                {
                    var platformCulture = new PlatformCulture(netLanguage);
                    // Falls back to the language code only, remapped if needed, and logs both
                    // names.
                    var platformLanguage = ToDotnetFallbackLanguage(platformCulture);
                    System.Console.WriteLine("" + netLanguage + " failed, trying " + platformLanguage + " (" + cnfEx.Message + ")");
                    ci = new System.Globalization.CultureInfo(platformLanguage);
                }
                catch(System.Globalization.CultureNotFoundException cnfEx2)
                {
                    System.Console.WriteLine("" + netLanguage + " couldn't be set, using 'en' (" + cnfEx2.Message + ")");
                    // Last resort when the language code is not recognized either.
                    ci = new System.Globalization.CultureInfo("en");
                }
            }
            return ci;
        }

        /// <summary>
        /// Passes most names through unchanged. Malay regions collapse to neutral "ms", the legacy
        /// code "in-ID" becomes "id-ID", and "gsw-CH" becomes "de-CH".
        /// </summary>
        string AndroidToDotnetLanguage(string androidLanguage)
        {
            var netLanguage = androidLanguage;

            //certain languages need to be converted to CultureInfo equivalent
            switch(androidLanguage)
            {
                case "ms-BN":
                case "ms-MY":
                case "ms-SG":
                    netLanguage = "ms";
                    break;
                case "in-ID":
                    // Indonesian (Indonesia)
                    netLanguage = "id-ID"; // Not a neutral language
                    break;
                case "gsw-CH":
                    netLanguage = "de-CH"; // Device is even more exotic, but closest supported
                    break;
            }

            return netLanguage;
        }

        /// <summary>
        /// Uses the language code as the culture name, except that "gsw" becomes "de-CH".
        /// </summary>
        string ToDotnetFallbackLanguage(PlatformCulture platCulture)
        {
            var netLanguage = platCulture.LanguageCode; // use the first part of the identifier (two chars, usually);

            switch(platCulture.LanguageCode)
            {
                case "gsw":
                    netLanguage = "de-CH"; // equivalent to German (Switzerland) for this app
                    break;
            }
            return netLanguage;
        }
    }
}
