/*
 * Carries a chosen role, chosen languages and a reset flag, beyond the WithIdDto fields.
 */
using NorvoNia.Framework;
using NorvoNia.Framework.Api;


namespace NorvoNia.Common.Dto.UserData
{
    public class ManageRolesDto : WithIdDto
    {
        public string SelectRole { get; set; }
        public string SelectLanguages { get; set; }
        public bool Reset { get; set; }
    }
}
