/*
 * Carries a user's question to support, along with upload ids, an optional content tag, a
 * CustomerRequestType and a content key. AttachUploads is a single string of semicolon-separated
 * ids, unlike the comma-separated lists elsewhere such as IdTags and Roles. Tag and ContentKey are
 * plain strings with no format checks here.
 */
using NorvoNia.Common.Enums.UserData;

namespace NorvoNia.Common.Dto.Support
{
    /// <summary>
    /// Represents question to administrator from user
    /// </summary>
    public class InboundAdminRequestDto
    {
        /// <summary>
        /// Id is a plain string, and this class does not generate it.
        /// </summary>
        public string Id { get; set; }
        
        /// <summary>
        /// Question text
        /// </summary>
        public string Question { get; set; }
        
        /// <summary>
        /// D6300A63-BD20-40DE-A6D6-4EAAB318B057;1D3DD8C0834D4ABAB8D08F20CF792163;6D9D912F0A394BF9B0EBF4B59E33B43C  
        /// </summary>
        public string AttachUploads { get; set; }
        
        /// <summary>
        /// Tag with the content (news) related to this appeal (question), should be empty in case if it common question
        /// </summary>
        public string Tag { get; set; }
        
        /// <summary>
        /// Question type, one of <see cref="CustomerRequestType"/>
        /// </summary>
        public CustomerRequestType Type { get; set; }
        
        /// <summary>
        /// Key of the object with the form 'service.appcode' where first segment is service (domain) and second is APp Code, if not filled and Type is Comment then generic can be used for appcode
        /// </summary>
        public string ContentKey { get; set; }
    }
}
