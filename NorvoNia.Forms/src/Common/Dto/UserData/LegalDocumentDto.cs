/*
 * Summary of a legal document listed in CustomerInfoFromServer.Documents: title, numeric type with
 * its text, review status and admin comments, with no images or number.
 */
using System;
using NorvoNia.Common.Dto.Required;
using NorvoNia.Common.Enums.System;
using NorvoNia.Common.Enums.UserData;
using NorvoNia.Framework;
using NorvoNia.Framework.Api;

namespace NorvoNia.Common.Dto.UserData
{
    public class LegalDocumentDto
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public int Type { get; set; }

        public string TypeDesc { get; set; }

        public string AdminComments { get; set; }
        public ConfirmationStatusType Status { get; set; }
    }
}
