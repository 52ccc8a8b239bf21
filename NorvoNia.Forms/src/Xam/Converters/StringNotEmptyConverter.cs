/*
 * True only for a string of length one or more, so a single space counts. Null, empty strings and
 * non-string values give false.
 */
using System;
using System.Globalization;

namespace NorvoNia.Xam.Converters
{
    public class StringNotEmptyConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string)
            {
                if (string.IsNullOrEmpty((string)value))
                    return false;
            }
            else
                return false;

            return true;
        }
    }
}
