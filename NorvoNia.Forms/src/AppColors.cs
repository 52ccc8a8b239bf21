/*
 * Declares app colours that add nothing to AppColorsBase; the constructor only calls the base.
 */
using NorvoNia.Specials;
using Xamarin.Essentials;

namespace NorvoNia
{
    public class AppColors : AppColorsBase
    {
        public AppColors() : base()
        {
        }
    }
}
