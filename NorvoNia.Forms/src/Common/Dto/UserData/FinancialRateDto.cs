/*
 * Holds a per-minute price as a decimal for a profile, user type and languages, on top of the
 * BaseFrameworkDto fields.
 */
using System;
using NorvoNia.Common.Enums.UserData;
using NorvoNia.Framework;
using NorvoNia.Framework.Api;

namespace NorvoNia.Common.Dto.UserData
{
    public class FinancialRateDto : BaseFrameworkDto
    {
        public FinancialRateDto() {
        }

        public string Profile { get; set; }
        public ProUserType Type { get; set; }

        public string Languages { get; set; }
        public Decimal MinutePrice    { get; set; }
    }
}
