using Xamarin.Forms;

namespace NorvoNia.Specials.Extensions
{
    public static class ColorExtensions
    {
        public static Color ColorFromHex(this string This)
        {
            return Color.FromHex(This);
        }

        /// <summary>
        /// The hex color with its alpha set to the percent (0 transparent, 100 opaque), as #AARRGGBB
        /// </summary>
        public static string SetAlpha(this string This, double percent)
        {
            var color = Color.FromHex(This);
            return new Color(color.R, color.G, color.B, System.Math.Max(0, System.Math.Min(100, percent)) / 100).GetHexString();
        }
    }
}
