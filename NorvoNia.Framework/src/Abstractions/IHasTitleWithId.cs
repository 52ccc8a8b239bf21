/*
 * Contract for an object with a settable string Id and Title.
 */
namespace NorvoNia.Framework.Abstractions
{
    public interface IHasTitleWithId
    {
        string Id { get; set; }

        string Title { get; set; }
    }
}
