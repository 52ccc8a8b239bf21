/*
 * Frame that leaves bottom padding for card content: 9 on most platforms, with corners rounded to
 * 5.
 */
using Xamarin.Forms;

namespace NorvoNia
{
    public class CardView : Frame
    {
        public CardView()
        {
            Padding = new Thickness(0, 0, 0, 9);

            if (Device.OS == TargetPlatform.iOS)
            {
                // iOS gets a smaller bottom gap of 3 and no shadow or outline.
                Padding = new Thickness(0, 0, 0, 3);
                HasShadow = false;
                OutlineColor = Color.Transparent;
            }
            else
            {
                CornerRadius = 5;
            }
        }
    }
}
