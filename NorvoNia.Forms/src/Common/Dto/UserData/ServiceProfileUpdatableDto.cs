/*
 * Holds the service profile fields that a provider can submit for change: rates, languages,
 * description, per-minute price, requested rate type, attachment ids and comments.
 */
using System.Collections.Generic;
using NorvoNia.Common.Enums.UserData;
using NorvoNia.Framework.Api;

namespace NorvoNia.Common.Dto.UserData
{
    public class ServiceProfileUpdatableDto : BaseFrameworkDto
    {
        /// <summary>
        /// Not initialised here, so it is null until set. MinutePrice is a separate field, and
        /// nothing in this class keeps the two in step.
        /// </summary>
        public List<FinancialRateDto> FinancialRates { get; set; }

        /// <summary>
        /// Comma-szparated list of languages
        /// </summary>
        public string Languages { get; set; }

        public string AboutMe { get; set; }

        /// <summary>
        /// Базовая ставка в минуту, также может быть взята из вспомогательного объекта FinancialRates
        /// </summary>
        public decimal MinutePrice { get; set; }

        public ProUserType RequestedRate { get; set; }

        public string AttachUploads { get; set; }

        public string UserComments { get; set; }
    }
}
