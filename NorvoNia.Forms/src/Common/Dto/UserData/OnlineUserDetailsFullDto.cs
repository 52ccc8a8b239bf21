/*
 * Extends the online user details with a wallet, friendship state, contact and address fields, and
 * the friend and contact lists. The base constructor runs first, so Profiles, Documents and
 * CreatedTime are set before Wallet and Friends are initialised here.
 */
using System.Collections.Generic;
using NorvoNia.Common.Dto.Finance;
using NorvoNia.Common.Enums.UserData;

namespace NorvoNia.Common.Dto.UserData
{
    public class OnlineUserDetailsFullDto : OnlineUserDetailsDto
    {
        /// <summary>
        /// Contacts is not initialised, so it stays null until it is set or deserialized, and
        /// callers must check it before iterating over it.
        /// </summary>
        public OnlineUserDetailsFullDto()
        {
            Wallet = new CustomerFinanceDto();
            Friends = new List<OnlineUserDetailsDto>();
        }

        public CustomerFinanceDto Wallet { get; set; }

        /// <summary>
        /// If direction is Inbound then other side requesting us to accept,
        /// if outbound then we already sent a request to the other side
        /// </summary>
        public FriendshipDirection FriendDirection { get; set; }
        
        /// <summary>
        /// Only 'pending' is actual since confirmed or declined means that user already 
        /// removed from recent list
        /// </summary>
        public FriendshipStatus Friendship { get; set; }
        
        /// <summary>
        /// Target user key to which we are inbound (confirming) or outbound (waiting for the reply)
        /// </summary>
        public string FriendshipKey { get; set; }

        public string LastName { get; set; }
        
        public string AboutMe { get; set; }
        
        public string CityKey { get; set; }
        
        public string CountryCode { get; set; }
        
        public string CountryDesc { get; set; }
        
        public string PhoneNumber { get; set; }
        
        public List<OnlineUserDetailsDto> Friends { get; set; }

        /// <summary>
        /// To be backward compatible
        /// </summary>
        public string Tel { get; set; }

        public List<OnlineUserDetailsDto> Contacts { get; set; }

        public string PhoneCountry { get; set; }
    }
}
