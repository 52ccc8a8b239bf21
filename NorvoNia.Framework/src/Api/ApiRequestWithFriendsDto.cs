namespace NorvoNia.Framework.Api
{
    public class ApiRequestWithFriendsDto : ApiRequestPagedWithOptionalDatesDto
    {
        public void Init()
        {
            if (PageSize < 1) PageSize = 20;
        }

        /// <summary>
        ///     Filter for friendly results only
        /// </summary>
        public bool Friends { get; set; }
    }
}
