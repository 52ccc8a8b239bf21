/*
 * Trims leading and trailing whitespace, line breaks included, from a non-empty string, so " ab\n"
 * becomes "ab". Null, empty strings and non-string values are returned as they arrive.
 */
using System;
using NorvoNia.Specials;
using NorvoNia.Specials.Extensions;
using Xamarin.Forms;

namespace NorvoNia.Forms.Framework.Xaml
{
	public class CleanTextConverter : ConverterBase
	{
        public override object OnValueReceived(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)		{

			if (value is string)
			{
				if (!string.IsNullOrEmpty(((string)value)))
				{
					return ((string) value).Trim().TrimEnd(new char[] { '\r', '\n' });
				}
			}
			else
			{
				return value;
			}
			return value;
        }
	}
}
