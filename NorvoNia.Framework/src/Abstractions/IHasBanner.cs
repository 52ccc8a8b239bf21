/*
 * Extends the image-preview contract with a read-write Banner string.
 */
namespace NorvoNia.Framework.Abstractions
{
    public interface IHasBanner : IHasImagePreview
    {
        string Banner { get; set; }
    }
}
