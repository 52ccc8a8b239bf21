/*
 * Pairs an item id with a ConfirmationStatusType, the same enum that ServiceProfileDto uses for
 * its Status.
 */
using NorvoNia.Common.Enums.System;

namespace NorvoNia.Common.Dto.System
{
    public class ConfirmationStatusDto
    {
        public string Id { get; set; }

        public ConfirmationStatusType Status { get; set; }

    }
}
