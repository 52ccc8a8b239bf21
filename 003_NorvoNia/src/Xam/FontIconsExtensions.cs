/*
 * Extension methods apply an icon to a FontIconLabel by setting its scale, text and font, then
 * refresh it through UpdateSkin.
 */
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public static class FontIconsExtensions
    {
        public static void SetIcon(this FontIconLabel label, string icon, double scale = 1, string fontOverride = null)
        {
            label.Scale = scale;
            label.Text = icon;
            label.Font = fontOverride;
            // UpdateSkin runs last, after all the new values are in place.
            label.UpdateSkin();
        }

        public static void SetIcon(this FontIconLabel label, FontIconsPreset value, string fontOverride)
        {
            // icon font
            if (Device.RuntimePlatform == "Android")
            {
                label.TranslationY = value.TranslationY;
            }
            else
            {
                label.TranslationY = -value.TranslationY;
            }
            label.Scale = value.scale;
            label.Text = value.icon;
            // The font comes only from fontOverride, even when it is null.
            label.Font = fontOverride;
            label.UpdateSkin();
        }

        public static void Update(this FontIconLabel label)
        {
            label.UpdateSkin();
        }
    }
}
