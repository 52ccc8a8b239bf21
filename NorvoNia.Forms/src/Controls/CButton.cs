/*
 * A styled NiftyImageButton preset with sizes, colors and an image on the right. Its FxSource
 * image is loaded from an embedded resource once and shared by all instances.
 */
using NorvoNia.Xam;
using Xamarin.Forms;

namespace NorvoNia.Controls
{
    public class CButton : NiftyImageButton
    {
        static ImageSource imgFx { get; set; }
        public CButton()
        {
            Margin = new Thickness(0, 0, 0, 4);
            BackgroundColor = BackColors.Button;
            BorderColor = BackColors.Outline;
            FontSize = 12.5;
            HeightRequest = 30;
            WidthRequest = 180;
            HorizontalOptions = LayoutOptions.Center;
            ImageHeightRequest = 22;
            ImagePosition = NorvoNia.Xam.NiftyImageButton.LayoutPosition.Right;
            ImageWidthRequest = 23;
            TextColor = TextColors.ButtonText;
            // Copies TextColor as it stands now, so a later TextColor change does not retint the
            // image.
            ImageTintColor = TextColor;

            if (imgFx == null)
            {
                imgFx = ImageSource.FromResource(Core.AssemblyName + ".Images.UI.fxbtn.png", (System.Reflection.Assembly)null);
            }
            FxSource = imgFx;
        }

        void OnAppearing(object sender, System.EventArgs e)
        {
            Refresh();
        }
    }
}
