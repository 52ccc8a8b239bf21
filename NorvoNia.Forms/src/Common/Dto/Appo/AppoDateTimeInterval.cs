/*
 * Adds a calendar Date to the inherited time interval; AppoAvailableObject.TimeIntervals holds
 * these.
 */
using System;

namespace NorvoNia.Common.Dto.Appo
{
    public class AppoDateTimeInterval : AppoTimeInterval
    {
        public DateTime Date { get; set; }
    }
}
