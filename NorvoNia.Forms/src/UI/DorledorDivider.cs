/*
 * Draws a full-width horizontal divider line, thinner and darker on iOS than on other platforms.
 */
using Xamarin.Forms;

namespace NorvoNia.UI
{
    class DorledorDivider: BoxView
    {
        public DorledorDivider()
        {

            if (Xam.CoreBase.IsIOS)
            {
                this.HeightRequest = 0.5;
                BackgroundColor = Color.FromHex("#d5d5d5");
            }
            else
            {
                this.HeightRequest = 1;
                BackgroundColor = Color.FromHex("#eeeeee");
            }
            // Set after the branch because the full-width stretch applies on every platform.
            HorizontalOptions = LayoutOptions.FillAndExpand;
        }
    }
}
