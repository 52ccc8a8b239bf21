/*
 * Read-side service profile that adds role, review summary, rating, per-profile favourite and
 * notes, and a confirmation status to the editable fields of ServiceProfileUpdatableDto. Reviews
 * carries ReviewDto items, and each item embeds its author's OnlineUserDetailsDto.
 */
using System;
using System.Collections.Generic;
using NorvoNia.Common.Enums.System;
using NorvoNia.Common.Enums.UserData;
using NorvoNia.Common.Dto.Reviews;

namespace NorvoNia.Common.Dto.UserData
{
    public class ServiceProfileDto : ServiceProfileUpdatableDto
    {
        public ServiceProfileDto()
        {
            // A profile whose JSON has no rating field shows 4 rather than 0. Any rating value
            // that the server sends overwrites this default.
            CalculatedRating = 4;
        }

        public string Role { get; set; }

        public int ReviewsCount { get; set; }
        
        public string RatingDetails { get; set; }
        
        /// <summary>
        /// Most useful reviews preloaded along with profile
        /// </summary>
        public List<ReviewDto> Reviews { get; set; }

        public double CalculatedRating { get; set; }

        /// <summary>
        /// Nullable, so an unknown count stays distinct from zero.
        /// </summary>
        public int? TimesShared { get; set; }

        public int? TimesViewed { get; set; }

        /// <summary>
        /// If true customer can send feedback (review)
        /// </summary>
        public bool CanReview { get; set; }

        /// <summary>
        /// In controverse to UserDetails, here IsFav specified per profile
        /// </summary>
        public bool IsFav { get; set; }

        /// <summary>
        /// Held notes about this profile specified per profile
        /// </summary>
        public string Notes { get; set; }

        public string RatesRoles { get; set; }

        public bool IsVerified { get; set; }

        /// <summary>
        /// StatusChangedTime is a separate property and is not touched when Status is assigned, so
        /// both values come from the sender.
        /// </summary>
        public ConfirmationStatusType Status { get; set; }

        public DateTime? StatusChangedTime { get; set; }
    }
}
