/*
 * Overlay navigation bar with left icons. Image sources set on its bindable properties are copied
 * into the XAML-named image views by the OnPropertyChanged override whenever they change.
 * Touch-down events from the icons are re-raised as this control's own events, with the bar as
 * sender. Update sets the frame's corner radius and the bar's outer margin from the device model
 * and the orientation it is given.
 */
using System;
using NorvoNia.Tenant;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace NorvoNia.UI
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OverlayNavBarIconed : NorvoNia.Touch.StackLayout
	{

		public static readonly BindableProperty LeftIcon2SourceProperty = BindableProperty.Create("LeftIcon2Source", typeof(ImageSource), typeof(NavBar), null);

		public static readonly BindableProperty LeftIcon1SourceProperty = BindableProperty.Create("LeftIcon1Source", typeof(ImageSource), typeof(NavBar), null);

		public static readonly BindableProperty LeftIcon1SymbolProperty = BindableProperty.Create("LeftIcon1Symbol", typeof(Xam.FontIconLabel), typeof(NavBar), null);




		private double _ScreenWidth;
		private bool _IsPopupSearchVisible;

		public OverlayNavBarIconed()
        {
			InitializeComponent();
			Initialize();
		}




		public void Update(NiftyPage.Rotation Orientation) {
			// The corner radius is set on every call, so it is 6 for every device and orientation.
			float corner = 6;

			cBackgroundFrame.CornerRadius = corner;

			// Each side gets a quarter-unit extra; for example, iPhone X portrait gives left 3.25,
			// top 20 + 12 + 0.5 = 32.5, and right and bottom 0.25.
			float line = 0.25f;
			//ios margin
			if (Settings.Current.iModel == "iPhone X") {
				if (Orientation == NiftyPage.Rotation.Landscape) {
					this.Margin = new Thickness(3f+line, 0 + line, line, line);
				} else {
					double HN = 12;
					this.Margin = new Thickness(3f+line, 20 + HN + line * 2, line, line);
				}
			}
			else //android
				this.Margin = new Thickness(5f+line, Core.StatusBarHeight + 5, line, line);
		}

		private void Initialize() {
			
			
		}



		

		public Xam.FontIconLabel MainIcon
		{
			get { return LeftIcon1Symbol; }
			protected set { }
		}

		public double ScreenWidth
		{
			get
			{
				// The getter reads the laid-out Width, not the stored field, so a set value only
				// raises a change notification.
				return this.Width;
			}
			set
			{
				if (_ScreenWidth != value)
				{
					_ScreenWidth = value;
					OnPropertyChanged();
				}
			}
		}

		public bool IsPopupSearchVisible
		{
			get
			{
				return _IsPopupSearchVisible;
			}

			set
			{
				if (_IsPopupSearchVisible != value)
				{
					_IsPopupSearchVisible = value;
					OnPropertyChanged();
				}
			}
		}

        /// <summary>
        /// Pushes the new bindable value into the matching XAML image after the base notification.
        /// Other property names pass through unchanged.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            switch (propertyName)
            {
                case nameLeftIcon1Source:
					IconSort.Source = LeftIcon1Source;
					break;
				case nameLeftIcon2Source:
					LeftIcon2.Source = LeftIcon2Source;
					break;
			}
        }
		
		private const double popupSearchOffset = 55;

		/// <summary>
		/// These constants must equal the names given to BindableProperty.Create, or the switch
		/// cases never match.
		/// </summary>
		private const string nameLeftIcon2Source = "LeftIcon2Source";
		public ImageSource LeftIcon2Source
		{
			get { return (ImageSource)GetValue(LeftIcon2SourceProperty); }
			set { SetValue(LeftIcon2SourceProperty, value); }
		}

		private const string nameLeftIcon1Source = "LeftIcon1Source";
		public ImageSource LeftIcon1Source
		{
			get { return (ImageSource)GetValue(LeftIcon1SourceProperty); }
			set { SetValue(LeftIcon1SourceProperty, value); }
		}

		private const string nameLeftIcon1Symbol = "LeftIcon1Symbol";
		public Xam.FontIconLabel LeftIcon1Symbol
		{
			// Returns the label named in XAML directly rather than the bindable property's value,
			// and has no setter.
			get { return LeftIcon1txt; }
		}

		public uint PopupOptionsTimeIn = 300;
		public uint PopupOptionsTimeOut = 300;
		public uint PopupShadowTime = 100;

		public event EventHandler OnDoubleTapped;



		public event EventHandler OnDownLeftIcon1;
		/// <summary>
		/// Re-raises the touch arguments with the bar as sender; nothing is raised when no handler
		/// is attached.
		/// </summary>
		private void OnDown_LeftIcon1(object sender, NorvoNia.Touch.DownUpEventArgs e)
		{

			if (OnDownLeftIcon1 != null)
				OnDownLeftIcon1(this, e);
		}

		public event EventHandler OnDownLeftIcon2;
		private void OnDown_LeftIcon2(object sender, NorvoNia.Touch.DownUpEventArgs e)
		{
			if (OnDownLeftIcon2 != null)
				OnDownLeftIcon2(this, e);
		}

	}
}
