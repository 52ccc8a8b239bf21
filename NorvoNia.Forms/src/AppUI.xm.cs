/*
 * Holds shared layout tunables: bar heights, icon and title font sizes, minimum heights, the tab
 * font name and image paths. Static fields can be changed at run time, while the const members are
 * fixed.
 */
using Xamarin.Forms;

namespace NorvoNia
{
    public static class AppUI
    {
        public static float AppleBarHeight = 44;
        public static float AppleIconsFontSize = 26.5f;
        public static float AppleIconsZoomFontSize = 26.5f;
        public static double InactiveIconsTransparency = 0.5;
        public static float AndroidReclaimVerticalSpace = 4;

        public static double MinimumHeightSmall = 45;
        public static double MinimumHeightNormal = 50;

        public static double NavBarHeight = 47;

        public static double NavBarFontTitleSize = 17;
        public static bool NavBarFontBold = false;

        public static double NavbarIconSize = 23.25;

        /// <summary>
        /// Const values are compiled into every caller, so changing them requires those callers to
        /// be rebuilt; the static fields above can be reassigned instead.
        /// </summary>
        public const double NavigationBackgroundOpacity = 0.5;
        public const bool NavigationBackgroundVisible = true;

        public const string DefaultcategoryImage = "resource://NorvoNia.Forms.Images.Brand.cat.jpg";
        public const string NavigationBackgroundImage = "resource://NorvoNia.Forms.Images.Brand.vague.jpg";
        public const string OfficeImagee = "resource://NorvoNia.Forms.Images.Brand.office.jpg";

        public static string TabsFont = "fa";

        public static string WallpaperImage = "resource://NorvoNia.Forms.Images.Brand.wallpaper.jpg";

    }
}
