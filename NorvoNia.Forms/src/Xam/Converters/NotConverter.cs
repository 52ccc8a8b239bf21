/*
 * Negates a bool. Null or any non-bool value gives false rather than true.
 */
using System;
using System.Globalization;

namespace NorvoNia.Xam.Converters
{
    public class NotConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool)
            {
                bool b = (bool)value;
                return !b;
            }
            return false;
        }
    }
}
