/*
 * Extends the framework's paged request with a comma-separated IdTags filter and a Profile string.
 * ContentIdsParams and TextIdsParams build on it.
 */
using NorvoNia.Framework.Api;

namespace NorvoNia.Common.Dto.System
{    
    public class IdsParams: ApiRequestPagedDto
    {
        /// <summary>
        /// Ids list used for filtering, should be comma separated
        /// </summary>
        public string IdTags { get; set; }
        
        public string Profile { get; set; }
    }
}
