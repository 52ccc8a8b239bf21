/*
 * A stored review as shown with a service profile: rating, profile, message and its time, the
 * author's details, and an optional answer with its own time. Both times are nullable, and
 * ServiceProfileDto.Reviews holds these items.
 */
using NorvoNia.Common.Dto.UserData;
using NorvoNia.Framework.Api;
using System;

namespace NorvoNia.Common.Dto.Reviews
{
    public class ReviewDto: BaseFrameworkDto
    {
        public ReviewDto()
		{
        }
            
	    public int Rating { get; set; }

	    public string Profile { get; set; }

        /// <summary>
        /// Message
        /// </summary>
        public string Message { get; set; }

        public DateTime? MessageTime { get; set; }

		public OnlineUserDetailsDto Author { get; set; }

		/// <summary>
		/// Rollback message
		/// </summary>
		public string Answer { get; set; }

		public DateTime? AnswerTime { get; set; }
	}
}
