/*
 * Contract for objects that carry a read-write string Title.
 */
namespace NorvoNia.Framework.Abstractions
{
    public interface IHasStringTitle
    {
        string Title { get; set; }
    }
}
