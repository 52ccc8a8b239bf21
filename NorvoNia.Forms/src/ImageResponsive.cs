/*
 * Cached image that sets its own height from the loaded picture's aspect ratio and keeps that
 * height in step as its width changes.
 */
using System;
using NorvoNia.Xam;
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace NorvoNia
{
    public class ImageResponsive : CachedImage
    {
        public ImageResponsive()
        {
            FadeAnimationEnabled = false;
            Aspect = Aspect.Fill;
            HorizontalOptions = VerticalOptions = LayoutOptions.FillAndExpand;

            Success += Img_OnSuccess;

            BitmapOptimizations = false;
            SizeChanged += Img_OnSizeChanged;
        }
    

    private bool Initialized { get; set; }
    public double Ratio { get; set; }

    private void Img_OnSizeChanged(object sender, EventArgs e)
    {
        // Ratio stays 0 until an image has loaded, so no height is requested before then.
        if (Ratio > 0)
            HeightRequest = Ratio * Width;
    }

    private void Img_OnSuccess(object sender, CachedImageEvents.SuccessEventArgs e)
        {
            // A zero width is skipped, so the ratio is never divided out of it.
            if (e.ImageInformation.OriginalWidth < 1)
                return;

            // Height over width: an image 800 wide and 400 high gives 0.5, so at a width of 300
            // the request is 150.
            Ratio = e.ImageInformation.OriginalHeight / (double)e.ImageInformation.OriginalWidth; 
            HeightRequest = Ratio * Width;
        }
    }
}
