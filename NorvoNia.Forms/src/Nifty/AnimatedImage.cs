/*
 * Subclasses CachedImage from FFImageLoading and adds nothing, so it behaves exactly as
 * CachedImage.
 */
using FFImageLoading.Forms;

namespace NorvoNia.Nifty {
    class AnimatedImage : CachedImage {
        public AnimatedImage() {
        }
    }
}
