/*
 * Declares an options type with no members, so an instance serializes to an empty JSON object.
 */
namespace NorvoNia.Common.Dto.System
{
    public class GenericPostRequestOptions
    {
    }
}
