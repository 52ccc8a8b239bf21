/*
 * Shows one square dot image from the "round" source, sized by DotSize and optionally tinted by
 * ColorTint through an FFImageLoading tint transformation. The constructor builds the image once
 * from the current property values. After that, OnPropertyChanged keeps the same image in step.
 * Size changes only touch the requested width and height, while tint changes replace the image's
 * whole transformation list.
 */
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public class NiftyDotImage : ContentView
    {
        public CachedImage Img { get; set; }
        public NiftyDotImage()
        {
            Img = Build();
            Content = Img;
        }
        private CachedImage Build()
        {
            var image = new CachedImage
            {
                Source = "round",
                HeightRequest = DotSize,
                WidthRequest = DotSize
            };

            var tint = ColorTint;
            // Transparent is treated as "no tint", so the image keeps its own colours; any other
            // colour is applied as a solid fill over the image's shape.
            if (ColorTint != Color.Transparent)
            {
                var trans = new TintTransformation(ColorTint.ToHex()) { EnableSolidColor = true };
                image.Transformations.Add(trans);
            }

            return image;
        }
        const string nameColorTint = "ColorTint";
        const string nameDotSize = "DotSize";
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameDotSize)
            {
                // Width and height are always set together so the dot stays square; the null check
                // skips resizing when no image is set.
                if (Img != null)
                    Img.HeightRequest = Img.WidthRequest = DotSize;
            }
            else if (propertyName == nameColorTint)
            {
                // Clearing first keeps at most one tint on the image, so repeated colour changes
                // don't stack transformations.
                Img.Transformations.Clear();

                var tint = ColorTint;
                if (ColorTint != Color.Transparent)
                {
                    var trans = new TintTransformation(ColorTint.ToHex()) { EnableSolidColor = true };
                    Img.Transformations.Add(trans);
                }
            }
        }
        #region BindableProperties  
        public static readonly BindableProperty ColorTintProperty =
    BindableProperty.Create(nameof(ColorTint), typeof(Color),
                typeof(NiftyDotImage), Color.White,
                propertyChanged: null
                );
        public static readonly BindableProperty DotSizeProperty =
    BindableProperty.Create(nameof(DotSize), typeof(int),
                typeof(NiftyDotImage), 2,
                propertyChanged: null);

        #endregion

        #region Get/Set properties  

        public Color ColorTint
        {
            get { return (Color)GetValue(ColorTintProperty); }
            set { SetValue(ColorTintProperty, value); }
        }

        public int DotSize
        {
            get { return (int)GetValue(DotSizeProperty); }
            set { SetValue(DotSizeProperty, value); }
        }
        #endregion

    }
}
