/*
 * A city reference entry with title, region, country code and integer priority. It links to
 * CountryDto only through the CountryCode string.
 */
using NorvoNia.Framework.Api;

namespace NorvoNia.Common.Dto.Required
{
    public class CityDto: BaseFrameworkDto
	{
		/// <summary>
		/// Russian name
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Russian name
		/// </summary>
		public string Region { get; set; }

		public string CountryCode { get; set; }

		public int Priority { get; set; }
	}
}
