/*
 * Names numeric error codes from the API; each member carries an explicit, non-contiguous value.
 */
namespace NorvoNia.Common.Dto.System
{
    public enum ApiErrorsCodes
    {
        BadParams = 1,
        BadTime = 2,
        ProcessConflict = 17,
        BadGender = 18,
        BadPerson = 19,
        NoRights = 40,
        LimitReached = 30,
    }
}
