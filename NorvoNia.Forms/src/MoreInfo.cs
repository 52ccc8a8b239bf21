/*
 * Holds company contact details and social links as serializable strings, with a photo Uri derived
 * from PhotoUrl.
 */
using System;
using Newtonsoft.Json;

namespace NorvoNia
{
    public class MoreInfo : BaseDataObject
    {
        public string CompanyName { get; set; }

        public string CompanyWebsiteUrl { get; set; }

        public string BlogUrl { get; set; }

        public string FacebookUrl { get; set; }

        public string VKUrl { get; set; }

        public string TwitterUrl { get; set; }

        public string LinkedInUrl { get; set; }

        public string InstagramUrl { get; set; }

        public string PhotoUrl { get; set; }

        public string Email { get; set; }
         
        /// <summary>
        /// Left out of JSON; any failure building the Uri, such as a null, relative or malformed
        /// PhotoUrl, yields null instead of throwing.
        /// </summary>
        [JsonIgnore]
        public Uri PhotoUri
        {
            get
            {
                try
                {
                    return new Uri(PhotoUrl);
                }
                catch { }

                return null;
            }
        }
    }
}
