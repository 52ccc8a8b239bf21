/*
 * Adds optional Id and Type filters to the paged id-list query of IdsParams. Both are strings that
 * stay null when not set.
 */
using System;

namespace NorvoNia.Common.Dto.System
{
    public class ContentIdsParams : IdsParams
    {
        /// <summary>
        /// If not defined can search in all content
        /// </summary>
        public string Id { get; set; }
        
        /// <summary>
        /// If not defined can search in all content
        /// </summary>
        public string Type { get; set; }
    }
}
