/*
 * Formats a TimeSpan as short localized text from the TimeCalculator unit suffixes in ResStrings.
 * All three methods append days, hours, minutes and seconds in that order, each only when above
 * zero, separated by spaces and trimmed at the end; isSecs records whether anything was written.
 * They differ in how seconds and milliseconds appear and in the text used when nothing was
 * written. That fallback also covers zero and negative spans, since every component of a negative
 * span is below zero.
 */
using System;
using Xamarin.Forms;
using NorvoNia.Forms.Common.ResX;

namespace NorvoNia.Extensions
{
    public static class TimeSpanExtensions
    {
        public static string ToShortFormNoDays(this TimeSpan t, bool useDays=true)
        {
            string result = "";
            bool isSecs = true;
            var daysToHours = 0;
            // With useDays false the days are folded into hours: 1 day 2 hours gives h = 26 and no
            // day part.
            if (t.Days > 0)
            {
                if (useDays)
                {
                    result += $"{t.Days}{ResStrings.TimeCalculator_Day}";
                    isSecs = false;
                }
                else
                {
                    daysToHours = t.Days * 24;
                }
            }

            var h = t.Hours + daysToHours;

            if (h > 0)
            {
                result += $" {h}{ResStrings.TimeCalculator_Hour}";
                isSecs = false;
            }

            if (t.Minutes > 0)
            {
                result += $" {t.Minutes}{ResStrings.TimeCalculator_Min}";
                isSecs = false;
            }
            if (t.Seconds > 0)
            {
                result += $" {t.Seconds}{ResStrings.TimeCalculator_Sec}";
                isSecs = false;
            }

            // Reached only when no component was positive. TotalSeconds keeps the fraction, so 250
            // ms gives 0.25 and -30 s gives -30 before the suffix. Everywhere else milliseconds
            // are dropped, so 1.5 s gives 1.
            if (isSecs)
                result = $" {t.TotalSeconds}{ResStrings.TimeCalculator_Sec}";

            return result.Trim();
        }


        public static string ToShortFormNoDaysFractions(this TimeSpan t, bool useDays = true, int hideFractionsBelowSecs = int.MaxValue)
        {
            string result = "";
            bool isSecs = true;
            var daysToHours = 0;
            if (t.Days > 0)
            {
                if (useDays)
                {
                    result += $"{t.Days}{ResStrings.TimeCalculator_Day}";
                    isSecs = false;
                }
                else
                {
                    daysToHours = t.Days * 24;
                }
            }

            var h = t.Hours + daysToHours;

            if (h > 0)
            {
                result += $" {h}{ResStrings.TimeCalculator_Hour}";
                isSecs = false;
            }

            if (t.Minutes > 0)
            {
                result += $" {t.Minutes}{ResStrings.TimeCalculator_Min}";
                isSecs = false;
            }

            // Milliseconds as a fraction of a second, for example 450 ms gives 0.45.
            double msDec = ((double)t.Milliseconds / 1000);

            if (t.Seconds > 0)
            {
                // The fraction is shown only while Seconds is below the threshold, which every
                // value is with the default. For 3.45 s and a threshold of 3, the output is 3
                // without the fraction.
                if (t.Seconds < hideFractionsBelowSecs)
                {
                    result += $" {t.Seconds + msDec}{ResStrings.TimeCalculator_Sec}";
                }
                else
                {
                    result += $" {t.Seconds}{ResStrings.TimeCalculator_Sec}";
                }
                isSecs = false;
            }

            // Reached only when nothing else was written, so just the millisecond fraction is
            // shown. A span with minutes but zero seconds never gets here and shows no
            // milliseconds; a zero span gives 0.
            if (isSecs)
                result = $" {msDec}{ResStrings.TimeCalculator_Sec}";

            return result.Trim();
        }


        public static string ToShortPhoto(this TimeSpan t, string secondsStep="", bool useDays = true, int hideFractionsBelowSecs = int.MaxValue)
        {
            string result = "";
            bool isSecs = true;
            var daysToHours = 0;
            if (t.Days > 0)
            {
                if (useDays)
                {
                    result += $"{t.Days}{ResStrings.TimeCalculator_Day}";
                    isSecs = false;
                }
                else
                {
                    daysToHours = t.Days * 24;
                }
            }

            var h = t.Hours + daysToHours;

            if (h > 0)
            {
                result += $" {h}{ResStrings.TimeCalculator_Hour}";
                isSecs = false;
            }

            if (t.Minutes > 0)
            {
                result += $" {t.Minutes}{ResStrings.TimeCalculator_Min}";
                isSecs = false;
            }

            if (t.Seconds > 0)
            {
                result += $" {t.Seconds}{ResStrings.TimeCalculator_Sec}";
                isSecs = false;
            }

            if (isSecs)
                result = $" "+ secondsStep+$"{ResStrings.TimeCalculator_Sec}";

            return result.Trim();
        }
    }
}
