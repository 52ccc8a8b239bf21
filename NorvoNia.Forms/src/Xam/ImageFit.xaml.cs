/*
 * Shows one image inside a grid row and sizes that row to fit the loaded picture. The constructor
 * puts a SmartImage on iOS, or an FFImageLoading CachedImage elsewhere, as the first child of
 * ImageContainer, fully transparent at first. The rest of the class reaches that child only
 * through MyImage, often via dynamic so that both types work. Setting ImageSource forwards the
 * source to the child. Its success callback records the original pixel size and sets ImageLoaded,
 * then ResizeThumbnail picks the aspect and the rowThumbnail height from ImageStyle and fades the
 * image in. Size changes of the control run ResizeThumbnail again, and both success and error
 * raise OnImageLoaded on the main thread.
 */
using System;
using NorvoNia.Touch;
using FFImageLoading.Cache;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Xam
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImageFit : NorvoNia.Touch.Grid
    {
        /// <summary>
        /// Changes are copied to the image child in OnPropertyChanged; a null value is not
        /// forwarded, so the previous picture stays shown.
        /// </summary>
        public static readonly BindableProperty ImageSourceProperty =
            BindableProperty.Create(
                nameof(ImageSource),
                typeof(ImageSource),
                typeof(ImageFit),
                null,
                BindingMode.TwoWay,
                null,
                null,
                null,
                null,
                null);

        /// <summary>
        /// Read only inside ResizeThumbnail, so a change takes effect at the next successful load
        /// or size change, not immediately.
        /// </summary>
        public static readonly BindableProperty ImageStyleProperty =
            BindableProperty.Create(
                nameof(ImageStyle),
                typeof(ImageFitStyle),
                typeof(ImageFit),
                ImageFitStyle.FillFitWidth,
                BindingMode.TwoWay,
                null,
                null,
                null,
                null,
                null);

        public static readonly BindableProperty CacheDurationProperty =
            BindableProperty.Create(
                nameof(CacheDuration),
                typeof(TimeSpan?),
                typeof(ImageFit),
                null,
                BindingMode.TwoWay,
                null,
                null,
                null,
                null,
                null);

        /// <summary>
        /// Duration of the fade-in in milliseconds; it is read at resize time and cast to uint for
        /// FadeTo.
        /// </summary>
        public static readonly BindableProperty FadeTimeMsProperty =
            BindableProperty.Create(
                nameof(FadeTimeMs),
                typeof(int),
                typeof(ImageFit),
                500,
                BindingMode.TwoWay,
                null,
                null,
                null,
                null,
                null);

        private const string nameImageSource = nameof(ImageSource);
        private const string nameImageStyle = nameof(ImageStyle);
        private const string nameCacheDuration = nameof(CacheDuration);
        private const string nameFadeTimeMs = nameof(FadeTimeMs);

        private bool _blinked = false;
        /// <summary>
        /// Guard against re-entry into ResizeThumbnail; every exit path of that method must clear
        /// it, or no later resize would run.
        /// </summary>
        private bool busyResizing;

        public ImageFit()
        {
            InitializeComponent();
            // The resize handler is wired before the image exists; ResizeThumbnail returns early
            // until an image has loaded and the container has a width.
            SizeChanged += OnParentSizeChangeding;

            if (CoreBase.IsIOS)
            {
                // Opacity 0 keeps the image hidden until ResizeThumbnail has set its row and faded
                // it in, so an image that fails to load stays invisible.
                var ImageView = new SmartImage
                {
                    Opacity = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Aspect = Aspect.AspectFit,
                };
                ImageView.Error += IosOnError;
                ImageView.Success += IosOnSuccess;
                ImageContainer.Children.Add(ImageView, 0, 0);
            }
            else
            {
                // FFImageLoading's own fade is turned off because ResizeThumbnail fades the image
                // in itself using FadeTimeMs.
                var ImageView = new FFImageLoading.Forms.CachedImage
                {
                    Opacity = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Aspect = Aspect.AspectFit,
                    DownsampleToViewSize = false,
                    FadeAnimationEnabled = false
                };
                ImageView.Error += MyOnError;
                ImageView.Success += MyOnSuccess;
                ImageContainer.Children.Add(ImageView, 0, 0);
            }
        }


        /// <summary>
        /// Posted to the main thread because it changes layout and opacity; ImageLoaded must be set
        /// before ResizeThumbnail, which returns early while it is false.
        /// </summary>
        private void MyOnSuccess(object sender, FFImageLoading.Forms.CachedImageEvents.SuccessEventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                ImageLoaded = true;
                ImageHeight = e.ImageInformation.OriginalHeight;
                ImageWidth = e.ImageInformation.OriginalWidth;
                ResizeThumbnail();
                OnImageLoaded?.Invoke(sender, null);
            });
        }

        

        /// <summary>
        /// Errors only raise OnImageLoaded: ImageLoaded and the stored size keep their earlier
        /// values, and no fade-in starts.
        /// </summary>
        private void MyOnError(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                OnImageLoaded?.Invoke(sender, null);
            });
        }

        private void IosOnError(object sender, EventArgs eventArgs)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                OnImageLoaded?.Invoke(sender, null);
            });
        }
        /// <summary>
        /// Same sequence as MyOnSuccess, but the original size is read from the SmartImage that
        /// raised the event.
        /// </summary>
        private void IosOnSuccess(object sender, EventArgs eventArgs)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                ImageLoaded = true;
                var s = (SmartImage)sender;
                ImageHeight = s.OriginalHeight;
                ImageWidth = s.OriginalWidth;
                ResizeThumbnail();
              OnImageLoaded?.Invoke(sender, null);
            });
        }

        /// <summary>
        /// Returns null until the constructor has added the child; typed object so callers handle
        /// SmartImage and CachedImage alike through dynamic or pattern checks.
        /// </summary>
        protected object MyImage
        {
            get
            {
                if (ImageContainer?.Children?.Count > 0)
                    return ImageContainer.Children[0];
                return null;
            }
        }

        /// <summary>
        /// Applies a circle crop only to a CachedImage; on iOS, where the child is a SmartImage,
        /// the call does nothing. Clearing first keeps repeated calls from stacking crops.
        /// </summary>
        public void MaskAvatar()
        {
            if (MyImage is FFImageLoading.Forms.CachedImage c)
            {
                c.Transformations.Clear();
                c.Transformations.Add(new FFImageLoading.Transformations.CircleTransformation());
            }
        }

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource ImageSource
        {
            get => (ImageSource)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }

        public ImageFitStyle ImageStyle
        {
            get => (ImageFitStyle)GetValue(ImageStyleProperty);
            set => SetValue(ImageStyleProperty, value);
        }
        public TimeSpan? CacheDuration
        {
            get => (TimeSpan?)GetValue(CacheDurationProperty);
            set => SetValue(CacheDurationProperty, value);
        }
        public int FadeTimeMs
        {
            get => (int)GetValue(FadeTimeMsProperty);
            set => SetValue(FadeTimeMsProperty, value);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // dynamic lets the same Source assignment work on either image type.
            dynamic a = MyImage;

            if (propertyName == nameImageSource)
            {
                if (ImageSource != null)
                {
                    // The catch also absorbs a failed assignment when MyImage is still null
                    // because the child has not been created yet.
                    try
                    {
                        a.Source = ImageSource;
                    }
                    catch
                    {
                        //bug while rendering source is missing
                    }
                }
            }
        }

        protected int ImageWidth { get; set; } = 0;

        protected int ImageHeight { get; set; } = 0;

        public event EventHandler OnImageLoaded;


        public bool ImageLoaded { get; protected set; } = false;


        /// <summary>
        /// Picks Aspect and the rowThumbnail height from the original pixel size, the container
        /// width and ImageStyle, then fades the image in. It changes nothing until a source is set,
        /// the load has succeeded, and both the container width and the image size are at least 1.
        /// </summary>
        void ResizeThumbnail()
        {
            if (busyResizing) return;

            dynamic myImage = MyImage;
            if (myImage == null) return;
            busyResizing = true;
            try
            {
                if (ImageSource == null || rowThumbnail == null || !ImageLoaded)
                {
                    // A return inside the try skips the reset at the end of the method, so the
                    // flag is cleared by hand on each early exit.
                    busyResizing = false;
                    return;
                }

                var myWidth = ImageContainer.Width;

                if (myWidth < 1d || ImageWidth <1|| ImageHeight < 1)
                {
                    busyResizing = false;
                    return;
                }

                var srcWidth = ImageWidth;
                var srcHeight = ImageHeight;
                // Worked example: an 800×400 image in a 300-wide container gives ratio 0.5,
                // calculatedH 200, calculatedW 400 and retH 150. calculatedW equals the original
                // height up to rounding, since it is width × height / width.
                var ratio = (double) srcHeight / srcWidth;

                var calculatedH = ImageHeight * ratio;
                var calculatedW = ImageWidth * ratio;

                // Row height that shows the container's full width at the image's proportions,
                // capped at the control's own Height.
                var retH = ratio * myWidth;


                if (retH > Height)
                    retH = Height;

                if (ImageHeight > 0)
                {
                    if (ImageStyle == ImageFitStyle.FillFitWidth)
                    {
                        // In the example, 400 exceeds a control Width of 300, so the row becomes
                        // Auto; with a Width of 500 it would be set to retH, 150. Both branches
                        // use AspectFill.
                        if (calculatedW > Width)
                        {
                            //width makes issue
                            myImage.Aspect = Aspect.AspectFill;
                            rowThumbnail.Height = GridLength.Auto;
                        }
                        else
                        {
                            myImage.Aspect = Aspect.AspectFill;
                            rowThumbnail.Height = retH;
                        }
                    }
                    else if (ImageStyle == ImageFitStyle.FitFitHeight)
                    {
                        // Every branch here sets the row to the control's full Height. Only the
                        // aspect differs: AspectFit is used just when calculatedH exceeds Height
                        // but calculatedW fits within Width.
                        if (calculatedH > Height)
                        {
                            if (calculatedW > Width)
                            {
                                myImage.Aspect = Aspect.AspectFill;
                            }
                            else
                            {
                                myImage.Aspect = Aspect.AspectFit;
                            }

                            rowThumbnail.Height = Height;
                        }
                        else
                        {
                            myImage.Aspect = Aspect.AspectFill;
                            rowThumbnail.Height = Height;
                        }
                    }
                    else
                    {
                        myImage.Aspect = Aspect.AspectFill;
                        rowThumbnail.Height = Height;
                    }


                    // Runs while the image is not fully opaque, so resizes after the fade has
                    // finished do not restart it. FadeTo is not awaited; if starting it throws,
                    // the image is shown at once.
                    if (myImage.Opacity < 1)
                    {
                        try
                        {
                            ViewExtensions.FadeTo((VisualElement)myImage, 1.0, (uint)FadeTimeMs, Easing.Linear);
                        }
                        catch (Exception)
                        {
                            myImage.Opacity = 1.0;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Reached after the normal path or any swallowed exception, releasing the guard.
            busyResizing = false;
        }


        /// <summary>
        /// Subscribed to this control's own SizeChanged; it queues the resize on the main thread
        /// instead of running it inside the event.
        /// </summary>
        void OnParentSizeChangeding(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                ResizeThumbnail();
            });
        }
    }
}
