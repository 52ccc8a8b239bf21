/*
 * Id and title pair for listing a focal length choice.
 */
using NorvoNia.Framework.Abstractions;

namespace NorvoNia.Forms.Content.Camera.Models
{
    public class FocalLengthItem : IHasTitleWithId
    {
        public string Title { get; set; }

        public string Id { get; set; }
    }
}
