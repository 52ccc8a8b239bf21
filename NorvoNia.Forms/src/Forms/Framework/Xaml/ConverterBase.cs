/*
 * Base for one-way converters: Convert hands every call to the overridable OnValueReceived, which
 * by default returns the value unchanged.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NorvoNia.Forms.Framework.Xaml
{
	public class ConverterBase : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return OnValueReceived(value, targetType, parameter, culture);
		}

		public virtual object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

		/// <summary>
		/// Converting back always throws, so these converters only suit one-way bindings.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
