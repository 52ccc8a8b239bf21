/*
 * Halves the alpha of a bound Color, so an opaque color gets alpha 0.5. Any non-Color value, null
 * included, passes through unchanged.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NorvoNia.Xam.Converters
{
    public class ColorSemiTransparentConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Color)
            {
                return ((Color)value).MultiplyAlpha(0.5);
            }

            return value;
        }
    }
}
