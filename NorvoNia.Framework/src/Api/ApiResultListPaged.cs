/*
 * Generic paged-list response holding counts, the echoed query options, the items and a free-form
 * Info object.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NorvoNia.Framework.Api
{
    public class ApiResultListPaged<T>
    {
        public int Count { get; set; }

        public int Total { get; set; }

        public int Page { get; set; }

        public int PageSize { get; set; }

        public string Filter { get; set; }

        public string Search { get; set; }

        public string Order { get; set; }

        public bool FullDto { get; set; }

        /// <summary>
        /// Starts as an empty list, so a result whose items are never set holds an empty collection
        /// instead of null.
        /// </summary>
        public IEnumerable<T> Items { get; set; } = new List<T>();

        /// <summary>
        /// any other data you need to attach to this response
        /// </summary>
        public object Info { get; set; }

        /// <summary>
        /// Newtonsoft's JsonIgnore keeps this derived value out of the serialized output.
        /// </summary>
        [JsonIgnore]
        public int TotalPages
        {
            get
            {
                // Rounds up, and returns 0 for a zero PageSize to avoid dividing by zero. Example:
                // Total 45 and PageSize 20 give 2 by integer division, and since 2*20 < 45 the
                // result becomes 3.
                if (PageSize == 0) return 0;
                var totalPages = Total / PageSize;
                if (totalPages * PageSize < Total) totalPages++;
                return totalPages;
            }
        }
    }
}
