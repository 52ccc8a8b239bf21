/*
 * Classifies gallery images; an uninitialized value is zero, which reads as Default.
 */
namespace NorvoNia.Common.Dto.Required
{
    public enum GalleryImageType
    {
        Default = 0,
        Banner = 1,
    }
}
