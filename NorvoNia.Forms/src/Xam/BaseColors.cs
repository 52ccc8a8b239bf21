/*
 * Holds two settable app-wide colours, a red primary and a gold accent.
 */
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public static class BaseColors
    {
        public static Color Primary { get; set; } = Color.Red; 
        public static Color Accent { get; set; } = Color.Gold; 
    }
}
