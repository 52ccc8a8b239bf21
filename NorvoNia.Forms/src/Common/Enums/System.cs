/*
 * Enums of the system DTOs (Common/Dto/System, documents, profiles).
 */
namespace NorvoNia.Common.Enums.System
{
    public enum ConfirmationStatusType
    {
    }

    public enum RemoteContentChangedMode
    {
    }
}
