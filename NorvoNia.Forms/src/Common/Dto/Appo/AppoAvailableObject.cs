/*
 * Lists a bookable object's id, name and image together with its dated time intervals.
 * TimeIntervals is null unless set.
 */
using System.Collections.Generic;

namespace NorvoNia.Common.Dto.Appo
{
    public class AppoAvailableObject
    {
        public string Id { get; set; }
        
        public string Name { get; set; }

        public string ImageId { get; set; }

        public List<AppoDateTimeInterval> TimeIntervals { get; set; }
    }
}
