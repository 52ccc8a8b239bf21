/*
 * One icon of an icon font: the glyph, its scale, the font key it is drawn with (null for the
 * default icon font) and a vertical offset that the renderers apply.
 */
namespace NorvoNia.Xam
{
    public class FontIconsPreset
    {
        public string icon;
        public double scale;
        public string font;

        public double TranslationY { get; set; }

        /// <summary>
        /// The glyph identifies the preset.
        /// </summary>
        public string Id => icon;

        public FontIconsPreset(string icon, double scale, string font = null, double translationY = 0)
        {
            this.icon = icon;
            this.scale = scale;
            this.font = font;
            TranslationY = translationY;
        }
    }
}
