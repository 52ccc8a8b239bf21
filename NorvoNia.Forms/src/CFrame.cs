/*
 * Frame with a gray outline and highlight background; on iOS the shadow and outline are removed,
 * and elsewhere corners are rounded to 5.
 */
using Xamarin.Forms;

namespace NorvoNia
{
    public class CFrame : Frame
    {
        public CFrame()
        {
            OutlineColor = Color.Gray;
            BackgroundColor = AppColorsBase.BwHighlight;

            if (Device.OS == TargetPlatform.iOS)
            {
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
