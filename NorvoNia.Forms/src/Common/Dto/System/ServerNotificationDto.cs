/*
 * Describes a change to server content through a group, a sub group, the changed item's key (named
 * "item" in JSON) and a RemoteContentChangedMode. The full variant adds a title, a user's details
 * and a Dto string.
 */
using NorvoNia.Common.Dto.UserData;
using NorvoNia.Common.Enums.System;
using NorvoNia.Framework.Api;
using Newtonsoft.Json;

namespace NorvoNia.Common.Dto.System
{
    public class ServerNotificationDto: BaseFrameworkDto
    {
        /// <summary>
        /// refnews, refuser ...
        /// </summary>
        public string Group { get; set; }

        /// <summary>
        /// Sub group for categorized things eg profile for user
        /// </summary>
        public string Sub { get; set; }

        /// <summary>
        /// Content changed state
        /// </summary>
        [JsonProperty(PropertyName = "item")]
        public string ItemKey { get; set; }

        /// <summary>
        /// Check RemoteContentChangeMode
        /// </summary>
        public RemoteContentChangedMode Mode { get; set; }
    }

    public class ServerNotificationFullDto : ServerNotificationDto
    {
        public string Title { get; set; }

        public OnlineUserDetailsDto Player { get; set; }

        /// <summary>
        /// The payload is a string, so any structured content arrives as text and the receiver has
        /// to parse it.
        /// </summary>
        public string Dto { get; set; }
    }
}
