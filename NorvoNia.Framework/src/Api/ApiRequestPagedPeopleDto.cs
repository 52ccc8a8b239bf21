/*
 * Paged request that adds a nullable friends-only filter and an exclude-myself flag.
 */
namespace NorvoNia.Framework.Api
{
    public class ApiRequestPagedPeopleDto : ApiRequestPagedDto
    {
        public bool? FriendsOnly { get; set; }
        public bool ExcludeMyself { get; set; }
    }
}
