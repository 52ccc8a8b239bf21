/*
 * Company card nested in TenantInfoDTO.Companies: names and logos, a description, contact
 * channels, a gallery id, directions text and image, and a map position with zoom.
 */
using System;
using NorvoNia.Framework;

namespace NorvoNia.Common.Dto
{
    public class CompanyInfoDTO
    {

        public String Id { get; set; }

        public string Subtitle { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }
        public string LogoUrl { get; set; }
        public string Description { get; set; }

        public string SubLogoUrl { get; set; }
        public string SubLogoText { get; set; }


        public string ContactUsTel { get; set; }
        public string ContactUsEmail { get; set; }
        public string ContactUsAddress { get; set; }
        public string ContactUsWebsite { get; set; }
        public string ContactUsFacebook { get; set; }
        /// <summary>
        /// A second Facebook field beside ContactUsFacebook; both are plain strings.
        /// </summary>
        public string ContactUsFacebookNumeric { get; set; }
        public string ContactUsVk { get; set; }
        public string ContactUsInstagram { get; set; }
        /// <summary>
        /// An int that defaults to 0; nothing here sorts by it.
        /// </summary>
        public int Priority { get; set; }

        public string WeOnMapDesc { get; set; }
        public string ImageHowToFind { get; set; }
        public string HowToFindUs { get; set; }

        public string GalleryId { get; set; }
        /// <summary>
        /// MapX, MapY and MapZoom are doubles that default to 0 when absent.
        /// </summary>
        public double MapX { get; set; }
        public double MapY { get; set; }
        public double MapZoom { get; set; }
    }
}
