/*
 * Enums of the booking DTOs (Common/Dto/Appo).
 */
namespace NorvoNia.Common.Enums.Appo
{
    public enum BookingStatus
    {
        Pending,
        Cancelled
    }
}
