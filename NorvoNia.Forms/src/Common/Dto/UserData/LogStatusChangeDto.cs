/*
 * Status change entry for a player, with full name, notes and an optional start time, on top of
 * the BaseFrameworkDto fields.
 */
using System;
using NorvoNia.Common.Enums.UserData;
using NorvoNia.Framework;
using NorvoNia.Framework.Api;

namespace NorvoNia.Common.Dto.UserData
{
    public class LogStatusChangeDto : BaseFrameworkDto
    {
        public CustomerRequestStatus Status { get; set; }
        public string Player { get; set; }

        public String Fullname { get; set; }

        public string Notes { get; set; }

        public DateTime? TimeStart { get; set; }
    }
}
