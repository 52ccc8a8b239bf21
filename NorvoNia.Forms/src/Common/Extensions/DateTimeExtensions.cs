/*
 * Converts UTC times to a named zone's local time, and reads the current local time or date, by
 * default in the Russian Standard Time zone.
 */
using System;

namespace NorvoNia.Common.Extensions
{
    public static class DateTimeExtensions
    {
        public static DateTime ToTimeZoneTime(this DateTime time, TimeZoneInfo tzi)
        {
            // Throws ArgumentException when time.Kind is Local; an Unspecified kind is treated as
            // UTC.
            return TimeZoneInfo.ConvertTimeFromUtc(time, tzi);
        }

        public static DateTime ToTimeZoneTime(this DateTime time, string timeZoneId)
        {
            TimeZoneInfo tzi;
            try
            {
                tzi = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
            }
            catch (TimeZoneNotFoundException)
            {
                // Only a zone that is not found falls back here; a null id still throws
                // ArgumentNullException.
                tzi = TimeZoneInfo.FindSystemTimeZoneById("Europe/Moscow"); //MSK!
            }

            return time.ToTimeZoneTime(tzi);
        }

        public static DateTime GetLocalTimeNow(string timeZoneId = "Russian Standard Time")
        {
            return DateTime.UtcNow.ToTimeZoneTime(timeZoneId);
        }

        public static DateTime GetLocalToday(string timeZoneId = "Russian Standard Time")
        {
            return GetLocalTimeNow(timeZoneId).Date;
        }
    }
}
