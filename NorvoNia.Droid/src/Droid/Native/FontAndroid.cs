/*
 * One text font of the app as Android typefaces: the preset it was built from, the regular and bold
 * typefaces and the alias it is registered under. A preset file name that ends in .ttf or .otf is
 * loaded from the app assets; any other name is taken as a system family such as "sans-serif".
 * Padding turns the preset's vertical adjustment (dp) into pixel padding that moves the text down
 * for a positive value and up for a negative one.
 */
using System;
using Android.Graphics;
using NorvoNia.Xam;

namespace NorvoNia.Droid.Native
{
    public class FontAndroid : IDisposable
    {
        public FontPreset Info { get; set; }

        public Typeface Normal { get; set; }

        public Typeface Bold { get; set; }

        public string Alias { get; set; }

        public FontAndroid()
        {
        }

        public FontAndroid(FontPreset preset, string alias)
        {
            Info = preset;
            Alias = alias;

            Normal = Load(preset.Filename, TypefaceStyle.Normal);
            Bold = Load(preset.FilenameBold, TypefaceStyle.Bold);
        }

        static Typeface Load(string filename, TypefaceStyle style)
        {
            if (string.IsNullOrEmpty(filename))
                return null;

            if (filename.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase) || filename.EndsWith(".otf", StringComparison.OrdinalIgnoreCase))
                return Typeface.CreateFromAsset(global::Android.App.Application.Context.Assets, filename);

            return Typeface.Create(filename, style);
        }

        public Rect Padding()
        {
            if (Info == null)
                return new Rect();

            var shift = (int)(Info.AdjustYPos * NorvoNia.Core.DisplayDensity);

            return new Rect(0, shift, 0, -shift);
        }

        /// <summary>
        /// Lets go of the typefaces without disposing their peers: Android caches typefaces, so
        /// another FontAndroid built from the same preset may hold the very same peers.
        /// </summary>
        public void Dispose()
        {
            Normal = null;
            Bold = null;
        }
    }
}
