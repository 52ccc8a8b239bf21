/*
 * Two views of a customer document: the details form, read back with review status, admin comments
 * and images, and the update form a client sends with attachments and flags.
 */
using System;
using System.Collections.Generic;
using NorvoNia.Common.Dto.Required;
using NorvoNia.Common.Enums.System;

namespace NorvoNia.Common.Dto.UserData
{
    public class DocumentDetailsDto
    {
        public string Id { get; set; }
        public string PlayerKey { get; set; }
        /// <summary>
        /// Type is a numeric code with TypeDesc as its text; both classes share it.
        /// </summary>
        public int Type { get; set; }
        public string TypeDesc { get; set; }
        public string Number { get; set; }
        public DateTime? Issued { get; set; }
        public string IssuedBy { get; set; }
        public DateTime? Expires { get; set; }
        public string UserComments { get; set; }
        /// <summary>
        /// Status and AdminComments appear only in the details form.
        /// </summary>
        public ConfirmationStatusType Status { get; set; }
        public string AdminComments { get; set; }
        public List<GalleryImageDTO> Images { get; set; }
    }

    public class DocumentUpdateDto
    {
        public string Id { get; set; }
        public string PlayerKey { get; set; }
        public int Type { get; set; }
        public string TypeDesc { get; set; }
        public string Number { get; set; }
        public DateTime? Issued { get; set; }
        public string IssuedBy { get; set; }
        public DateTime? Expires { get; set; }
        /// <summary>
        /// InputType, AttachUploads and Modify exist only in the update form.
        /// </summary>
        public int InputType { get; set; }
        public string AttachUploads { get; set; }
        public string UserComments { get; set; }
        public bool Modify { get; set; }
    }
}
