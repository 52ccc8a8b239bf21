/*
 * Contract for objects that carry a read-write integer Id.
 */
namespace NorvoNia.Framework.Abstractions
{
    public interface IHasIntId
    {
        int Id { get; set; }
    }
}
