/*
 * Carries a reply message for the review identified by Id. The explicit constructor does nothing.
 */
namespace NorvoNia.Common.Dto.Reviews
{
	public class InboundReviewAnswerDto
	{
		public InboundReviewAnswerDto()
		{
		}

		public string Id { get; set; }
        
		public string Message { get; set; }
	}
}
