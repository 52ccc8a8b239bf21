/*
 * Offsets a Hotspot whose Rotation is set elsewhere so that it sits correctly when turned by 90 or
 * 270 degrees. Update derives TranslationX and TranslationY from its size, margins and horizontal
 * alignment. OnPropertyChanged reruns it when rotation, layout options or the parent change. Any
 * other angle resets both translations to zero.
 */
using NorvoNia.Forms.Controls;

namespace NorvoNia.Forms.Content.Camera.Controls
{
    /// <summary>
	/// Hot spot for rotating in camera page
	/// </summary>
    public class SemiRotatedHotspot : Hotspot
    {
        public void Update()
        {
            var _translationX = 0d;
            var _translationY = 0d;

            // The 90 and 270 branches use identical formulas. For Start with Width 100, Height 40,
            // top margin 10 and right margin 5, Y = 20 + 10 + 5 = 35 and X = -50 + 5 + 10 = -35.
            // Center and Fill get no offset.
            if (Rotation == 270)
            {
                if (HorizontalOptions.Alignment == Xamarin.Forms.LayoutAlignment.Start)
                {
                    _translationY = Height / 2 + Margin.Top + Margin.Right;
                    _translationX = -Width / 2 + Margin.Right + Margin.Top;
                }
                else if (HorizontalOptions.Alignment == Xamarin.Forms.LayoutAlignment.End)
                {
                    _translationY = -Height / 2 - Margin.Top + Width/2+Margin.Right;
                    _translationX = Height / 2;
                }
            }
            else
            if (Rotation == 90)
            {
                if (HorizontalOptions.Alignment == Xamarin.Forms.LayoutAlignment.Start)
                {
                    _translationY = Height / 2 + Margin.Top + Margin.Right;
                    _translationX = -Width / 2 + Margin.Right + Margin.Top;
                }
                else if (HorizontalOptions.Alignment == Xamarin.Forms.LayoutAlignment.End)
                {
                    _translationY = -Height / 2 - Margin.Top + Width / 2 + Margin.Right;
                    _translationX = Height / 2;
                }
            }

            TranslationX = _translationX;
            TranslationY = _translationY;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Width and Height are not watched, so offsets keep the size from the last trigger.
            // Update only sets the translation properties, which are not listed here, so it does
            // not loop.
            if (propertyName == "Rotation" || propertyName=="HorizontalOptions" || propertyName=="VerticalOptions"
                || propertyName=="Parent")
            {
                Update();
                return;
            }
        }
    }
}
