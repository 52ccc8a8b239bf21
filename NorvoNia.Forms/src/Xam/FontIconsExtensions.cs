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
            label.Preset = value;
            label.Scale = value.scale;
            label.Text = value.icon;
            // The font comes only from fontOverride, even when it is null.
            label.Font = fontOverride;
            label.UpdateSkin();
        }

        /// <summary>
        /// A negative scale keeps the preset's own scale. The font is fontOverride, else the
        /// preset's font, else the font the label already has.
        /// </summary>
        public static void SetIcon(this FontIconLabel label, FontIconsPreset value, double scale = -1, string fontOverride = null)
        {
            label.SetIcon(value, fontOverride ?? value.font ?? label.Font);
            if (scale >= 0)
            {
                label.Scale = scale;
            }
        }

        public static void Update(this FontIconLabel label)
        {
            label.UpdateSkin();
        }
    }
}
