/*
 * Returns true when an integer value equals the parameter read as one integer, or equals any item
 * of a comma-separated parameter such as "1,2,5".
 */
using System;
using NorvoNia.Specials;
using NorvoNia.Specials.Extensions;
using Xamarin.Forms;

namespace NorvoNia.Forms.Framework.Xaml
{
    public class CompareEnum : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var returnValue = true;
            try
            {
                // A parameter that isn't a single integer, or a value that can't be cast to int,
                // throws here and moves on to the list check.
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
                // Reset to false, so a missing match, a failed cast or an unparsable item gives
                // false, while 5 against "1,2,5" gives true.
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
