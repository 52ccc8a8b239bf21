/*
 * Returns true for any non-null value, including an empty string, 0 or false, and false for null.
 * ConvertBack throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NorvoNia.Xam.Converters
{
    public class IsNotNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return false;
            else
                return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
