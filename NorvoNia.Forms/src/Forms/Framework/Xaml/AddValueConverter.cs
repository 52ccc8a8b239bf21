/*
 * Adds the parameter, parsed as a double, to a double value, so 10.0 with "4" gives 14.0. If the
 * cast or parse throws, the value comes back unchanged.
 */
using System;
using NorvoNia.Specials;
using NorvoNia.Specials.Extensions;
using Xamarin.Forms;

namespace NorvoNia.Forms.Framework.Xaml
{
	public class AddValueConverter : ConverterBase
	{
        public override object OnValueReceived(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
				var val = ((string)parameter).ToDouble();
				var result = (double)value + val;
				return result;
			}
			catch (Exception e)
			{
			}
			return value;
		}
	}
}
