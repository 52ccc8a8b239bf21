/*
 * Adds Tags and redeclares Id with new, so this Id hides the inherited WithIdDto.Id.
 */
namespace NorvoNia.Framework.Api
{
    public class TagsWithIdDto : WithIdDto
    {
        public new string Id { get; set; }

        public string Tags { get; set; }
    }
}
