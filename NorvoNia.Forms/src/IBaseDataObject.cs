/*
 * Contract for data objects that expose a settable string Id.
 */
namespace NorvoNia
{
    public interface IBaseDataObject
    {
        string Id { get; set; }
    }
}
