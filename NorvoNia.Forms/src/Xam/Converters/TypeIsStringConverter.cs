/*
 * A pair of converters that test whether the bound value is a string. An empty string counts,
 * while null is not a string, so TypeIsNotStringConverter returns true for null.
 */
using System;
using System.Globalization;

namespace NorvoNia.Xam.Converters
{
    public class TypeIsStringConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string)
                return true;
            return false;
        }
    }

    public class TypeIsNotStringConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string)
                return false;
            return true;
        }
    }
}
