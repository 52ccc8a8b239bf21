/*
 * A window of time; either boundary may be unset.
 */
using System;

namespace NorvoNia.Common.Dto.Appo
{
    public class AppoTimeInterval
    {
        public DateTime? TimeStart { get; set; }

        public DateTime? TimeEnd { get; set; }
    }
}
