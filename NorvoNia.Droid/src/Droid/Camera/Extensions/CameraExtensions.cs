/*
 * Small helpers of the camera fragment: numbers out of Camera2 results and characteristics (boxed
 * Java numbers, or null), quarter turns in degrees, and coordinates as EXIF GPS rationals.
 */
using System;
using Android.Views;

namespace NorvoNia.Droid.Camera.Extensions
{
    public static class CameraExtensions
    {
        /// <summary>
        /// The int of a boxed Java number, or the fallback for null.
        /// </summary>
        public static int ToInt(this Java.Lang.Object value, int fallback = 0)
        {
            return value is Java.Lang.Number number ? number.IntValue() : fallback;
        }

        public static float ToFloat(this Java.Lang.Object value, float fallback = 0)
        {
            return value is Java.Lang.Number number ? number.FloatValue() : fallback;
        }

        /// <summary>
        /// The display rotation in degrees: 0, 90, 180 or 270.
        /// </summary>
        public static int ToDegrees(this SurfaceOrientation rotation)
        {
            switch (rotation)
            {
                case SurfaceOrientation.Rotation90:
                    return 90;
                case SurfaceOrientation.Rotation180:
                    return 180;
                case SurfaceOrientation.Rotation270:
                    return 270;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Degrees rounded to the nearest quarter turn, 0 to 270.
        /// </summary>
        public static int ToQuarterTurn(this int degrees)
        {
            return ((int)Math.Round(degrees / 90.0) * 90 + 360) % 360;
        }

        /// <summary>
        /// A latitude or longitude as EXIF wants it: "degrees/1,minutes/1,seconds*1000/1000".
        /// </summary>
        public static string ToGpsRational(this double coordinate)
        {
            coordinate = Math.Abs(coordinate);
            var degrees = (int)coordinate;
            coordinate = (coordinate - degrees) * 60;
            var minutes = (int)coordinate;
            var seconds = (int)Math.Round((coordinate - minutes) * 60 * 1000);
            return $"{degrees}/1,{minutes}/1,{seconds}/1000";
        }
    }
}
