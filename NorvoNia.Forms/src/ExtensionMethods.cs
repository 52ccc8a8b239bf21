/*
 * Extension helpers for Color and int: the color helpers write hex strings, and
 * CorrectStringUponNumber picks a word form by count.
 * MakeDarker/MakeLighter and ToInteger sit here, in namespace NorvoNia, because some of their
 * callers import no other extension namespace.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NorvoNia
{
    public static class ExtensionMethods
    {
        public static string GetHexString(this Color color)
        {
            // Each channel is scaled to 0–255 and truncated, so 0.5 gives 127, which is "7F".
            var red = (int) (color.R * 255);
            var green = (int) (color.G * 255);
            var blue = (int) (color.B * 255);
            var alpha = (int) (color.A * 255);
            // The order is alpha first (#AARRGGBB), unlike GetHexDesc, which leaves alpha out.
            var hex = $"#{alpha:X2}{red:X2}{green:X2}{blue:X2}";

            return hex;
        }

        public static string GetHexDesc(this Color color)
        {
            var red = (int) (color.R * 255);
            var green = (int) (color.G * 255);
            var blue = (int) (color.B * 255);
            var hex = $"#{red:X2}{green:X2}{blue:X2}";

            return hex;
        }


        /// <summary>
        /// Moves each channel towards black by the percent, keeping alpha: 100 gives black.
        /// </summary>
        public static Color MakeDarker(this Color color, double percent)
        {
            var k = 1 - Math.Max(0, Math.Min(100, percent)) / 100;
            return new Color(color.R * k, color.G * k, color.B * k, color.A);
        }

        /// <summary>
        /// Moves each channel towards white by the percent, keeping alpha: 100 gives white.
        /// </summary>
        public static Color MakeLighter(this Color color, double percent)
        {
            var k = Math.Max(0, Math.Min(100, percent)) / 100;
            return new Color(color.R + (1 - color.R) * k, color.G + (1 - color.G) * k, color.B + (1 - color.B) * k, color.A);
        }

        /// <summary>
        /// The same on a hex color string, giving #AARRGGBB.
        /// </summary>
        public static string MakeDarker(this string hex, double percent)
        {
            return Color.FromHex(hex).MakeDarker(percent).GetHexString();
        }

        public static string MakeLighter(this string hex, double percent)
        {
            return Color.FromHex(hex).MakeLighter(percent).GetHexString();
        }

        /// <summary>
        /// Invariant integer; null, empty or not an integer gives 0.
        /// </summary>
        public static int ToInteger(this string text)
        {
            int value;
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                return value;
            return 0;
        }

        public static string CorrectStringUponNumber(this int num, string zero, string one, string with_one,
            string with_two, string other)
        {
            string result = "";
            int n = 0;
            // n is the last decimal digit, so 23 gives 3; for num below 1 it stays 0 and is never
            // used.
            if (num > 0)
                n = int.Parse(num.ToString().Substring(num.ToString().Length - 1));

            // Zero and negative numbers both get the zero form, which is returned without
            // formatting.
            if (num < 1)
                result = zero;
            else if (num == 1)
                result = String.Format(one, num);
            else
            {
                // The forms are format strings filled with num as {0}. For example, 21 ends in 1
                // and is above 20, so it gets with_one, and 23 gets with_two. Numbers from 11 to
                // 20 fall through to other, as do 2 to 9 ending in 5 or more.
                if (n == 1 && (num % 100 < 10 || num % 100 > 20))
                    result = string.Format(with_one, num);
                else if (n >= 2 && n <= 4 && (num % 100 < 10 || num % 100 > 20))
                    result = string.Format(with_two, num);
                else
                    result = string.Format(other, num);
            }

            return result;
        }
    }
}
