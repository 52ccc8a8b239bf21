/*
 * Sizes a status bar strip from Core.StatusBarHeight and stores the chosen height both on the
 * control and in Core.StatusBarHeightRequest. The constructor applies the default height, but not
 * on the "iPhone X" model, where Update picks the height by orientation. A bindable UseGradient
 * flag shows or hides the gradient control.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorvoNia.Xam;

namespace NorvoNia.UI
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StatusBar : Grid
    {
        public StatusBar()
        {
            InitializeComponent();
            Initialize();
        }

		public static readonly BindableProperty UseGradientProperty = BindableProperty.Create(nameof(UseGradient), typeof(bool), typeof(StatusBar),
			  defaultValue: false, defaultBindingMode: BindingMode.TwoWay);

		const string nameUseGradient = nameof(UseGradient);
		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
			// Gradient visibility follows every change of UseGradient, whether it is set directly
			// or through a binding.
			if (propertyName == nameUseGradient)
			{
				ControlGradient.IsVisible = UseGradient;
			}
		}

		public bool UseGradient
		{
			get { return (bool)GetValue(UseGradientProperty); }
			set { SetValue(UseGradientProperty, value); }
		}

		public double Update(NiftyPage.Rotation Orientation)
        {
            double hh = Core.StatusBarHeight;

            // Example: on "iPhone X", portrait gives StatusBarHeight + 12 and landscape gives 0;
            // other models keep StatusBarHeight in either orientation.
            if (Settings.Current.iModel == "iPhone X")
            {
                if (Orientation == NiftyPage.Rotation.Landscape)
                {
                    hh = 0;
                }
                else
                {
                    hh = Core.StatusBarHeight + 12;
                }
            }

            Core.StatusBarHeightRequest = hh;
            HeightRequest = hh;

            return hh;
        }

        void Initialize()
        {
            Core.StatusBarHeightRequest = Core.StatusBarHeight;
            
            if (Settings.Current.iModel != "iPhone X")
            {
                HeightRequest = Core.StatusBarHeightRequest;
            }
        }
    }
}
