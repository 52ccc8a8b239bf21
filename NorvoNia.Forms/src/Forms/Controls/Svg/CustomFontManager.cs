/*
 * Caches SkiaSharp typefaces by file name. A name not yet cached is loaded through a platform
 * implementation of ISkiaNativeLocal obtained from DependencyService, and a non-null result is
 * stored for later calls.
 */
using System;
using System.Collections.Generic;
using SkiaSharp;
using Xamarin.Forms;

namespace NorvoNia.Forms.Controls.Svg
{
    public class CustomFontManager
    {
        private static CustomFontManager _instance;

        /// <summary>
        /// Created on first access, with no locking around the null check.
        /// </summary>
        public static CustomFontManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CustomFontManager();
                }

                return _instance;
            }
        }

        public SKTypeface GetFont(string filename)
        {
            SKTypeface ret = null;
            try
            {
                // A name not in the dictionary throws here, and the catch leaves ret null so the
                // platform loader is tried.
                ret = Fonts[filename];
            }
            catch (Exception)
            {
            }

            if (ret == null)
            {
                ret = DependencyService.Get<ISkiaNativeLocal>().GetTypeface(filename);
                // Null results are not stored, so a later call for the same name asks the platform
                // again.
                if (ret != null)
                    Fonts[filename] = ret;
            }

            return ret;
        }

        public Dictionary<string, SKTypeface> Fonts { get; set; } = new Dictionary<string, SKTypeface>();
    }
}
