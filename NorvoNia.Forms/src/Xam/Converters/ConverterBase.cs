/*
 * Lets subclasses override only OnValueReceived. Convert forwards every argument to it, the
 * default returns the value unchanged, and ConvertBack throws NotImplementedException, so these
 * converters suit one-way bindings.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NorvoNia.Xam.Converters
{
    /// <summary>
    /// Converter base class for inherit from inside the app 
    /// to create your own converters
    /// </summary>
    public class ConverterBase:IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return OnValueReceived(value, targetType, parameter, culture);
        }

        public virtual object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
