/*
 * Tenant branding and configuration: display texts, enabled modules, languages and skins,
 * companies, logos, background images with fade values, colors, and title fonts for each platform.
 * TenantSplashDTO repeats only the logo, the four colors and the languages.
 */
using System.Collections.Generic;
using NorvoNia.Framework;

namespace NorvoNia.Common.Dto
{
	/// <summary>
	/// Per-tenant display texts; the appointment question and title fields come in numbered sets of
	/// three.
	/// </summary>
	public class AppStrings
    {
        public string AppTitle { get; set; }

        public string PricesMask { get; set; }

        public string AboutCompanyDesc { get; set; }

        public string AppoSelectQuestion1 { get; set; }
        public string AppoSelectQuestion2 { get; set; }
        public string AppoSelectQuestion3 { get; set; }

        public string AppoSelectTitle1 { get; set; }
        public string AppoSelectTitle2 { get; set; }
        public string AppoSelectTitle3 { get; set; }

        public string AppoBookedTitle { get; set; }

        public string AppoSelectingObject { get; set; }
        public string AppoSelectingService { get; set; }

        public string AppoActionTitle { get; set; }
        public string AppoActionTitleShort { get; set; }

        public string AppoActionButton { get; set; }
        public string AppoCancelButton { get; set; }

        public string AppoCancelWarning { get; set; }

        public string NewsTitle { get; set; }
        public string NewsTitleShort { get; set; }


        public string MenuKnowledgeBaseTitle { get; set; } // Заголовок пункта меню с выводом Базы знаний
        public string MenuKnowledgeBaseLink { get; set; } // Текст заголовка страницы в WebView для Базы знаний

        public string PrivacyLink { get; set; }
        public string RegisterPrivacyWarning { get; set; }

        public string ServicesDesc{ get; set; }
        //Заголовок Карты услуг
        public string ServicesTitle { get; set; }
        public string ServicesTitleShort { get; set; }

        public string GalleryTitle { get; set; }
        public string GalleryTitleShort { get; set; }
        public string GalleryTitleCompany { get; set; }
	}

	/// <summary>
	/// Full tenant setup; Strings and Companies nest the other DTOs.
	/// </summary>
	public class TenantInfoDTO
	{
		public string Id { get; set; }
        public string Title { get; set; }
        public string Subtitle { get; set; }
		/// <summary>
		/// Modules, Languages and Skins are plain string lists; Newtonsoft fills each one with a
		/// List&lt;string&gt;, and an absent key leaves it null.
		/// </summary>
		public IEnumerable<string> Modules { get; set; }
		public IEnumerable<string> Languages { get; set; }
		public IEnumerable<string> Skins { get; set; }
		public bool ExplicitBookable { get; set; }
        /// <summary>
        /// Each CompanyInfoDTO here carries its own contacts and map position.
        /// </summary>
        public IEnumerable<CompanyInfoDTO> Companies { get; set; }

        public AppStrings Strings { get; set; }

        public string Logo { get; set; }
		public string LogoCoUrl { get; set; }
        public string Pattern { get; set; }
		/// <summary>
		/// FadePattern and FadeWallpaper are doubles paired with the Pattern and Wallpaper images;
		/// an absent value reads as 0.
		/// </summary>
		public double FadePattern { get; set; }
        public string Wallpaper {get;set; }
		public double FadeWallpaper { get; set; }
		/// <summary>
		/// Colors are held as strings and are not parsed here.
		/// </summary>
		public string ColorPrimary { get; set; }
		public string ColorAccent { get; set; }
		public string ColorSplash { get; set; }
        public string ColorProgress { get; set; }
		public string FontIcons { get; set; }
		/// <summary>
		/// The title font name and size come in separate pairs for the Apple and Google platforms.
		/// </summary>
		public string FontTitleApple { get; set; }
        public double FontTitleSizeApple { get; set; }

        public string FontTitleGoogle { get; set; }
        public double FontTitleSizeGoogle { get; set; }
    }

    /// <summary>
    /// A subset of TenantInfoDTO with matching names, so the same JSON can fill it; Newtonsoft
    /// ignores the extra keys by default.
    /// </summary>
    public class TenantSplashDTO
    {
        public string Logo { get; set; }
        public string ColorPrimary { get; set; }
        public string ColorAccent { get; set; }
        public string ColorSplash { get; set; }
        public string ColorProgress { get; set; }
        public IEnumerable<string> Languages { get; set; }

    }

}
