/*
 * Shows a web address in an embedded browser page, with an optional dial button and a browser back
 * button in the nav bar. The constructor sets the title, shows the dial icon only when a number is
 * given, picks a default address when none is given, forces an http or https prefix and loads it.
 * The navigation events switch IsLoading and count finished loads, which later reveals the back
 * button. Both nav-bar buttons and the bindable commands call the same TelClicked and GoBack
 * methods.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorvoNia.Xam;

namespace NorvoNia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Webpage : NorvoNia.Pages.PageEnhancedNav
    {
        public string Tel { get; set; } = "";

        public Webpage(string url, string title, string tel)
        {
            InitializeComponent();

            Title = title;
            // The phone icon and its button appear only for a non-empty number; RotationY of 180
            // mirrors the icon horizontally.
            if (!string.IsNullOrEmpty(tel))
            {
                Tel = tel;
                RightIcon1Symbol.SetIcon(NorvoNia.Xam.FontIcons.fa_phone, -1);
                RightIcon1Symbol.RotationY = 180;
                ToggleButtonVisibility(UI.NavBar.ButtonType.Right1, true);
            }

            // The back button stays hidden until MyBrowser_OnNavigated has counted more than two
            // loads.
            ToggleButtonVisibility(UI.NavBar.ButtonType.Right2, false);
            RightIcon2Symbol.SetIcon(NorvoNia.Xam.FontIcons.arrow_alt_circle_left, -1);

            if (string.IsNullOrEmpty(url))
                url = "https://site.example/link/main/site";

            bool isHttps = url.ToLower().StartsWith("https");

            string urlNormal = url;
            if (urlNormal.StartsWith("http://"))
                urlNormal = urlNormal.Substring("http://".Length);
            if (urlNormal.StartsWith("http//"))
                urlNormal = urlNormal.Substring("http//".Length);
            if (urlNormal.StartsWith("https://"))
                urlNormal = urlNormal.Substring("https://".Length);
            if (isHttps)
                urlNormal = "https://" + urlNormal;
            else
                urlNormal = "http://" + urlNormal;

            Uri source = new Uri(urlNormal);
            try
            {
                MyBrowser.Source = source;
            }
            catch (Exception e) { }
        }

        private ICommand telCommand;

        public ICommand TelCommand =>
            telCommand ?? (telCommand = new Command(TelClicked));

        private void TelClicked()
        {
            Core.Dial(Tel);
        }

        private bool _isLoading = true;

        /// <summary>
        /// Change is raised only when the value actually differs, so repeated events don't
        /// re-notify bindings.
        /// </summary>
        public bool IsLoading
        {
            get => _isLoading;
            private set
            {
                if (_isLoading != value)
                {
                    _isLoading = value;
                    OnPropertyChanged();
                }
            }
        }

        private void MyBrowser_OnNavigating(object sender, WebNavigatingEventArgs e)
        {
            this.IsLoading = true;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
        }

        /// <summary>
        /// Counts completed navigations for this page's lifetime; it is never reset.
        /// </summary>
        private int _navigated = 0;

        private void MyBrowser_OnNavigated(object sender, WebNavigatedEventArgs e)
        {
            this.IsLoading = false;
            _navigated++;
            // The back button shows on the third finished load, when the counter reaches 3, and
            // stays visible after that.
            if (_navigated>2)
                ToggleButtonVisibility(UI.NavBar.ButtonType.Right2, true);
        }

        private ICommand backCommand;

        public ICommand BackCommand =>
            backCommand ?? (backCommand = new Command(GoBack));

        private void GoBack()
        {
            try
            {
                // GoBack is called only when the browser has history to return to.
                if (MyBrowser.CanGoBack)
                    MyBrowser.GoBack();
            }
            catch
            {

            }
        }

        public override async void OnRightIcon1Clicked()
        {
            TelClicked();
        }

        public override async void OnRightIcon2Clicked()
        {
            GoBack();
        }

    }
}
