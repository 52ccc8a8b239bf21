/*
 * Sets HideStatusBar in the constructor, so every instance starts with the flag on.
 */
using NorvoNia.Xam;

namespace NorvoNia.UI
{
    public class FullScreenEnhancedPage : EnhancedPage
    {
        public FullScreenEnhancedPage()
        {
            HideStatusBar = true;
        }
    }
}
