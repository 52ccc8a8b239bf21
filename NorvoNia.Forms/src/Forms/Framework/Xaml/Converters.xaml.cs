/*
 * Value converters for screen bindings, gathered in the Converters resource dictionary and each
 * overriding OnValueReceived from ConverterBase. Each converter reads the bound value and, for
 * some, a string parameter, then returns a bool, number, GridLength or tag text. Most wrap their
 * casts in try/catch, so on input of the wrong type they return the original value unchanged
 * rather than throwing. They share no state, so one instance can serve any number of bindings.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorvoNia.Specials.Extensions;

namespace NorvoNia.Forms.Framework.Xaml
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Converters : ResourceDictionary
    {
        public Converters()
        {
            // Creates the converter instances declared in the matching XAML so they can be looked
            // up by key.
            InitializeComponent();
        }
    }

    public class DivideValueConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Values under 0.5 pass through undivided; for example, value 10 with parameter
                // "4" gives 2.5, but value 0.3 stays 0.3.
                if ((double)value < .5)
                    return value;

                var check = ((string)parameter).ToDouble();
                return (double)value / check;
            }
            catch (Exception)
            { }

            return value;
        }
    }

    public class IsNotNullConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value != null)
                    return true;
            }
            catch (Exception)
            { }

            return false;
        }
    }

    public class ListOfStringsToTagsConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // The value is cast to List<string> and joined by ToTags with a comma; any other
                // type throws InvalidCastException and falls through to return the value itself.
                return ((System.Collections.Generic.List<string>)value).ToTags(",");
            }
            catch (Exception)
            { }

            return value;
        }


    }

    public class NotConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a real bool is inverted; null or any other type gives false.
            if(value is bool)
            {
                return !(bool)value;
            }

            return false;
        }
    }

    public class StringEmptyConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null and every non-string value count as empty, so the result is true for them.
            if (value is string)
            {
                if (string.IsNullOrEmpty((string)value))
                    return true;
            }
            else
                return true;

            return false;
        }
    }

    public class StringIsEqual : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Null on either side compares normally; a non-string value or parameter makes the
                // cast throw, and the catch returns the original value instead of a bool.
                if ((string)value == (string)parameter)
                    return true;

                return false;
            }
            catch (Exception)
            { }

            return value;
        }
    }

    public class StringIsNotEqual : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if ((string)value != (string)parameter)
                    return true;

                return false;
            }
            catch (Exception)
            { }

            return value;
        }
    }

    public class StringNotEmptyConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Exact inverse of StringEmptyConverter: null and non-string values give false.
            if (value is string)
            {
                if (string.IsNullOrEmpty((string)value) == true)
                    return false;
            }
            else
                return false;

            return true;
        }
    }

    public class ValueOverZeroConverter : ConverterBase, IValueConverter
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only int, long and double are tested; float, decimal and other types always give
            // false.
            if (value is int && (int)value > 0)
                return true;

            if (value is long && (long)value > 0)
                return true;


            if (value is double && (double)value > 0)
                return true;


            return false;
        }
    }

    public class ZeroGridLengthIfStringEmptyConverter : ConverterBase
    {
        public override object OnValueReceived(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // The parameter holds the row size as text, for example "40": a non-empty value
                // gives GridLength(40), while null or "" gives the number 0.
                var checkSize = ((string)parameter).ToDouble();

                if (string.IsNullOrEmpty((string)value))
                    return checkSize = 0;
                else
                    return new GridLength(checkSize);
            }
            catch (Exception)
            { }

            return value;
        }
    }
}
