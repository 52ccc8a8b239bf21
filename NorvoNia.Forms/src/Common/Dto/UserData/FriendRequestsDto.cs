/*
 * Friend request record: creation and optional edit times, the other user's details, the request
 * direction and its status.
 */
using System;
using NorvoNia.Common.Dto.Required;
using NorvoNia.Common.Enums.UserData;
using NorvoNia.Framework;
using NorvoNia.Framework.Api;
using Newtonsoft.Json;

namespace NorvoNia.Common.Dto.UserData
{
    public class FriendRequestsDto
    {
        public string Id { get; set; }
        public DateTime CreatedTime { get; set; }
        /// <summary>
        /// Nullable, so an absent edit time stays null.
        /// </summary>
        public DateTime? EditedTime { get; set; }

        public OnlineUserDetailsDto OtherUser { get; set; }

        public FriendshipDirection Direction { get; set; }

        public FriendshipStatus Status { get; set; }

    }
}
