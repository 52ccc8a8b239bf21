/*
 * Reserves vertical space at the top of a page by setting the height of boxControl. The height
 * covers the status bar, plus the navigation bar while NavBarVisible is true. It is computed in
 * the constructor and again whenever NavBarVisible changes.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.UI
{
	[XamlCompilation(XamlCompilationOptions.Compile)]

	public partial class NavBarPadding : ContentView
	{
		const string nameNavBarVisible = "NavBarVisible";

		public NavBarPadding()
		{
			
			InitializeComponent();
			Initialize();
		}

		public static readonly BindableProperty NavBarVisibleProperty =
			BindableProperty.Create(nameNavBarVisible, typeof(bool), typeof(NavBarPadding), true, BindingMode.TwoWay);
		public bool NavBarVisible
		{
			get => (bool)GetValue(NavBarVisibleProperty);
			set => SetValue(NavBarVisibleProperty, value);
		}

		void Initialize()
		{
			double height = Core.NavBarHeight;
			// Example: with NavBarVisible false the box is only Core.StatusBarHeightRequest tall,
			// while the default true adds Core.NavBarHeight.
			if (!NavBarVisible)
				height =  0;
			boxControl.HeightRequest = height + Core.StatusBarHeightRequest;
		}

		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			if(propertyName == nameNavBarVisible)
			{
				Initialize();
			}
		}
	}
}
