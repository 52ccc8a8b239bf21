/*
 * Defines the media-kind enum and three file shapes. UploadedFileDto and UploadedImageDto derive
 * from BaseFrameworkDto for files outside galleries. GalleryImageDTO stands alone for items that
 * belong to galleries, and it repeats the image fields instead of inheriting them.
 */
using System;
using NorvoNia.Framework.Api;

namespace NorvoNia.Common.Dto.Required
{
    public enum GalleryImageType
    {
        /// <summary>
        /// Zero is the default of an unset enum field, so a Type missing from the JSON reads as
        /// Undefined.
        /// </summary>
        Undefined = 0,
        Image = 1,
        Video = 2,
        Audio = 3,
        Document = 4,
        File = 5
    }

    /// <summary>
    /// File which is not a part of the gallery
    /// </summary>
    public class UploadedFileDto : BaseFrameworkDto
    {
        /// <summary>
        /// Cloud (Azure) blob filename
        /// </summary>
        public string Filename { get; set; }
    }

    /// <summary>
    /// Image which is not a part of the gallery
    /// </summary>
    public class UploadedImageDto : UploadedFileDto
    {
        public string Title { get; set; }

        public string Desc { get; set; }

        public string ImageColor { get; set; }

        public string PlayerKey { get; set; }

        public GalleryImageType Type { get; set; }

    }

    /// <summary>
    /// Image that is a part of one or more galleries 
    /// </summary>
    public class GalleryImageDTO
    {
        /// <summary>
        /// Declares its own Id because, unlike the uploaded-file types, this class does not derive
        /// from BaseFrameworkDto.
        /// </summary>
        public string Id { get; set; }

        public string Keywords { get; set; }

        public string Title { get; set; }

        public string Desc { get; set; }

        public string SystemDesc { get; set; }

        public string PlayerKey { get; set; }
        
        /// <summary>
        /// Nullable, so an item with no creation time stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? CreatedTime { get; set; }

        public bool New { get; set; }

        public int Priority { get; set; }

        public string ShareLink { get; set; }

        public string ImageId { get; set; }

        public string ImageColor { get; set; }

        public GalleryImageType Type { get; set; }
	}
}
