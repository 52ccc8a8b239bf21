/*
 * Keeps image file names and page icon paths as compile-time constants, so callers name each asset
 * instead of repeating its path string; const values are copied into each calling assembly at
 * compile time.
 */
namespace NorvoNia
{
    public static class AppIcons
    {
        public const string MailIcon = "mail.png";
        public const string WebsiteIcon = "world.png";
        public const string FacebookIcon = "fb.png";
        public const string VkIcon = "vk.png";
        public const string InstagramIcon = "instag.png";
        public const string TwitterIcon = "icon_twitter.png";
        public const string LinkedInIcon = "icon_linkedin.png";
        public const string IconPageNews = "pages/iinews";
        public const string IconPageFav = "pages/favstar";
        public const string IconPageList = "pages/ispa";
        public const string IconPageMap = "pages/iimap";
        public const string IconPageContacts = "pages/thalion";
    }
}
