/*
 * Three bool converters that test the sign of a number. Each first checks the boxed type, so only
 * an int counts for the int tests and only a double for the double test. A long 0 gives false from
 * IntIsZeroConverter, an int 5 gives false from DoubleOverZeroConverter, and null gives false from
 * all three.
 */
using System;
using System.Globalization;

namespace NorvoNia.Xam.Converters
{
    public class IntIsZeroConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int && ((int)value) == 0)
                return true;
            return false;
        }
    }

    public class IntOverZeroConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int && ((int)value) > 0)
                return true;
            return false;
        }
    }

    public class DoubleOverZeroConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is double && ((double)value) > 0)
                return true;
            return false;
        }
    }
}
