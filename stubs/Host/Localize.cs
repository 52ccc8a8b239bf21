// Stand-in for the Android Localize (NorvoNia.Droid/src/Droid/Localize.cs): the current culture is this machine's locale
// (LC_ALL, LC_MESSAGES or LANG, as Java's default locale reads it), falling back to the bare language and then to
// "en" as the phone does; setting it sets the calling thread's cultures.
using System;
using System.Globalization;
using System.Threading;
using NorvoNia.Forms.Common.ResX;

namespace NorvoNia.Headless
{
    public class HostLocalize : ILocalize
    {
        public void SetLocale(CultureInfo ci)
        {
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
        }

        public CultureInfo GetCurrentCultureInfo()
        {
            var netLanguage = MachineLanguage();
            try
            {
                return new CultureInfo(netLanguage);
            }
            catch (CultureNotFoundException)
            {
                try
                {
                    return new CultureInfo(netLanguage.Split('-')[0]);
                }
                catch (CultureNotFoundException)
                {
                    return new CultureInfo("en");
                }
            }
        }

        static string MachineLanguage()
        {
            foreach (var variable in new[] { "LC_ALL", "LC_MESSAGES", "LANG" })
            {
                var value = Environment.GetEnvironmentVariable(variable);
                if (string.IsNullOrEmpty(value))
                    continue;
                // de_DE.UTF-8@euro -> de-DE
                var name = value.Split('.', '@')[0].Replace('_', '-');
                if (name == "C" || name == "POSIX" || name.Length < 2)
                    break;
                return name;
            }
            return "en";
        }
    }
}
