/*
 * Shows an activity indicator that starts running as soon as it is created. It is centered,
 * colored with BackColors.Spinner, and scaled to 0.75 on Android and 1.75 on other platforms.
 */
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public class Spinner : ActivityIndicator
    {
        public Spinner()
        {
            IsRunning = true;
            VerticalOptions = LayoutOptions.Center;
            HorizontalOptions = LayoutOptions.Center;
            Color = BackColors.Spinner;


            if (Device.RuntimePlatform != "Android")
            {
                Scale = 1.75;
            }
            else
            {
                Scale = .75;
            }
        }

    }
}
