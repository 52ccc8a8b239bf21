// Stand-in for the Android WebView renderer (Forms' WebViewRenderer and its web view client): no page is fetched
// or drawn on this machine. When the view's source is set to a URL, and when the user follows a link in the page
// (FollowLink), the view gets Navigating as on the phone; unless the app cancels it, the page counts as loaded and
// the view gets Navigated. An HTML source loads under the asset base URL, which the phone's renderer reports to
// neither event.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace NorvoNia.Headless
{
    public class HostWebView : IWebViewDelegate
    {
        static readonly ConditionalWeakTable<WebView, HostWebView> attached = new ConditionalWeakTable<WebView, HostWebView>();

        readonly WebView view;

        /// <summary>The URLs that loaded, in order.</summary>
        public List<string> Loaded { get; } = new List<string>();

        HostWebView(WebView view)
        {
            this.view = view;
            view.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == WebView.SourceProperty.PropertyName)
                    view.Source?.Load(this);
            };
            view.Source?.Load(this);
        }

        /// <summary>Gives the view its renderer, once, as the platform does when the view comes on screen.</summary>
        public static HostWebView Attach(WebView view) => attached.GetValue(view, v => new HostWebView(v));

        public void LoadUrl(string url) => Navigate(url);

        public void LoadHtml(string html, string baseUrl)
        {
        }

        /// <summary>The user follows a link in the page; true when the app let it load.</summary>
        public bool FollowLink(string url) => Navigate(url);

        bool Navigate(string url)
        {
            var source = new UrlWebViewSource { Url = url };
            var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url);
            ((IWebViewController)view).SendNavigating(navigating);
            if (navigating.Cancel)
                return false;
            Loaded.Add(url);
            ((IWebViewController)view).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, WebNavigationResult.Success));
            return true;
        }
    }
}
