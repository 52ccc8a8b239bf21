/*
 * Adds a free-text Text field to the IdsParams paged query.
 */
namespace NorvoNia.Common.Dto.System
{
    public class TextIdsParams: IdsParams
    {
        /// <summary>
        /// Due of using text search w/o single ids
        /// </summary>
        public string Text { get; set; }
    }
}
