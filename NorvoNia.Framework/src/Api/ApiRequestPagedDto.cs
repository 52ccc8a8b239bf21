/*
 * Empty subclass that inherits all paging, search and ordering options unchanged.
 */
namespace NorvoNia.Framework.Api
{
    public class ApiRequestPagedDto : DataListRequestOptions
    {
        
    }
}
