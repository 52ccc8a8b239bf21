/*
 * Maps a token response, with underscore names and the dotted ".issued" and ".expires" JSON keys,
 * onto properties. TimeLeft computes the remaining lifetime from issued and expires_in, and it is
 * never serialized.
 */
using System;
using Newtonsoft.Json;

namespace NorvoNia.Common.Dto.System
{
    public class AuthToken
    {
        /// <summary>
        /// String fields default to empty, so they read as empty rather than null when the JSON
        /// omits them.
        /// </summary>
        [JsonProperty(PropertyName = "username")]
        public string username { get; set; } = "";

        [JsonProperty(PropertyName = "id")]
        public string id { get; set; } = "";

        public bool welcome { get; set; }

        public string access_token { get; set; } = "";

        /// <summary>
        /// Bearer
        /// </summary>
        public string token_type { get; set; } = "";

        
        /// <summary>
        /// TimeLeft adds this value to issued as seconds.
        /// </summary>
        [JsonProperty(PropertyName = "expires_in")]
        public double expires_in { get; set; }

        /// <summary>
        /// Date-time when token issued
        /// </summary>
        [JsonProperty(PropertyName = ".issued")]
        public DateTime issued { get; set; }

        [JsonProperty(PropertyName = ".expires")]
        public DateTime expires { get; set; }

        /// <summary>
        /// Computes issued plus expires_in seconds, minus the current UTC time. For example, issued
        /// at 10:00 with expires_in 3600 and now at 10:45 gives 15 minutes, and the value goes
        /// negative once that point has passed. issued must be in UTC for the subtraction to hold.
        /// </summary>
        [JsonIgnore]
        public TimeSpan TimeLeft
        {
            get
            {
                try
                {
                    return issued.AddSeconds(expires_in) - DateTime.UtcNow;
                }
                catch
                {
                    // AddSeconds throws when the sum falls outside DateTime's range, for example
                    // with a very large expires_in, and that case reports zero time left.
                    return new TimeSpan(0, 0, 0);
                }
            }
        }

    }
}
