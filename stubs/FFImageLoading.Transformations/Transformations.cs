// Stand-in for FFImageLoading.Transformations (package Xamarin.FFImageLoading.Transformations, not served
// here): the tint, circle, grayscale and blur transformations that the app sets on its images, with the settings it gives them.
// Drawing them is the phone's image loader's work; the host draws no image.
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    /// <summary>Colours the image with HexColor: over all its opaque pixels when EnableSolidColor, else blended.</summary>
    public class TintTransformation : ITransformation
    {
        public TintTransformation()
        {
        }

        public TintTransformation(string hexColor)
        {
            HexColor = hexColor;
        }

        public string HexColor { get; set; } = "#000000";

        public bool EnableSolidColor { get; set; }
    }

    /// <summary>Cuts the largest centred circle out of the image.</summary>
    public class CircleTransformation : ITransformation
    {
    }

    public class GrayscaleTransformation : ITransformation
    {
    }

    public class BlurredTransformation : ITransformation
    {
        public BlurredTransformation(double radius)
        {
            Radius = radius;
        }

        public double Radius { get; set; }
    }
}
