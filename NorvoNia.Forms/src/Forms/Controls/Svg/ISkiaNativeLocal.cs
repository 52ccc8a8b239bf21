using SkiaSharp;

namespace NorvoNia.Forms.Controls.Svg
{
    /// <summary>
    /// Platform font loading for the Skia controls: a typeface from a font file of the app.
    /// </summary>
    public interface ISkiaNativeLocal
    {
        SKTypeface GetTypeface(string fontName);
    }
}
