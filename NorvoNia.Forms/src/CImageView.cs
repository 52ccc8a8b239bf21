/*
 * Wraps a CImage in a ContentView and forwards its bindable Source string to the inner image.
 * CreateImage detaches the handlers from any previous image, builds a new one and installs it as
 * Content. On the first load error the view rebuilds itself with a fallback image. Later errors
 * are ignored, so a fallback that also fails cannot start a loop.
 */
using Xamarin.Forms;

namespace NorvoNia
{
	public class CImageView : ContentView
	{
		public static readonly BindableProperty SourceProperty = BindableProperty.Create("Source", typeof(string), typeof(CImageView), string.Empty, BindingMode.TwoWay);

		const string nameSource = "Source";

        CImage Image { get; set; }

		public string Source
		{
			get { return (string)GetValue(SourceProperty); }
			set { SetValue(SourceProperty, value); }
		}

        /// <summary>
        /// Returns true on every path, and the shown callers ignore the result.
        /// </summary>
        private bool CreateImage(string source = null)
        {
			if (Image != null)
            {
				Image.Error -= OnError;
				Image.Success -= OnSuccess;
				Image.Source = null;
			}

			Image = new CImage();
			Image.Error += OnError;
			Image.Success += OnSuccess;
			Image.Aspect = Aspect.AspectFill;
			Image.DownsampleToViewSize = false;
			Image.IsOpaque = true;
			Image.HorizontalOptions = LayoutOptions.FillAndExpand;
			Image.VerticalOptions = LayoutOptions.FillAndExpand;
			this.Content = Image;
			Image.Source = source;

			return true;
        }

        void OnSuccess(object sender, FFImageLoading.Forms.CachedImageEvents.SuccessEventArgs e)
        {
        
        }

		bool once
		{
			get;
			set;
		}

		void OnError(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs e)
		{

            if (once)
                return;

            // Set before rebuilding, so an error raised by the fallback image returns early.
            once = true;

            CreateImage("fxc.png");
		}

		public CImageView()
		{
			CreateImage();
		}

		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			if (propertyName == nameSource)
				Image.Source = Source;
		}
	}
}
