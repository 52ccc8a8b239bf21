/*
 * Adds the numeric parameter to a double value only when it is at least 0.5. Anything that throws
 * returns the value as is.
 */
using System;
using NorvoNia.Specials;
using NorvoNia.Specials.Extensions;
using Xamarin.Forms;

namespace NorvoNia.Forms.Framework.Xaml
{
	public class AddValueIfBaseOverZeroConverter : ConverterBase
	{
        public override object OnValueReceived(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)		{
			try
			{
				// Values under 0.5 pass through, so 0.3 with "10" stays 0.3.
				if ((double) value < 0.5)
				{
					return value;
				}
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
