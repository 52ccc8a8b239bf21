/*
 * The inverse of the integer comparison: false when the value, an enum or an int, equals the
 * parameter or any item of a comma-separated list, and true otherwise.
 */
using System;
using NorvoNia.Specials;
using NorvoNia.Specials.Extensions;
using Xamarin.Forms;

namespace NorvoNia.Forms.Framework.Xaml
{
    public class CompareIntegersInvertConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var returnValue = false;
            try
            {
                // An enum whose underlying value matches the parameter gives false at once, so a
                // member with value 2 against "2" is false.
                if ((value is Enum) && (int)value.GetType().GetField("value__").GetValue(value) == parameter.ToString().ToInteger())
                    return false;
            }
            catch (Exception ex) { }

            try
            {
                // With one integer parameter, a different value gives true and an equal value
                // gives false.
                int val = int.Parse(((string)parameter));
                if ((int)value != val)
                {
                    returnValue = true;
                }
                return returnValue;
            }
            catch (Exception ex) { }

            try
            {
                // Set to true, so 3 against "1,2" gives true, and an item that fails to parse
                // before a match also leaves true.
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
