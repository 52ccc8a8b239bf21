/*
 * Shows a full-screen picture that starts as the shared built-in default and switches to a large
 * thumbnail URL when CustomImageId is set, while Darken lowers its opacity. The constructor fixes
 * the layout and loading options and assigns the default source. The property-changed override
 * then reacts to the two bindable properties after the base handler has run.
 */
using System.Threading.Tasks;
using System.Timers;
using NorvoNia.Common.Dto;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Xamarin.Forms;

namespace NorvoNia
{
    public class WallpaperImage : CImage
    {
        /// <summary>
        /// Shared by all instances; only the first constructor call assigns it.
        /// </summary>
        static ImageSource imgDefault { get; set; }

        #region setters / getters

        public static readonly BindableProperty CustomImageIdProperty = BindableProperty.Create (
            "CustomImageIdId",
            typeof( string ),
            typeof( WallpaperImage ) );

        public string CustomImageId
        {
            get => (string)GetValue( CustomImageIdProperty );
            set => SetValue( CustomImageIdProperty, value );
        }

        public static readonly BindableProperty DarkenProperty = BindableProperty.Create (
            "Darken",
            typeof( double ),
            typeof( WallpaperImage ),
            defaultValue: 0.0 );

        public double Darken
        {
            get => (double)GetValue( DarkenProperty );
            set => SetValue( DarkenProperty, value );
        }

        #endregion

        #region change props
        
        protected override void OnPropertyChanged ( string propertyName = null )
        {
            base.OnPropertyChanged( propertyName );
            switch ( propertyName )
            {
                case nameDarken:
                    // A Darken of 0 keeps opacity at 1, and 0.3 gives 0.7. The default 0.0 raises
                    // no change, so opacity stays at its initial value until Darken is set.
                    Opacity = 1.0 - this.Darken;
                    break;
                case nameCustomImageId:
                    // The URL is built from the id with the fixed arguments "large" and "main",
                    // and assigning it replaces the default source.
                    string url = BaseMobileDto.GetThumbnailUrl( this.CustomImageId, "large", "main" );
                    this.Source = url;
                    
                    break;
            }
           
            
        }

        #endregion

        #region ctor and events
        
        /// <summary>
        /// This must equal the name registered for CustomImageIdProperty rather than the C#
        /// property name, because the registered name is what OnPropertyChanged receives.
        /// </summary>
        const string nameCustomImageId = "CustomImageIdId";
        const string nameDarken = "Darken";

        public WallpaperImage ()
        {
            if ( imgDefault == null )
                imgDefault = "resource://NorvoNia.Forms.Images.Brand.back.jpg";

            Aspect = Aspect.AspectFill;
            DownsampleToViewSize = false;
            IsOpaque = true;

            FadeAnimationEnabled = false;

            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.FillAndExpand;
            
            this.Error += OnError;
            this.Source = imgDefault;
        }

        async void OnSuccess ( object sender,
                               CachedImageEvents.SuccessEventArgs e ) 
        {
            await Task.Delay( 500 );
            var gray = new GrayscaleTransformation();
            this.Transformations.Add( gray );
            var blur = new BlurredTransformation( 2.2 );
            this.Transformations.Add( blur );
        }

        bool once { get; set; }

        void OnError ( object sender,
                       CachedImageEvents.ErrorEventArgs e )
        {
            if ( once )
                return;
            once = true;
        }

        #endregion
    }
}
