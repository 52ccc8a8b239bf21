/*
 * Maps a DeviceOrientation binding value to a rotation angle in degrees as a double: upside-down
 * portrait gives 180, landscape left 90, landscape right 270, and any other orientation 0. A value
 * that cannot be cast to DeviceOrientation, null included, is logged and returned unchanged.
 */
using System;
using System.Globalization;
using NorvoNia.Forms.Content.Camera.Models;
using Xamarin.Forms;

namespace NorvoNia.Forms.Content.Camera.Controls
{
    public class OrientationToRotationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            try
            {
                var ori = (DeviceOrientation) value;
                if (ori == DeviceOrientation.PortraitUpsideDown)
                    return 180d;
                if (ori == DeviceOrientation.LandscapeLeft)
                    return 90d;
                if (ori == DeviceOrientation.LandscapeRight)
                    return 270d;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return value;
            }

            return 0d;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
