/*
 * Paged request that adds an optional start time and end time. Either can stay null.
 */
using System;

namespace NorvoNia.Framework.Api
{
    public class ApiRequestPagedWithOptionalDatesDto : ApiRequestPagedDto
    {
        public DateTime? TimeStart { get; set; }

        public DateTime? TimeEnd { get; set; }
    }
}
