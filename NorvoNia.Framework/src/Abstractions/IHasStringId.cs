/*
 * Contract for objects with a readable string Id. Implementers may also add a setter.
 */
namespace NorvoNia.Framework.Abstractions
{
    public interface IHasStringId
    {
        string Id { get; }
    }
}
