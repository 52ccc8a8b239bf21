/*
 * A label that shows one glyph of an icon font. IconName picks a preset of FontIcons by its field
 * name; the SetIcon extensions set glyph, scale, offset and font. UpdateSkin tells the platform
 * renderer, through RendererNeedUpdate, to apply Font (a font key such as "falight") or the
 * default icon font.
 */
using System;
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public class FontIconLabel : Label
    {
        public EventHandler RendererNeedUpdate { get; set; }

        public static readonly BindableProperty IconNameProperty = BindableProperty.Create(nameof(IconName),
            typeof(string), typeof(FontIconLabel), null, propertyChanged: OnIconNameChanged);

        public string IconName
        {
            get => (string)GetValue(IconNameProperty);
            set => SetValue(IconNameProperty, value);
        }

        static void OnIconNameChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var preset = FontIcons.GetPresetByName(newValue as string);
            if (preset != null)
                ((FontIconLabel)bindable).SetIcon(preset);
        }

        /// <summary>
        /// The preset last set through SetIcon; renderers read its TranslationY.
        /// </summary>
        public FontIconsPreset Preset { get; set; }

        /// <summary>
        /// Font key of the icon font; null or empty means the default icon font.
        /// </summary>
        public new string Font { get; set; }

        public string Tag { get; set; }

        public void UpdateSkin()
        {
            RendererNeedUpdate?.Invoke(this, EventArgs.Empty);
        }
    }
}
