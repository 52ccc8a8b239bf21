/*
 * Returns true unless the value equals the single integer parameter, or, when the parameter is a
 * list such as "1,4", one of its items.
 */
using System;
using System.Globalization;
using NorvoNia.Specials;
using NorvoNia.Specials.Extensions;
using Xamarin.Forms;
using NorvoNia.Xam.Converters;

namespace NorvoNia.Forms.Xaml
{
	public class CompareIntegersNotConverter : ConverterBase
	{

		public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var returnValue = true;

			try
			{
				int val = int.Parse(((string)parameter));
				if ((int)value == val)
				{
					returnValue = false;
				}
				return returnValue;
			}
			catch (Exception ex) { }

			try
			{
				// Starts true, so 2 against "1,4" gives true, and an item that fails to parse
				// stops the scan and leaves true.
				returnValue = true;
				var items = ((string)parameter).Split(',');
				foreach (var ix in items)
				{
					int val = int.Parse(ix);
					if ((int)value == val)
					{
						returnValue = false;
						break;
					}
				}
			}
			catch (Exception ex) { }
			return returnValue;

		}
	}
}
