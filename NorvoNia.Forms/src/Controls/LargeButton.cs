/*
 * A NiftyImageButton preset with bold white 14-point text on a green background, sized 200 by 40
 * and centered with 50-unit side margins. Properties set after construction override these values.
 */
using NorvoNia.Xam;
using Xamarin.Forms;

namespace NorvoNia.Controls
{
    public class LargeButton : NiftyImageButton
    {
        public LargeButton()
        {
            WidthRequest = 200;
            TextColor = Color.White;
            BackgroundColor = Color.FromHex("#589442");
            Margin = new Thickness(50,0,50,0);
            FontAttributes = FontAttributes.Bold;
            FontSize = 14;
            HeightRequest = 40;
            HorizontalOptions = LayoutOptions.Center;
        }
    }
}
