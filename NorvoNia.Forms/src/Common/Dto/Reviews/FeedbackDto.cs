/*
 * Holds one customer's feedback: id, customer id, integer rating, text and a nullable edit time.
 */
using System;

namespace NorvoNia.Common.Dto.Reviews
{
	public class FeedbackDto 
	{
		public string Id { get; set; }
		
		public string CustomerId { get; set; }

		public int Rating { get; set; }
		
		public string Text { get; set; }
		
		public DateTime? EditedTime { get; set; }
	}
}
