/*
 * Named friend group with a priority; member ids travel as one JSON string rather than as a list.
 */
using NorvoNia.Common.Dto.Required;
using NorvoNia.Common.Enums.UserData;
using NorvoNia.Framework;
using Newtonsoft.Json;


namespace NorvoNia.Common.Dto.UserData
{
    public class FriendCategoryDto
    {
        public string Id { get; set; }
        public string Title { get; set; }

        public string Users { get; set; }  // JSON-список Id участников.

        public int Priority { get; set; }
    }
}
