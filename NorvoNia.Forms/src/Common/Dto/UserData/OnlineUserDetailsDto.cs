/*
 * Carries a user's public details as exchanged with the backend: identity and display fields,
 * presence and relation flags, service profiles, uploaded documents and view/share counters. The
 * constructor starts both lists empty and stamps the creation time, so a freshly built instance
 * never has null collections; Newtonsoft.Json still sets them to null if the JSON sends null
 * explicitly.
 */
using System;
using System.Collections.Generic;
using NorvoNia.Common.Dto.Required;
using NorvoNia.Common.Enums.UserData;
using NorvoNia.Framework.Api;

namespace NorvoNia.Common.Dto.UserData
{
    public class OnlineUserDetailsDto : BaseFrameworkDto
    {
        /// <summary>
        /// Newtonsoft.Json runs this before it applies any values, so these defaults remain only
        /// for fields that are absent from the incoming JSON.
        /// </summary>
        public OnlineUserDetailsDto()
        {
            Profiles = new List<ServiceProfileDto>();
            Documents = new List<GalleryImageDTO>();
            // CreatedTime is inherited from BaseFrameworkDto, and UtcNow keeps the stamp
            // independent of the device's time zone.
            CreatedTime = DateTime.UtcNow;
        }

        public string Code { get; set; }
        
        public string Fullname { get; set; }
        
        public string FirstName { get; set; }
        
        public string Avatar { get; set; }
        
        public List<GalleryImageDTO> Documents { get; set; }
        
        public List<ServiceProfileDto> Profiles { get; set; }
        
        /// <summary>
        /// Held as a plain string, and this class does not tie it to any entry in Profiles.
        /// </summary>
        public string SelectedProfile { get; set; }
        
        public string SelectedRole { get; set; }
        
        public string AvatarColor { get; set; }
        
        public int Gender { get; set; }
        
        public int Age { get; set; }
        
        public string Country { get; set; }
        
        public string CityDesc { get; set; }
        
        public bool IsOnline { get; set; }
        
        public bool IsFav { get; set; }
        
        public string Notes { get; set; }

        public bool IsVerified { get; set; }

        public string SpokenLanguages { get; set; }

        public bool IsDND { get; set; }

        public ProfileType Type { get; set; }

        /// <summary>
        /// Comma separated
        /// </summary>
        public string Roles { get; set; }

        public string RelationKey { get; set; }

        public DateTime? Checked { get; set; }

        public DateTime? RelationConfirmed { get; set; }

        /// <summary>
        /// UserKey of customer whom created this contact
        /// </summary>
        public string CreatedBy { get; set; }

        public bool Blocked { get; set; }
        
        public int TimesShared { get; set; }
        
        public int TimesViewed { get; set; }

        public DateTime? LastOnline { get; set; }
    }
}
