/*
 * A Button preset with the primary background, a black border one unit wide and highlight text.
 * Device.OnPlatform takes iOS, Android and Windows Phone values in that order, giving corner
 * radius 14 and minimum height 44 on iOS and Android, and 36 and 72 on Windows Phone.
 */
using NorvoNia.Xam;
using Xamarin.Forms;

namespace NorvoNia.Nifty {
    class RButton : Button {
        private const int BUTTON_BORDER_WIDTH = 1;

        private const int BUTTON_HEIGHT = 44;
        private const int BUTTON_HEIGHT_WP = 72;
        private const int BUTTON_HALF_HEIGHT = 14;
        private const int BUTTON_HALF_HEIGHT_WP = 36;

        private const int BUTTON_WIDTH = 44;
        private const int BUTTON_WIDTH_WP = 72;

        public RButton() {
            BackgroundColor = AppColorsBase.Primary;
            BorderColor = Color.Black;
            TextColor = AppColorsBase.BwHighlight;
            BorderWidth = BUTTON_BORDER_WIDTH;

            BorderRadius = Device.OnPlatform(BUTTON_HALF_HEIGHT, BUTTON_HALF_HEIGHT, BUTTON_HALF_HEIGHT_WP);
            MinimumHeightRequest = Device.OnPlatform(BUTTON_HEIGHT, BUTTON_HEIGHT, BUTTON_HEIGHT_WP);
        }
    }
}
