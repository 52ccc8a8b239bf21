/*
 * Enums of the user data and support DTOs (Common/Dto/UserData, Common/Dto/Support).
 */
namespace NorvoNia.Common.Enums.UserData
{
    public enum CustomerRequestStatus
    {
    }

    public enum CustomerRequestType
    {
    }

    public enum FriendshipDirection
    {
    }

    public enum FriendshipStatus
    {
    }

    public enum GenderKind
    {
    }

    public enum BlacklistContentType
    {
    }

    public enum ProUserType
    {
    }

    public enum ProfileType
    {
    }
}
