/*
 * Loads a SkiaSharp typeface from a font file in the Android app assets, for the svg icon
 * control's ISkiaNativeLocal interface. Any failure is written to the console, and the method then
 * returns null.
 */
using NorvoNia.Forms.Controls.Svg;
using System;
using System.IO;
using Android.Content.Res;
using SkiaSharp;

namespace NorvoNia.Libs.Droid.Renderers
{
    public class SvgIconTools : ISkiaNativeLocal
    {
        public SKTypeface GetTypeface(string fontName)
        {
            SKTypeface result = null;
            try
            {
                // Only the file name is kept, so "fonts/icons.ttf" opens "icons.ttf" at the asset
                // root.
                string fonName = Path.GetFileName(fontName);
                AssetManager assets = Android.App.Application.Context.Assets;

                using (StreamReader s = new StreamReader(assets.Open(fonName)))
                {
                    Stream stream = s.BaseStream;

                    if (stream == null)
                        return null;
                    result = SKTypeface.FromStream(stream);
                }
                    
                
            }
            catch (Exception e)
            {
                // A missing asset or an unreadable font lands here, so callers get null rather
                // than an exception.
                Console.WriteLine(e);
            }

            return result;
        }

    }
}
