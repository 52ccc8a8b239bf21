/*
 * A language reference entry with a title, a native title, a priority and a banner, listed in
 * ContentOptionsDto.Languages.
 */
using NorvoNia.Framework.Api;

namespace NorvoNia.Common.Dto.Required
{
	public class LanguageDto : BaseFrameworkDto
	{
		public string Title { get; set; }

		/// <summary>
		/// Native title
		/// </summary>
		public string TitleNative { get; set; }

		public int Priority { get; set; }

		public string Banner { get; set; }
	}
}
