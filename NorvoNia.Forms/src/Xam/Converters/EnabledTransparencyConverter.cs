/*
 * Maps true to opacity 0.25 on iOS only. False, non-bool input and every other platform give 1, so
 * on Android true yields 1.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NorvoNia.Xam.Converters
{
    /// <summary>
    /// Enables transparency if event enabled
    /// </summary>
    public class EnabledTransparencyConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double output = 1;
            if (value is bool && (bool)value && Device.RuntimePlatform==Device.iOS)
            {
                return 0.25;
            }

            return output;
        }
    }
}
