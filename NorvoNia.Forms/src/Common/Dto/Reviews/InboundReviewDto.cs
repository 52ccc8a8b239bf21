/*
 * Carries a new review from an author for a profile. The constructor presets Rating to 4, so a
 * review built without a chosen rating is sent as 4, not 0.
 */
namespace NorvoNia.Common.Dto.Reviews
{
    public class InboundReviewDto
    {
	    public InboundReviewDto()
	    {
		    Rating = 4;
	    }
	    
        /// <summary>
        /// Author Id
        /// </summary>
        public string Author { get; set; }

        public int Rating { get; set; }

        /// <summary>
        /// Profile
        /// </summary>
        public string Profile { get; set; }

        /// <summary>
        /// Message
        /// </summary>
        public string Message { get; set; }
    }
}
