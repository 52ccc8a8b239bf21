/*
 * Returns true when the integer value equals the parameter parsed as one integer, or, if that
 * parse fails, any item of a comma-separated list.
 */
using System;
using System.Globalization;
using NorvoNia.Specials;
using NorvoNia.Specials.Extensions;
using Xamarin.Forms;
using NorvoNia.Xam.Converters;

namespace NorvoNia.Forms.Xaml
{
	public class CompareEnum : ConverterBase
	{
		public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var returnValue = true;
			try
			{
				int val = int.Parse(((string)parameter));
				if ((int)value != val)
				{
					returnValue = false;
				}
				return returnValue;
			}
			catch (Exception ex) { }

			try
			{
				// Starts false, so no match, a failed cast or an unparsable item ends in false.
				returnValue = false;
				var items = ((string)parameter).Split(',');
				foreach (var ix in items)
				{
					int val = int.Parse(ix);
					if ((int)value == val)
					{
						returnValue = true;
						break;
					}
				}
			}
			catch (Exception ex) { }
			return returnValue;

		}
	}
}
