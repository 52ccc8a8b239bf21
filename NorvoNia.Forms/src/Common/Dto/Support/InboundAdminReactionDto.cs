/*
 * Carries a user's reply to a support request, matched by Id, together with a
 * CustomerRequestStatus. The same status enum backs BaseCustomerRequestDto.Status.
 */
using NorvoNia.Common.Enums.UserData;

namespace NorvoNia.Common.Dto.Support
{
    /// <summary>
    /// Represents inbound answer with status indication to administrator from user
    /// </summary>
    public class InboundAdminReactionDto
    {
        public string Id { get; set; }

        public string Answer { get; set; }
        
        /// <summary>
        /// Resolved, Open...
        /// </summary>
        public CustomerRequestStatus Status { get; set; }
    }
}
