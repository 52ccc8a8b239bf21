/*
 * A news page that shows a fixed news site in a web view, loads it once the view has been laid
 * out, and keeps in-view navigation within an allow-list of hosts and app file paths. SetSource
 * loads a URL or raw HTML and raises the loader overlay. MyBrowser_OnNavigated lowers the overlay
 * again unless the navigation was cancelled. Blocked links are dropped, except Facebook links,
 * which are passed to the native openers. The right toolbar icon reloads the stored _url.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using NorvoNia.Forms.Common;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Tenant;
using static NorvoNia.UI.NavBar;
using NorvoNia.Xam;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;
using Xamarin.Forms.Xaml;
using FontIconsPreset = NorvoNia.Xam.FontIconsPreset;

namespace NorvoNia.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewWebNews : PageCustomized
    {
        /// <summary>
        /// Each entry is compared against a link's host as an exact or parent-domain match, or, for
        /// host-less file URIs, as a substring of the path.
        /// </summary>
        public List<string> AllowedUrls { get; set; } = new List<string>();
        public ViewWebNews()
        {            
            InitializeComponent();
            ControlBrowser.ZoomEnabled = true;
            Title = ResStrings.X_OurNews;            
                        
            if (!TenantOptions.DarkSkin)
            {
                ControlBrowser.WebViewColor = Color.White;
            }

            AllowedUrls = new List<string>()
            {
                "norvonia.example",
                "newsportal.example",
                "/NorvoNia.iOS.app/",
            };
            
            var SymbolImage = new FontIconsPreset("\uF2F1", 1);
            RightIcon1Symbol.SetIcon(SymbolImage);
            // The icon's click is handled by OnRightIcon1Clicked, which reloads the page.
            ToggleButtonVisibility(ButtonType.Right1, true);
            BindingContext = this;
        }
        
        

        public override void  OnRightIcon1Clicked()
        {
            // If no load has happened yet, _url is still null and SetSource falls back to
            // about:blank.
            SetSource(ResStrings.X_OurNews, _url);
            base.OnRightIcon1Clicked();
        }

        protected string _url;
        string _content;

        private void ControlBrowser_OnSizeChanged(object sender, EventArgs e)
        {
            // Height > 1 waits until the view has been laid out, and the empty-_url check makes
            // the first load happen only once, however often the size changes.
            if (ControlBrowser.Height > 1 && string.IsNullOrEmpty(_url))
            {
                _url = "https://newsportal.example/category/novosti/";
                SetSource(ResStrings.X_OurNews, _url);
            }
        }
        
        public string ReadFromAssembly(string nameAfterAssembly)
        {
            
            var assembly = typeof(Core).GetTypeInfo().Assembly;
            // For example, "news.html" becomes "<assembly simple name>.news.html".
            string resourceName = assembly.GetName().Name + "." + nameAfterAssembly;
            var stream =
                assembly.GetManifestResourceStream(resourceName);
            if (stream == null)
            {
                // A missing resource yields an empty string rather than null.
                return "";
            }
            string res = "";
            using (var reader = new
                StreamReader(stream))
            {
                res = reader.ReadToEnd();
            }

            return res;
        }
        public void SetSource(string title,string source,bool isUrl=true)
        {
            // The overlay stays visible until a navigation finishes with a result other than
            // Cancel.
            ShowLoaderOverlay = true;
            if (isUrl)            
            {
                if (string.IsNullOrEmpty(source))
                {
                    source = "about:blank";
                }
                UrlWebViewSource uSource = new UrlWebViewSource();

                uSource.Url = source;
            
                ControlBrowser.Source = uSource;
            }
            else
            {
                if (string.IsNullOrEmpty(source))
                {
                    source = "";
                }

                HtmlWebViewSource fSource = new HtmlWebViewSource();
                ControlBrowser.Html = source;
                fSource.Html = source;
                ControlBrowser.Source = fSource;
            }
        }

        private void MyBrowser_OnNavigating(object sender, WebNavigatingEventArgs e)
        {
            
            // URLs containing "onrendered" in any case are cancelled and replayed as a cancelled
            // Navigated event, so the overlay and the stored Url are left untouched.
            if (e.Url.ToLowerInvariant().Contains("onrendered"))
            {
                e.Cancel = true;
                
                WebNavigatedEventArgs ne=new WebNavigatedEventArgs(e.NavigationEvent ,e.Source,e.Url, WebNavigationResult.Cancel); 

                MyBrowser_OnNavigated(sender, ne);
            }
            else
            {
                bool isAllowed = false;
                Uri navUri;
                // Relative or unparsable URLs fail TryCreate and stay disallowed.
                if (Uri.TryCreate(e.Url, UriKind.Absolute, out navUri))
                {
                    string host = navUri.Host.ToLowerInvariant();
                    foreach (var u in AllowedUrls)
                    {
                        if (host.Length > 0
                            ? (host == u || host.EndsWith("." + u))
                            : navUri.IsFile && navUri.AbsolutePath.Contains(u))
                        {
                            isAllowed = true;
                        }
                    }
                }
                if (!isAllowed)
                {
                    e.Cancel = true;

                    // Blocked facebook.com links are tried in the Facebook app first, then in the
                    // default opener. Other blocked links are simply cancelled.
                    if (e.Url.Contains("facebook.com"))
                    {
                        if (!NorvoNia.Xam.CoreBase.Native.OpenInAppFacebook(e.Url))
                        {
                            NorvoNia.Xam.CoreBase.Native.OpenUrl(e.Url);
                        }
                    }
                }
            }

            // The transparent loader is hidden after every Navigating event, whether it was
            // allowed or cancelled.
            ShowTransparentLoader(false);
        }

        private void MyBrowser_OnNavigated(object sender, WebNavigatedEventArgs e)
        {
            if (e.Result != WebNavigationResult.Cancel)
            {
                ShowLoaderOverlay = false;
                ControlBrowser.Url = e.Url;
            }
        }

        private void OnClicked(object sender, XamWebView.ClickEventArgs e)
        {
          
        }
    }
}
