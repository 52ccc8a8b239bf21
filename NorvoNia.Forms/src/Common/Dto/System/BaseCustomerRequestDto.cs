/*
 * Shared shape of a support request: master and slave keys that locate the related content, the
 * question and its answer, status and type enums, an image gallery and an attachments flag.
 * AdminRequestDto derives from it unchanged.
 */
using System.Collections.Generic;
using NorvoNia.Common.Dto.Required;
using NorvoNia.Common.Enums.UserData;
using NorvoNia.Framework.Api;

namespace NorvoNia.Common.Dto.System
{
    public class BaseCustomerRequestDto : BaseFrameworkDto
    {
        /// <summary>
        /// Key of the master object, it could be contentType (eg. news) or contentId (tag), ˆgroup* from push
        /// </summary>
        public string Master { get; set; }

        /// <summary>
        /// Key of the slave object, it could be contentId, item from push, may be null
        /// </summary>
        public string Slave { get; set; }
        
        /// <summary>
        /// Question and Answer travel in the same object, so one instance carries both sides of the
        /// exchange.
        /// </summary>
        public string Question { get; set; }
        
        public string Answer { get; set; }

        public CustomerRequestStatus Status { get; set; }

        public CustomerRequestType Type { get; set; }

        /// <summary>
        /// Gallery changed either on customer or admin side
        /// </summary>
        public List<GalleryImageDTO> Images { get; set; }

        /// <summary>
        /// Has_Attach flag from web db
        /// </summary>
        public bool HasAttachments { get; set; }
    }
}
