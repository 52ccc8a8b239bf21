/*
 * Converts to true when the value equals the integer parameter, or any item of a comma-separated
 * parameter. Each stage that throws falls through to the next.
 */
using System;
using System.Globalization;
using NorvoNia.Specials;
using NorvoNia.Specials.Extensions;
using Xamarin.Forms;
using NorvoNia.Xam.Converters;

namespace NorvoNia.Forms.Xaml
{
	public class CompareIntegersConverter : ConverterBase
	{
		public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var returnValue = true;
			try
			{
				// An enum is compared by its underlying value, so a member whose value is 2
				// matches "2".
				if ((value is Enum) && (int)value.GetType().GetField("value__").GetValue(value) == parameter.ToString().ToInteger())
					return true;
			}
			catch (Exception ex) { }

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
				returnValue = false;
				// Reached when the parameter isn't one integer. For example, 3 against "1,3" gives
				// true, and a failed cast gives false.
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
