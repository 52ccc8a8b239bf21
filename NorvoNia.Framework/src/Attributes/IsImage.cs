/*
 * Image property settings: source type, ratio, editor flag, upload type, name, preview mask and
 * JPEG conversion options. Role and JpgQuality fall back to defaults when unset.
 */
using System;

namespace NorvoNia.Framework.Attributes
{
    public class IsImage : Attribute
    {
        private string _role;
        private long _jpgQuality;
        public ImageType Type { get; set; }

        public string Ratio { get; set; }
        public bool Editor { get; set; }
        public int UploadType { get; set; }

        /// <summary>
        ///     Role in list of photos
        /// </summary>
        public string Role
        {
            get
            {
                // A null role reads as "Main", so GetImageRole gives "Main" for any IsImage
                // attribute without a role. An explicitly set empty string is returned unchanged.
                if (_role == null) return "Main";
                return _role;
            }
            set => _role = value;
        }

        public string Name { get; set; }

        public string PreviewMask { get; set; }

        public bool ForceToJpg { get; set; }

        public string BackgroundHexColor { get; set; }

        public long JpgQuality
        {
            get
            {
                // Any value below 1, including the unset 0 and negatives, reads as 90.
                if (_jpgQuality < 1) return 90;
                return _jpgQuality;
            }
            set => _jpgQuality = value;
        }
    }

    public enum ImageType
    {
        Url,
        UploadId,
        ApiUploadId
    }
}
