/*
 * Minimal DTO that holds only a string Id and nothing else.
 */
namespace NorvoNia.Framework.Api
{
    public class WithIdDto
    {
        public string Id { get; set; }
    }
}
