/*
 * Adds a Profile string to the framework's paged request, and it travels alongside the paging
 * parameters.
 */
using NorvoNia.Framework.Api;

namespace NorvoNia.Common.Dto.System
{
    public class ApiRequestPagedWithProfileDto : ApiRequestPagedDto
    {
        public string Profile { get; set; }
    }
}
