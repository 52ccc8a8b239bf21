/*
 * Invisible box that stretches across its layout's width and adds 20 units of vertical space.
 */
using Xamarin.Forms;

namespace NorvoNia.UI
{
    public class AddSpace : BoxView
    {
        public AddSpace()
        {
            HeightRequest = 20;
            HorizontalOptions = LayoutOptions.FillAndExpand;

            BackgroundColor = Color.Transparent;
        }
    }
}
