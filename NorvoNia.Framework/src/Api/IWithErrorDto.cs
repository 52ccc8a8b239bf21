/*
 * Contract for an error payload: a nullable code, a message and a details string.
 */
namespace NorvoNia.Framework.Api
{
    public interface IWithErrorDto
    {
        int? ErrorCode { get; set; }

        string ErrorMessage { get; set; }

        string ErrorDetails { set; get; }
    }
}
