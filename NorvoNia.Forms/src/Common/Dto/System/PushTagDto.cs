/*
 * PushIdDto adds an on/off flag to WithIdDto, and KeyStateDto adds a string Key on top of that
 * flag.
 */
using NorvoNia.Framework.Api;

namespace NorvoNia.Common.Dto.System
{
	public class KeyStateDto : PushIdDto
	{
		public string Key { get; set; }
	}

	public class PushIdDto : WithIdDto
	{
		public bool IsOn { get; set; }
	}
}
