/*
 * A country reference entry with titles, colour, priority, telephone code and display format, a
 * login flag and a banner. CityDto refers to a country by its CountryCode string, and
 * OnlineUserDetailsFullDto stores a CountryCode string of its own.
 */
using NorvoNia.Framework.Api;

namespace NorvoNia.Common.Dto.Required
{
    public class CountryDto : BaseFrameworkDto
    {
        public string Title { get; set; }

        /// <summary>
        /// Native title
        /// </summary>
        public string TitleNative { get; set; }

        /// <summary>
        /// Could be html hexa in form #A65F
        /// </summary>
        public string ImageColor { get; set; }

        public int Priority { get; set; }
            
        /// <summary>
        /// Useful toc reate UI specified 
        /// </summary>
        public string TelCode { get; set; }
			
        /// <summary>
        /// Sent by the server per country, and this class applies no logic to it.
        /// </summary>
        public bool LoginEnabled { get; set; }

        public string Banner { get; set; }
        
		/// <summary>
		/// Special formats that can be specified per country, could be global format or variable as well 
		/// </summary>
        public string TelDisplayFormat { get; set; }
	}
}
