/*
 * Turns a bool into an opacity: true gives 0.85, while false, null or any non-bool value gives
 * full opacity 1.
 */
using System;
using System.Globalization;

namespace NorvoNia.Xam.Converters
{
    /// <summary>
    /// Converts fade out if we have true
    /// </summary>
    public class FadeOutConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double output = 1;
            if (value is bool)
            {
                if ((bool)value)
                {
                    output = 0.85;
                }
            }

            return output;
        }
    }
}
