// Stand-in for what Xamarin.Forms' Android platform and page renderers do to the pages: the application's main
// page and its modal pages are shown on the headless screen, every element in them is enabled for the platform
// (so it measures through HostPlatformServices) and laid out to the screen size, and the pages that come into
// view (the menu and detail of a master-detail page, the top of a navigation stack, the current tab, the top
// modal page) get Appearing, those that leave it get Disappearing. A new main page takes the whole window, as
// the activity's new platform does on the phone: the modal pages of the old one go with it, the popups (a layer of
// their own on the phone) stay. A web view gets its renderer (HostWebView) when it comes on screen, a camera
// view its renderer (HostCamera). A page appears once the work already posted to the main thread is done.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace NorvoNia.Headless
{
    public class HostPlatform : INavigation
    {
        readonly Application application;
        readonly List<Page> modalStack = new List<Page>();
        readonly HashSet<Page> watched = new HashSet<Page>();
        List<Page> shown = new List<Page>();
        Page root;
        bool refreshing, again;

        public HostPlatform(Application application)
        {
            this.application = application;
            application.NavigationProxy.Inner = this;
            application.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                {
                    foreach (var page in modalStack.Where(p => !(p is Rg.Plugins.Popup.Pages.PopupPage)).ToList())
                    {
                        modalStack.Remove(page);
                        page.DescendantAdded -= OnDescendantAdded;
                        page.DescendantRemoved -= OnDescendantRemoved;
                    }
                    Refresh();
                }
            };
            Refresh();
        }

        public Size ScreenSize => Device.Info.ScaledScreenSize;

        /// <summary>The pages now in view, outermost first.</summary>
        public IReadOnlyList<Page> Shown => shown;

        /// <summary>The innermost page in view (the top modal page, else the page the user sees in the main page).</summary>
        public Page CurrentPage => shown.LastOrDefault();

        public void Refresh()
        {
            if (refreshing)
            {
                again = true;
                return;
            }
            refreshing = true;
            try
            {
                do
                {
                    again = false;
                    Update();
                }
                while (again);
            }
            finally
            {
                refreshing = false;
            }
        }

        void Update()
        {
            if (application.MainPage != root)
            {
                if (root != null)
                {
                    root.DescendantAdded -= OnDescendantAdded;
                    root.DescendantRemoved -= OnDescendantRemoved;
                }
                root = application.MainPage;
                if (root != null)
                {
                    root.DescendantAdded += OnDescendantAdded;
                    root.DescendantRemoved += OnDescendantRemoved;
                }
            }

            var now = new List<Page>();
            var top = modalStack.LastOrDefault() ?? root;
            if (top != null)
                Collect(top, now);

            var gone = shown.Where(p => !now.Contains(p)).Reverse().ToList();
            var come = now.Where(p => !shown.Contains(p)).ToList();
            shown = now;

            foreach (var page in now.Where(watched.Add))
                page.PropertyChanged += OnPagePropertyChanged;

            foreach (var page in come)
            {
                Enable(page);
                page.Layout(new Rectangle(Point.Zero, ScreenSize));
            }
            // As on Android, where a page appears once its renderer is attached to the window: after the work
            // already posted to the main thread (such as content that a page inserts as it is made).
            Device.BeginInvokeOnMainThread(() =>
            {
                foreach (var page in gone)
                    page.SendDisappearing();
                foreach (var page in come)
                    page.SendAppearing();
            });
        }

        static void Collect(Page page, List<Page> into)
        {
            into.Add(page);
            switch (page)
            {
                case MasterDetailPage masterDetail:
                    if (masterDetail.Master != null) Collect(masterDetail.Master, into);
                    if (masterDetail.Detail != null) Collect(masterDetail.Detail, into);
                    break;
                case FlyoutPage flyout:
                    if (flyout.Flyout != null) Collect(flyout.Flyout, into);
                    if (flyout.Detail != null) Collect(flyout.Detail, into);
                    break;
                case NavigationPage navigation:
                    if (navigation.CurrentPage != null) Collect(navigation.CurrentPage, into);
                    break;
                case IPageContainer<Page> container:
                    if (container.CurrentPage != null) Collect(container.CurrentPage, into);
                    break;
            }
        }

        void OnPagePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CurrentPage":
                case "Detail":
                case "Master":
                case "Flyout":
                    Refresh();
                    break;
            }
        }

        void OnDescendantAdded(object sender, ElementEventArgs e)
        {
            Enable(e.Element);
            if (e.Element is Page)
                Refresh();
        }

        void OnDescendantRemoved(object sender, ElementEventArgs e)
        {
            if (e.Element is Page)
                Refresh();
        }

        static void Enable(Element element)
        {
            if (element is VisualElement visual)
                visual.IsPlatformEnabled = true;
            if (element is WebView webView)
                HostWebView.Attach(webView);
            if (element is NorvoNia.Forms.Content.Camera.Controls.CameraPreview camera)
                HostCamera.Attach(camera);
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                Enable(child);
        }

        // The application's modal pages

        public IReadOnlyList<Page> ModalStack => modalStack;

        public IReadOnlyList<Page> NavigationStack => new List<Page>();

        public Task PushModalAsync(Page page) => PushModalAsync(page, true);

        public Task PushModalAsync(Page page, bool animated)
        {
            modalStack.Add(page);
            page.DescendantAdded += OnDescendantAdded;
            page.DescendantRemoved += OnDescendantRemoved;
            Refresh();
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated)
        {
            var page = modalStack.LastOrDefault();
            if (page == null)
                return Task.FromResult<Page>(null);
            modalStack.Remove(page);
            page.DescendantAdded -= OnDescendantAdded;
            page.DescendantRemoved -= OnDescendantRemoved;
            Refresh();
            return Task.FromResult(page);
        }

        public void InsertPageBefore(Page page, Page before) => throw new InvalidOperationException("The application has no navigation stack; use a NavigationPage");

        public Task<Page> PopAsync() => PopAsync(true);

        public Task<Page> PopAsync(bool animated) => throw new InvalidOperationException("The application has no navigation stack; use a NavigationPage");

        public Task PopToRootAsync() => PopToRootAsync(true);

        public Task PopToRootAsync(bool animated) => throw new InvalidOperationException("The application has no navigation stack; use a NavigationPage");

        public Task PushAsync(Page page) => PushAsync(page, true);

        public Task PushAsync(Page page, bool animated) => throw new InvalidOperationException("PushAsync is not supported globally, please use a NavigationPage.");

        public void RemovePage(Page page) => throw new InvalidOperationException("The application has no navigation stack; use a NavigationPage");
    }
}
