/*
 * Contract for loading a collection of T asynchronously, with an optional refresh flag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorvoNia.Interfaces
{
    public interface IDataService<T>
    {
        Task<IEnumerable<T>> GetItemsAsync(bool forceRefresh = false);
    }
}
