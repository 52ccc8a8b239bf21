/*
 * Contract for objects that carry a read-write string Key.
 */
namespace NorvoNia.Framework.Abstractions
{
    public interface IHasKey
    {
        string Key { get; set; }
    }
}
