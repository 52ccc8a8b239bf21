/*
 * Draws a progress bar as a Grid in which the cProgress element is stretched to a fraction of the
 * cBack element's width. Setting Progress, directly or through its two-way binding, reaches
 * OnPropertyChanged, which calls SetProgress. SetProgress reads cBack's width at that moment and
 * queues the resize on the main thread. The bar reacts only to Progress changes, so if cBack is
 * resized later, the bar keeps its old width.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Xam
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CProgressBar : Grid
    {
        public static readonly BindableProperty ProgressProperty = BindableProperty.Create(nameProgress, typeof(double), typeof(CProgressBar), 0d, BindingMode.TwoWay);
        private const string nameProgress = "Progress";

        double _ScreenWidth;

        public CProgressBar()
        {
            InitializeComponent();
        }

        private void SetProgress(double progress)
        {
            double width = cBack.Width;
            // Progress is treated as a fraction: with cBack 300 wide and Progress 0.4, the bar
            // gets 120. Nothing clamps the value to 0–1.
            double progressWidth = width * progress;
            Device.BeginInvokeOnMainThread(async () =>
            {
                cProgress.WidthRequest = progressWidth;
                cProgress.ForceLayout();
                await Task.Delay(50);
                return;
            });
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameProgress)
            {
                SetProgress(Progress);
            }
        }

        public double Progress
        {
            get { return (double)GetValue(ProgressProperty); }
            set { SetValue(ProgressProperty, value); }
        }

        public double ScreenWidth
        {
            get { return Width; }
            set
            {
                if (_ScreenWidth != value)
                {
                    _ScreenWidth = value;
                    OnPropertyChanged();
                }
            }
        }
    }
}
