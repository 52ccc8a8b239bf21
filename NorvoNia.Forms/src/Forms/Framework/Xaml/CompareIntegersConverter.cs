/*
 * Converts to true when the value, an enum or an int, equals the integer parameter, or any item of
 * a comma-separated parameter. Each stage that throws falls to the next.
 */
using System;
using NorvoNia.Specials;
using NorvoNia.Specials.Extensions;
using Xamarin.Forms;

namespace NorvoNia.Forms.Framework.Xaml
{
    public class CompareIntegersConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var returnValue = true;
            try
            {
                // An enum is compared through its underlying value field, so a member with value 2
                // matches "2". A failure here is swallowed.
                if ((value is Enum) && (int)value.GetType().GetField("value__").GetValue(value) == parameter.ToString().ToInteger())
                    return true;
            }
            catch (Exception ex) { }

            try
            {
                // One integer parameter decides outright: equal gives true, different gives false.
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
                // Only list parameters get here. For example, 4 against "2,4" gives true, and a
                // failed cast or item parse gives false.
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
