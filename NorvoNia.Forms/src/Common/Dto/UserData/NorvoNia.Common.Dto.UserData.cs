/*
 * Profile data contracts in the UserData namespace: a player query, a blacklist toggle, the
 * customer profile as the client sends it and as the server returns it, and the base class holding
 * the last played time. The server form is wider: it adds confirmation status, legal codes,
 * documents, images, a wallet, service profiles and counters.
 */
using System;
using System.Collections.Generic;
using NorvoNia.Common.Dto.Finance;
using NorvoNia.Common.Dto.Required;
using NorvoNia.Common.Enums.System;
using NorvoNia.Common.Enums.UserData;
using NorvoNia.Framework;
using NorvoNia.Framework.Api;
using Newtonsoft.Json;

namespace NorvoNia.Common.Dto.UserData
{
    /// <summary>
    /// Adds favourites and blacklist flags, a ProUserType and a profile string to the inherited
    /// request fields.
    /// </summary>
    public class ApiRequestPlayersDto : ApiRequestPagedPeopleDto
    {
        public bool InFavs { get; set; }
        public bool InBlacklist { get; set; }
        public ProUserType Type { get; set; }

        public String Profile { get; set; }
    }

    /// <summary>
    /// Type names the content kind, and On holds the desired state.
    /// </summary>
    public class BlackListContentDto : WithIdDto
    {
        public BlacklistContentType Type { get; set; }
        public bool On { get; set; }
    }

    /// <summary>
    ///  Информация о пльзователе, передаваемая клиентом
    /// </summary>
    public class CustomerInfoFromClient
    {

        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName  { get; set; }
        public DateTime? BirthDate { get; set; }

        public string Email { get; set; }
        public string ImageUrl { get; set; }
        public string CountryCode { get; set; }

        
        public string MosqueCode { get; set; }

        /// <summary>
        /// Nullable here, so a client can leave gender unset, unlike the server form.
        /// </summary>
        public GenderKind? Gender { get; set; }
        public string WishRole { get; set; }

        public string Id { get; set; }

        public string City { get; set; }
        public string AttachUploads { get; set; }
        public string AttachBanner { get; set; }
        /// <summary>
        /// Documents arrive as DocumentUpdateDto entries, while the server returns LegalDocumentDto
        /// summaries.
        /// </summary>
        public List<DocumentUpdateDto> AttachDocuments { get; set; }
        public string Languages { get; set; }
    }

    /// <summary>
    /// Информация о пользователе, возвращаемая сервером
    /// </summary>
    public class CustomerInfoFromServer : DbCustomerData
    {
        /// <summary>
        /// Creating Profiles and Wallet up front means a fresh object, or JSON that lacks those
        /// keys, gives empty values rather than null; by default Newtonsoft adds the parsed
        /// profiles to this list. Documents and Images get no such start and stay null when absent.
        /// </summary>
        public CustomerInfoFromServer()
        {
            Profiles=new List<ServiceProfileDto>();
            Wallet=new CustomerFinanceDto();
        }
        public GalleryImageDTO Banner { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public DateTime? BirthDate { get; set; }

        public string Prof { get; set; }

        public string CountryCode { get; set; }
        public string CountryDesc { get; set; }
        public string City { get; set; }
        public string CityDesc { get; set; }

        public ConfirmationStatusType ConfirmationStatus { get; set; }
        public string LegalCountryCode { get; set; }
        public string LegalCountryDesc { get; set; }

        
        public string Email { get; set; }
        public string ImageUrl { get; set; }
        public string Code { get; set; }


        /// <summary>
        /// Non-nullable, so a missing gender reads as the enum's zero value.
        /// </summary>
        public GenderKind Gender { get; set; }


        public string INN { get; set; }
        public string OGRN { get; set; }

        public string AboutMe { get; set; }

        public string Id { get; set; }
        public string PhoneNumber { get; set; }
        public string PhoneCountry {get;set; }
        public string Roles { get; set; }
        public string Card { get; set; }

        public string CompanyName { get; set; }

        public int CustomerType { get; set; }

        public bool IsDemo { get; set; }
        
        public List<LegalDocumentDto> Documents { get; set; }
        public List<GalleryImageDTO> Images { get; set; }
        public string Favorites { get; set; }
        public string FavProfiles { get; set; }
        
        public string Languages { get; set; }

        
        public CustomerFinanceDto Wallet { get; set; }
        
        public List<ServiceProfileDto> Profiles { get; set; }
        public bool DND { get; set; }

        public bool HideOnline { get; set; }

        public string BlacklistPlayers { get; set; } // json список строк

        /// <summary>
        /// JsonProperty fixes the wire names revc and calls; renaming these properties leaves the
        /// JSON unchanged, but editing the attribute changes the format the other side reads.
        /// </summary>
        [JsonProperty("revc")]
        public int MyReviewsCount { get; set; }

        [JsonProperty("calls")]
        public int MyCallsCount { get; set; }
    }

    /// <summary>
    /// Declared again in this namespace; CustomerInfoFromServer here derives from this copy, not
    /// from the one in NorvoNia.Common.Dto.
    /// </summary>
    public class DbCustomerData
    {
        public DateTime? LastPlayedTime { get; set; }
    }
}
