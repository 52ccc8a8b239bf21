/*
 * Shows a Facebook page timeline plugin inside a web view and keeps navigation within a short list
 * of allowed addresses. When the browser control gets a usable height, the plugin URL is built
 * from that height and the screen width, then loaded through SetSource. The navigating handler
 * cancels links outside AllowedUrls and hands Facebook links to the native app or external
 * browser. The navigated handler hides the loading overlay. The right toolbar button reloads the
 * last built URL.
 */
using System.Collections.Generic;
using System.Reflection;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Tenant;
using NorvoNia.UI;
using NorvoNia.Xam;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Services;

namespace NorvoNia.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FbNews : PageCustomized
    {
      
        private string _content;
        

        /// <summary>
        /// Last plugin URL built on a size change and reused by the reload button; it is null until
        /// the browser first reports a height above 100, so an early reload loads about:blank.
        /// </summary>
        protected string _url;

        private void ControlBrowser_OnSizeChanged(object sender, System.EventArgs e)
        {
            // Skips the small heights reported before layout settles. Each larger size change
            // rebuilds the URL and reloads the page.
            if (ControlBrowser.Height > 100)
            {
                int density = (int) (ControlBrowser.Height * Core.DisplayDensity);
                int width = (int) Core.ScreenSizePixels.Width;
                if (width > 500)
                    width = 500;
                

                // The width is capped at 500, and the pixel height is scaled down by the same
                // ratio. For example, a height of 400 at density 3 gives 1200 px; a screen 1080 px
                // wide gives pc = 2.16, so the height becomes 555.
                double pc = Core.ScreenSizePixels.Width / width;

                density = (int) (density / pc);

                _url =
                    $"https://www.facebook.com/v9.0/plugins/page.php?height={density}&hide_cover=false&href=https%3A%2F%2Fm.facebook.com%2Fquadefen&locale=ru_RU&show_facepile=false&small_header=true&tabs=timeline%2C%20events&width={width}";
                SetSource(ResStrings.X_OurNews, _url, true);
            }
        }

        public List<string> AllowedUrls { get; set; } = new List<string>();
        public FbNews()
        {
 			InitializeComponent();
            ControlBrowser.ZoomEnabled = true;

            Title = ResStrings.X_OurNews;

            if (!TenantOptions.DarkSkin)
            {
                ControlBrowser.WebViewColor = Color.White;
            }


            // Matching is a plain substring test against the whole URL, so any URL containing one
            // of these entries is allowed.
            AllowedUrls = new List<string>() { "norvonia.com", "staticxx.facebook.com/connect/xd_arbiter.php", "/plugins/page.php", "/NorvoNia.iOS.app/" };

            var align = new FontIconsPreset("\uF2F1", 1, null, 0);
            RightIcon1Symbol.SetIcon(align, -1, null);
            ToggleButtonVisibility(NavBar.ButtonType.Right1, true);
            
            // Binds XAML expressions against this page's own properties.
            BindingContext = this;
        }

        public override void OnRightIcon1Clicked()
        {
            SetSource(ResStrings.X_OurNews, _url, true);

            base.OnRightIcon1Clicked();
        }
     
        public string ReadFromAssembly(string nameAfterAssembly)
        {
            var assembly = typeof(Core).GetTypeInfo().Assembly;
            // Resource names carry the assembly name as a prefix; a missing resource yields an
            // empty string.
            var stream = assembly.GetManifestResourceStream($"{assembly.GetName().Name}.{nameAfterAssembly}");
            if (stream == null)
                return "";

            string content;
            using (var reader = new System.IO.StreamReader(stream))
            {
                content = reader.ReadToEnd();
            }

            return content;
        }

        public void SetSource(string title, string source, bool isUrl = true)
        {
            ShowLoaderOverlay = true;

            if (isUrl)
            {
                if (string.IsNullOrEmpty(source))
                    source = "about:blank";

                var urlWebViewSource = new UrlWebViewSource() { Url = source };

                ControlBrowser.Source = urlWebViewSource;
            }
            else

            {
                if (string.IsNullOrEmpty(source))
                    source = "";

                var urlWebViewSource = new HtmlWebViewSource() { Html = source };
                // HTML is kept on the control's Html property as well as being set as its Source.
                ControlBrowser.Html = source;
                ControlBrowser.Source = urlWebViewSource;

            }
        }

        private void MyBrowser_OnNavigating(object sender, WebNavigatingEventArgs e)
        {
          
            // The synthetic event carries a Cancel result, which MyBrowser_OnNavigated ignores, so
            // the loader overlay stays shown.
            if (e.Url.ToLowerInvariant().Contains("onrendered"))
            {
                e.Cancel = true;
                var eX = new WebNavigatedEventArgs(e.NavigationEvent, e.Source, e.Url, WebNavigationResult.Cancel);
                MyBrowser_OnNavigated(sender, eX);                
                return;
            }

            bool check = false;
            foreach (var url in AllowedUrls)
            {
                if (e.Url.Contains(url))
                {
                    check = true;
                }
            }

            if (!check)
            {
                e.Cancel = true;
                // Blocked Facebook links go to the native Facebook app first and fall back to the
                // system browser if that call returns false. Other blocked links are only
                // cancelled.
                if (e.Url.Contains("facebook.com") && !CoreBase.Native.OpenInAppFacebook(e.Url))
                {
                    CoreBase.Native.OpenUrl(e.Url);
                }
            }

            ShowTransparentLoader(false);
        }

        private void MyBrowser_OnNavigated(object sender, WebNavigatedEventArgs e)
        {
            // Only completed navigations hide the overlay and cover view and record the URL.
            if (e.Result != WebNavigationResult.Cancel)
            {
                ShowLoaderOverlay = false;

                ControlHide.IsVisible = false;
                ControlBrowser.Url = e.Url;
            }
        }

        void OnClicked(object sender, XamWebView.ClickEventArgs e)
        { }

    }
}
