/*
 * Places three caller-supplied layouts into named slots of the XAML grid: BannerBack goes into the
 * header, BannerOverlay into the first row inside the scroll view, and ScrollContent into the row
 * below it. Setting any of these bindable properties copies the value into its slot, so they can
 * be set in XAML or at runtime in any order.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
    [XamlCompilation( XamlCompilationOptions.Compile )]
    public partial class ScrollWithBanner : Grid
    {
        public ScrollWithBanner ()
        {
            // This must run first because it creates MainScroll and HeaderView, which are null
            // until then; the next line then hands the header to the scroll view.
            InitializeComponent();

            MainScroll.ParallaxView = HeaderView;
        }

        #region setters / getters

        public static readonly BindableProperty BannerBackProperty = BindableProperty.Create(
            "BannerBack",
            typeof(Grid),
            typeof(ScrollWithBanner)
        );

        public Grid BannerBack
        {
            get => (Grid)GetValue( BannerBackProperty );
            set => SetValue( BannerBackProperty, value );
        }

        public static readonly BindableProperty BannerOverlayProperty = BindableProperty.Create(
            "BannerOverlay",
            typeof(Grid),
            typeof(ScrollWithBanner)
        );

        public Grid BannerOverlay
        {
            get => (Grid)GetValue( BannerOverlayProperty );
            set => SetValue( BannerOverlayProperty, value );
        }


        public static readonly BindableProperty ScrollContentProperty = BindableProperty.Create(
            "ScrollContent",
            typeof(StackLayout),
            typeof(ScrollWithBanner)
        );

        public StackLayout ScrollContent
        {
            get => (StackLayout)GetValue( ScrollContentProperty );
            set => SetValue( ScrollContentProperty, value );
        }

        #endregion


        const string nameBannerBack = "BannerBack";
        const string nameBannerOverlay = "BannerOverlay";
        const string nameScrollContent = "ScrollContent";

        /// <summary>
        /// Each case constant must equal the name its property was registered with, because that is
        /// the string passed here. Setting a property to null empties its slot.
        /// </summary>
        protected override void OnPropertyChanged ( string propertyName = null )
        {
            switch ( propertyName )
            {
                case nameBannerBack:
                    this.HeaderView.Content = this.BannerBack;
                    break;
                case nameBannerOverlay:
                    this.ViewBannerOverlay.Content = this.BannerOverlay;
                    break;
                case nameScrollContent:
                    this.ViewScrollContent.Content = this.ScrollContent;
                    break;
            }
            base.OnPropertyChanged( propertyName );
        }
    }

}
