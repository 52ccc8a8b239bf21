/*
 * Four thumbnail sizes in declared order: Small, Normal, Large and Original.
 */
namespace NorvoNia.Framework.Enums
{
    public enum FileThumbnailType
    {
        Small,
        Normal,
        Large,
        Original
    }
}
