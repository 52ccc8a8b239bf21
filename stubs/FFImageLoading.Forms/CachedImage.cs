// Stand-in for FFImageLoading.Forms.CachedImage (package Xamarin.FFImageLoading.Forms, not served here):
// a Xamarin.Forms Image that loads its source through ImageService, decodes it with SkiaSharp and raises
// Success (with the image's size) or Error. Its transformations are drawn by the phone's image loader, not here.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FFImageLoading.Work;
using SkiaSharp;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    /// <summary>
    /// The library's CachedImage derives from View, not from Image as this stub does.
    /// </summary>
    public class CachedImage : Image
    {
        public static readonly BindableProperty TransformationsProperty =
            BindableProperty.Create(nameof(Transformations), typeof(List<ITransformation>), typeof(CachedImage),
                defaultValueCreator: b => new List<ITransformation>());

        /// <summary>
        /// DownsampleToViewSize, FadeAnimationEnabled, BitmapOptimizations and LoadingPriority are
        /// only stored in this stub and change nothing about a load, unlike the library, which
        /// downsamples, fades in and orders loads by them.
        /// </summary>
        public static readonly BindableProperty DownsampleToViewSizeProperty =
            BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);

        public static readonly BindableProperty FadeAnimationEnabledProperty =
            BindableProperty.Create(nameof(FadeAnimationEnabled), typeof(bool), typeof(CachedImage), true);

        public static readonly BindableProperty BitmapOptimizationsProperty =
            BindableProperty.Create(nameof(BitmapOptimizations), typeof(bool), typeof(CachedImage), true);

        public static readonly BindableProperty LoadingPriorityProperty =
            BindableProperty.Create(nameof(LoadingPriority), typeof(LoadingPriority), typeof(CachedImage), LoadingPriority.Normal);

        /// <summary>
        /// Nothing in this stub shows ErrorPlaceholder when a load fails; the library displays it
        /// in the view.
        /// </summary>
        public static readonly BindableProperty ErrorPlaceholderProperty =
            BindableProperty.Create(nameof(ErrorPlaceholder), typeof(ImageSource), typeof(CachedImage), null);

        public static readonly BindableProperty RetryCountProperty =
            BindableProperty.Create(nameof(RetryCount), typeof(int), typeof(CachedImage), 3);

        public static readonly BindableProperty RetryDelayProperty =
            BindableProperty.Create(nameof(RetryDelay), typeof(int), typeof(CachedImage), 250);

        int loads;

        public event EventHandler<CachedImageEvents.SuccessEventArgs> Success;

        public event EventHandler<CachedImageEvents.ErrorEventArgs> Error;

        public List<ITransformation> Transformations
        {
            get => (List<ITransformation>)GetValue(TransformationsProperty);
            set => SetValue(TransformationsProperty, value);
        }

        public bool DownsampleToViewSize
        {
            get => (bool)GetValue(DownsampleToViewSizeProperty);
            set => SetValue(DownsampleToViewSizeProperty, value);
        }

        public bool FadeAnimationEnabled
        {
            get => (bool)GetValue(FadeAnimationEnabledProperty);
            set => SetValue(FadeAnimationEnabledProperty, value);
        }

        public bool BitmapOptimizations
        {
            get => (bool)GetValue(BitmapOptimizationsProperty);
            set => SetValue(BitmapOptimizationsProperty, value);
        }

        /// <summary>Which images load first; any int stands between the named steps.</summary>
        [TypeConverter(typeof(LoadingPriorityConverter))]
        public LoadingPriority LoadingPriority
        {
            get => (LoadingPriority)GetValue(LoadingPriorityProperty);
            set => SetValue(LoadingPriorityProperty, value);
        }

        /// <summary>The image shown instead when loading fails.</summary>
        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource ErrorPlaceholder
        {
            get => (ImageSource)GetValue(ErrorPlaceholderProperty);
            set => SetValue(ErrorPlaceholderProperty, value);
        }

        /// <summary>How often a failed download is tried again.</summary>
        public int RetryCount
        {
            get => (int)GetValue(RetryCountProperty);
            set => SetValue(RetryCountProperty, value);
        }

        /// <summary>Milliseconds between two tries of a download.</summary>
        public int RetryDelay
        {
            get => (int)GetValue(RetryDelayProperty);
            set => SetValue(RetryDelayProperty, value);
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == SourceProperty.PropertyName || propertyName == TransformationsProperty.PropertyName)
                ReloadImage();
        }

        /// <summary>Loads the source again.</summary>
        public void ReloadImage()
        {
            var load = Interlocked.Increment(ref loads);
            var source = Source;
            if (source == null)
                return;
            int retryCount = RetryCount, retryDelay = RetryDelay;
            Task.Run(async () =>
            {
                try
                {
                    var data = await ImageService.Instance.GetAsync(source, retryCount, retryDelay, CancellationToken.None);
                    var information = Decode(data);
                    Raise(load, () => Success?.Invoke(this, new CachedImageEvents.SuccessEventArgs(information)));
                }
                catch (Exception ex)
                {
                    Raise(load, () => Error?.Invoke(this, new CachedImageEvents.ErrorEventArgs(ex)));
                }
            });
        }

        static ImageInformation Decode(byte[] data)
        {
            using (var bitmap = SKBitmap.Decode(data) ?? throw new BadImageFormatException("The data is not an image that can be decoded."))
                return new ImageInformation { OriginalWidth = bitmap.Width, OriginalHeight = bitmap.Height };
        }

        /// <summary>Raises an event of a load on the main thread, unless a later load has begun.</summary>
        void Raise(int load, Action raise)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (load == loads)
                    raise();
            });
        }
    }

    public static class CachedImageEvents
    {
        public class SuccessEventArgs : EventArgs
        {
            public SuccessEventArgs(ImageInformation imageInformation)
            {
                ImageInformation = imageInformation;
            }

            public ImageInformation ImageInformation { get; }
        }

        public class ErrorEventArgs : EventArgs
        {
            public ErrorEventArgs(Exception exception)
            {
                Exception = exception;
            }

            public Exception Exception { get; }
        }
    }
}
