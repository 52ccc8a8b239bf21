/*
 * Carries a phone number together with a code and a country, all as plain strings with no
 * validation.
 */
namespace NorvoNia.Common.Dto.UserData
{
	public class SetNewPhoneNumber
	{
		public string PhoneNumber { get; set; }

		public string Code { get; set; }

		public string Country { get; set; }
	}
}
