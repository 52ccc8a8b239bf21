/*
 * Extends the tutorial slide record with a Xamarin.Forms color and five thumbnail image strings,
 * from micro to large.
 */
using NorvoNia.Common.Dto;
using Xamarin.Forms;

namespace NorvoNia
{
    public class TSlide : TutorialSlideDto
    {
        public Color cColor { get; set; }

        public string ImageThumbnailMicro { get; set; }
        public string ImageThumbnailMini { get; set; }

        public string ImageThumbnailMedium { get; set; }
        public string ImageThumbnailNormal { get; set; }
        public string ImageThumbnailLarge { get; set; }

    }
}
