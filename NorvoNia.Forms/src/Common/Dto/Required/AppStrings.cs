/*
 * Groups hint strings that are delivered inside ContentOptionsDto, each one a plain text property.
 */
namespace NorvoNia.Common.Dto.Required
{
	public class AppStrings
	{
		public string HintReqMeet { get; set; }

		public string HintReqToliak { get; set; }

		public string HintReqQuestion { get; set; }

		public string HintReqNikah { get; set; }

		public string HintReqNikahRestore { get; set; }
	}
}
