/*
 * Paged request whose constructor sets Refresh to true, the page size to 20 and the page number to
 * 0.
 */
namespace NorvoNia.Framework.Api
{
    public class ApiRequestPaged : ApiRequestPagedDto
    {
        public ApiRequestPaged()
        {
            this.Refresh = true;
            this.PageSize = 20;
            this.PageNb = 0;
        }
		
        public bool Refresh { get; set; }
    }
}
