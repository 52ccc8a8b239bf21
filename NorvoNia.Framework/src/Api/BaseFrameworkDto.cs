/*
 * Base DTO with a string Id that satisfies IHasStringId, a separate integer DbId and nullable
 * created and edited timestamps.
 */
using System;
using NorvoNia.Framework.Abstractions;

namespace NorvoNia.Framework.Api
{
    public class BaseFrameworkDto : IHasStringId
    {
        public string Id { get; set; }

        public int DbId { get; set; }

        public DateTime? CreatedTime { get; set; }

        public DateTime? EditedTime { get; set; }
    }
}
