/*
 * Adds the numeric parameter to a double value and clamps the result at zero. Negative inputs and
 * any failure also give 0.
 */
using System;
using NorvoNia.Specials;
using NorvoNia.Specials.Extensions;
using Xamarin.Forms;

namespace NorvoNia.Forms.Framework.Xaml
{
	public class AddValueResultOverZeroConverter : ConverterBase
	{
        public override object OnValueReceived(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)		{
			try
			{
			    if ((double)value < 0)
			    {
			        return 0d;
			    }

				var val = ((string)parameter).ToDouble();
				var result = (double)value + val;
			    // For example, 3 with "-5" sums to -2, which returns 0.
			    if (result > 0)
			    {
			        return result;
			    }

			    return 0d;
			}
			catch (Exception e)
			{
			}
			return 0d;
        }
	}
}
