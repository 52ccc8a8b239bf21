/*
 * Bundles reference data returned together: languages, countries under the name Regions,
 * categories and AppStrings. None of the lists is initialised here.
 */
using System.Collections.Generic;

namespace NorvoNia.Common.Dto.Required
{
	public class ContentOptionsDto
	{
		public List<LanguageDto> Languages { get; set; }

		public List<CountryDto> Regions { get; set; }

		public List<MainCategoryDto> Categories { get; set; }
		public AppStrings Strings { get; set; }
	}
}
