/*
 * Applies a parallax effect to a chosen view, recomputed on every Scrolled event. While scrolling
 * down, the view moves up at 40% of the scroll distance. On iOS, a pull past the top grows the
 * view instead. Windows and WinPhone are skipped.
 */
using Xamarin.Forms;

namespace NorvoNia
{
    public class ParallaxScrollView : ScrollView
    {
        public ParallaxScrollView()
        {
            this.Scrolled += (sender, e) =>
            {
                Parallax();
            };
        }

        public static readonly BindableProperty ParallaxViewProperty =
            BindableProperty.Create("ParallaxView",  
                typeof(View), 
                typeof(ParallaxScrollView), 
                null);

        public View ParallaxView
        {
            set { SetValue(ParallaxViewProperty, value); }
            get { return (View)GetValue(ParallaxViewProperty); }
        }

        /// <summary>
        /// Cached the first time ParallaxView reports a positive height, then used as the base for
        /// iOS scaling.
        /// </summary>
        double height = 0;
        public void Parallax()
        {
            if (this.ParallaxView == null)
                return;
            if (Device.OS == TargetPlatform.Windows)
                return;
            if (Device.OS == TargetPlatform.WinPhone)
                return;

            if(height <= 0)
                height = ParallaxView.Height;

            // Truncates toward zero. For example, ScrollY 100 gives -40, but ScrollY 2 gives 0 and
            // falls through to the branches below.
            int resp = -(int)((float)ScrollY / 2.5f);

            if (resp < 0)
            {
                ParallaxView.Scale = 1;
                ParallaxView.TranslationY = resp;

                return;
            }

            // For example, with a base height of 200 and ScrollY -50, the scale is 250/200 = 1.25
            // and TranslationY is 25.
            if (Device.OS == TargetPlatform.iOS)
            {
                double Height = height + (ScrollY * -1);
                ParallaxView.Scale = Height / height;
                ParallaxView.TranslationY = ScrollY / -2;
            }
            else
            {
                ParallaxView.Scale = 1;
                ParallaxView.TranslationY = 0;
            }
        }
    }
}
