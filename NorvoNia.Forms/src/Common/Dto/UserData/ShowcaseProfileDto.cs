/*
 * Compact profile card that combines user fields with service-profile fields and with description
 * strings made by the sender. Every property is mapped to a short JSON name through JsonProperty.
 */
using NorvoNia.Framework.Api;
using Newtonsoft.Json;

namespace NorvoNia.Common.Dto.UserData
{
    public class ShowcaseProfileDto : BaseFrameworkDto
    {
        /// <summary>
        /// Renaming a C# property leaves the JSON unchanged, but editing a PropertyName value stops
        /// matching what the other side sends or expects.
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "role")]
        public string Role { get; set; }

        [JsonProperty(PropertyName = "fullname")]
        public string Fullname { get; set; }

        [JsonProperty(PropertyName = "fname")]
        public string FirstName { get; set; }

        /// <summary>
        /// This is sent as "sex" here, while OnlineUserDetailsDto.Gender uses the default name, so
        /// JSON for one type does not fill the other.
        /// </summary>
        [JsonProperty(PropertyName = "sex")]
        public int Gender { get; set; }

        [JsonProperty(PropertyName = "age")]
        public int Age { get; set; }

        [JsonProperty(PropertyName = "ava")]
        public string Avatar { get; set; }

        [JsonProperty(PropertyName = "lang")]
        public string NativeLanguage { get; set; }

        [JsonProperty(PropertyName = "flag")]
        public string NativeLanguageFlag { get; set; }

        [JsonProperty(PropertyName = "langs")]
        public string Languages { get; set; }

        [JsonProperty(PropertyName = "teachflag")]
        public string LanguagesMainFlag { get; set; }

        [JsonProperty(PropertyName = "about")]
        public string AboutMe { get; set; }

        /// <summary>
        /// Decimal keeps amounts exact, unlike the double used for the rating.
        /// </summary>
        [JsonProperty(PropertyName = "price")]
        public decimal MinutePrice { get; set; }

        [JsonProperty(PropertyName = "reviews")]
        public int ReviewsCount { get; set; }

        [JsonProperty(PropertyName = "rating")]
        public double CalculatedRating { get; set; }

        [JsonProperty(PropertyName = "ratesroles")]
        public string RatesRoles { get; set; }

        [JsonProperty(PropertyName = "roled")]
        public string RoleDescription { get; set; }

        [JsonProperty(PropertyName = "priced")]
        public string PriceDescription { get; set; }

        [JsonProperty(PropertyName = "langsd")]
        public string LanguagesDescription { get; set; }
    }
}
