/*
 * Numeric helpers: a finiteness check, inch-to-millimetre conversion, and formatting that writes a
 * fractional part as a unicode fraction glyph.
 */
using System;
using System.Globalization;

namespace NorvoNia.Specials.Extensions
{
    public static class NumberExtensions
    {
        /// <summary>
        /// Not NaN and not infinite
        /// </summary>
        public static bool HasValue(this double This)
        {
            return !double.IsNaN(This) && !double.IsInfinity(This);
        }

        public static double InchesToMillimeters(this double This)
        {
            // 25.4 is the exact number of millimetres in an inch; for example, 2 gives 50.8.
            return This * 25.4;
        }

        /// <summary>
        /// Searched in order and the first match wins, so with few decimals an earlier entry
        /// shadows any later one that rounds to the same value.
        /// </summary>
        static readonly (int Numerator, int Denominator, string Glyph)[] Fractions =
        {
            (1, 2, "½"), (1, 3, "⅓"), (2, 3, "⅔"), (1, 4, "¼"), (3, 4, "¾"),
            (1, 5, "⅕"), (2, 5, "⅖"), (3, 5, "⅗"), (4, 5, "⅘"), (1, 6, "⅙"), (5, 6, "⅚"),
            (1, 8, "⅛"), (3, 8, "⅜"), (5, 8, "⅝"), (7, 8, "⅞")
        };

        /// <summary>
        /// Rounds to the given decimals and writes a fractional part that is a common fraction as
        /// its unicode glyph: 1.25 => "1¼", 0.75 => "¾", 2 => "2", 0.83 => "0.83"
        /// </summary>
        public static string ToUnicodeFractions(this double This, int decimals)
        {
            // NaN and the infinities are returned as their invariant text and never reach the
            // glyph search.
            if (!This.HasValue()) return This.ToString(CultureInfo.InvariantCulture);

            var rounded = Math.Round(This, decimals);
            var whole = Math.Truncate(rounded);
            // Rounding again removes float noise from the subtraction; for example, 1.3 - 1 gives
            // 0.30000000000000004, which becomes 0.3.
            var fraction = Math.Round(Math.Abs(rounded - whole), decimals);
            if (fraction > 0)
            {
                foreach (var f in Fractions)
                {
                    // With decimals 1, the input 2.3 gives a fraction of 0.3, which equals 1/3
                    // rounded, so the result is 2⅓. With decimals 0 the fraction is always 0 and
                    // no glyph is used.
                    if (Math.Round((double)f.Numerator / f.Denominator, decimals) == fraction)
                    {
                        var sign = rounded < 0 ? "-" : "";
                        // For -0.75, Truncate gives -0, which equals 0, so the result is -¾, with
                        // the sign taken from rounded.
                        return whole == 0 ? sign + f.Glyph : sign + Math.Abs(whole).ToString(CultureInfo.InvariantCulture) + f.Glyph;
                    }
                }
            }
            return rounded.ToString(CultureInfo.InvariantCulture);
        }
    }
}
