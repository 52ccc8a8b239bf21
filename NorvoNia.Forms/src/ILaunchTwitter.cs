/*
 * Contract to open a Twitter user or status, each call returning a bool.
 */
namespace NorvoNia
{
    public interface ILaunchTwitter
    {
        bool OpenUserName(string username);
        bool OpenStatus(string statusId);
    }
}
