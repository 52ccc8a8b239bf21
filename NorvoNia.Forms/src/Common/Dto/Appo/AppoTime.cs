/*
 * Holds a time-of-day range as two inclusive TimeSpans with no date part. The empty constructor
 * leaves both at zero for deserialization.
 */
using System;

namespace NorvoNia.Common.Dto.Appo
{
    public class AppoTime
    {
        /// <summary>
        /// Stores both values as given, with no check that start comes before end.
        /// </summary>
        public AppoTime(TimeSpan start, TimeSpan end)
        {
            TimeStart = start;
            TimeEnd = end;
        }

        public AppoTime()
        {
        }

        /// <summary>
        /// Start, includes this time
        /// </summary>
        public TimeSpan TimeStart { get; set; }

        /// <summary>
        /// End, includes this time
        /// </summary>
        public TimeSpan TimeEnd { get; set; }
    }
}
