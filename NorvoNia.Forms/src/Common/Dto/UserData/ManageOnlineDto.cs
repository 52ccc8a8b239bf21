/*
 * Carries online and DND flags beside the fields inherited from WithIdDto.
 */
using System;
using NorvoNia.Framework;
using NorvoNia.Framework.Api;


namespace NorvoNia.Common.Dto.UserData
{
    public class ManageOnlineDto : WithIdDto
    {
        public Boolean Online { get; set; }
        public Boolean DND    { get; set; }
    }
}
