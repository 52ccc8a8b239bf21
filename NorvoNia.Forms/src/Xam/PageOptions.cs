/*
 * Holds opacity values between 0 and 1 for the wallpaper and the navigation bar parts.
 */
namespace NorvoNia.Xam
{
    public static class PageOptions
    {
        public static double FadeWallpaper = 0.85; 
        public static double RightIconsOpacity = 1; 
        public static double LeftIconOpacity = 1; 
        public static double NavTitleOpacity = 1; 
    }
}
