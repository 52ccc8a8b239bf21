/*
 * Returns the bound value untouched and throws on ConvertBack. It implements IValueConverter
 * directly rather than through ConverterBase.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NorvoNia.Xam.Converters
{
    public class DebugConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
