/*
 * Declares a support request type that adds no members to BaseCustomerRequestDto and carries
 * exactly its fields.
 */
using NorvoNia.Common.Dto.System;

namespace NorvoNia.Common.Dto.Support
{
    public class AdminRequestDto : BaseCustomerRequestDto
    {
    }
}
