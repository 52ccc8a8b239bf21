// Stand-in for the Android SvgIconTools (NorvoNia.Droid/src/Libs/Droid/Renderers/SvgIconTools.cs): a typeface from a font file of
// the app's assets, here the Assets folder beside the host; null (after printing why) when it can't be read.
using System;
using System.IO;
using NorvoNia.Forms.Controls.Svg;
using SkiaSharp;

namespace NorvoNia.Headless
{
    public class HostSkiaNativeLocal : ISkiaNativeLocal
    {
        public SKTypeface GetTypeface(string fontName)
        {
            try
            {
                var path = Path.Combine(AppContext.BaseDirectory, "Assets", Path.GetFileName(fontName));
                if (!File.Exists(path))
                    throw new FileNotFoundException("No such asset", path);
                return SKTypeface.FromFile(path);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }
    }
}
