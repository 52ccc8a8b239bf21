/*
 * Halves a boxed double and returns 0 for negatives: 10 gives 5 and -3 gives 0. Any other boxed
 * type makes the cast throw.
 */
using System;
using System.Globalization;

namespace NorvoNia.Xam.Converters
{

    public class DoubleToHalfFloatConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            float t = (float)((double)value);
            if (t < 0)
                return 0;
            return t / 2.0;
        }
    }
}
