/*
 * Lists content kinds with explicit numbers, so reordering members leaves each value unchanged.
 */
namespace NorvoNia.Common.Dto.Required
{
    public enum ContentType
    {
        Unset = 0,
        MainContent = 1,
        Player = 2,
        Profile = 3,
        ChatMessageDelivered = 4,
        ChatMessageSeen = 5,
        Page = 6,
        Contacts = 20,
    }
}
