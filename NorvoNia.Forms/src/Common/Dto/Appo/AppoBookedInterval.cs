/*
 * One booking within a time window inherited from AppoTimeInterval, with its status, service and
 * object ids and free-text notes. TimeDesc builds a display string from the start time and is left
 * out of JSON.
 */
using NorvoNia.Common.Enums.Appo;
using Newtonsoft.Json;

namespace NorvoNia.Common.Dto.Appo
{
    public class AppoBookedInterval: AppoTimeInterval
    {
        public string Id { get; set; }

        public BookingStatus Status { get; set; }

        public string ServiceId { get; set; }

        public string ObjectId { get; set; }

        /// <summary>
        /// Some comment on what is going on, client selected a different time etc
        /// </summary>
        public string CustomNotes { get; set; }


        /// <summary>
        /// Returns empty when there is no start time. Otherwise it returns the short time in the
        /// current culture, for example "14:30", and appends the marker when the status is
        /// Cancelled or Pending; every other status gets the bare time.
        /// </summary>
        [JsonIgnore]
        public string TimeDesc
        {
            get
            {
                if (TimeStart.HasValue)
                {
                    var b = TimeStart.Value.ToShortTimeString();

                    if (Status == BookingStatus.Cancelled || Status == BookingStatus.Pending)
                        return $"{b} (Не подтверждено)";

                    return b;                        
                }

                return "";
            }
        }
    }
}
