/*
 * Extends the FFImageLoading cached image with a fallback source for load errors and a free-form
 * Tag string. The constructor sets an error placeholder and a retry policy. The error handler
 * swaps the source at most once: to SourceOnError if it is set, otherwise to a built-in fallback
 * image, and in that case it marks HadError.
 */
using System;

using Xamarin.Forms;

namespace NorvoNia
{

	public class CImage : FFImageLoading.Forms.CachedImage
	{
		public static readonly BindableProperty SourceOnErrorProperty = BindableProperty.Create("SourceOnError", typeof(string), typeof(CImage), string.Empty, BindingMode.TwoWay);
		const string nameSourceOnError = "SourceOnError";

		public string Tag { get; set; }

		public string SourceOnError
		{
			get { return (string)GetValue(SourceOnErrorProperty); }
			set { SetValue(SourceOnErrorProperty, value); }
		}

        bool HadError { get; set; }

		public CImage()
		{
			ErrorPlaceholder = "placeholder.jpg";
			// Ten retries, two seconds apart, before a load is reported as failed.
			RetryCount = 10;
			RetryDelay = 2000;
		}

        void OnSuccess(object sender, FFImageLoading.Forms.CachedImageEvents.SuccessEventArgs e)
        {
			if  (HadError && Source.ToString().Contains("fxc.png"))
			{
                CImage image = new CImage();
				image.Tag = "Testing shit";
				image.Source = "resource://NorvoNia.Forms.Images.Brand.wallpaper_low.jpg";
			}
				


		}

		bool once
		{
			get;
			set;
		}

		async void OnError(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs e)
		{
			// This guard stops a failing fallback from causing another swap.
			if (once)
				return;

			once = true;

			Source = null;
			if (string.IsNullOrEmpty(SourceOnError))
			{
				Source = "fxc.png";

                HadError = true;
			}
			else
				Source = SourceOnError;
			
		}
	}
}
