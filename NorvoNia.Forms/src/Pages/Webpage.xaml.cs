/*
 * Page that shows a url in MyBrowser, with an optional call button and a browser back button. The
 * constructor fills in a default url, rebuilds the url with one scheme prefix and sets it as the
 * browser source. The Navigating and Navigated events toggle IsLoading, and the back button
 * appears after the third completed navigation.
 */
using System;
using System.Linq;
using System.Windows.Input;
using NorvoNia.Framework;
using static NorvoNia.UI.NavBar;
using NorvoNia.Xam;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Pages
{
	//THIS IS WHAT WE CALL A SHELL PAGE, WHICH ONLY CONTAINS A CLEAN CONTAINER FOR THE USER CONTROLS
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Webpage : PageCustomized
    {
	    int _navigated = 0;
	    


		public void EnableZoom()
	    {
		    MyBrowser.EnableZoom();
		}
	    
	    public void DisableZoom()
	    {
		    MyBrowser.DisableZoom();
	    }
	    
		bool _isLoading = true;

		public bool IsLoading
		{
			get { return _isLoading; }

			private set
			{
				if (_isLoading != value)
				{
					_isLoading = value;
					OnPropertyChanged();
				}
			}
		}


		public string Tel { get; set; } = "";

		public Webpage(string url, string title, string tel)
		{
			InitializeComponent();

			Title = title;


			// The call button appears only when a phone number is given; its icon is mirrored by
			// RotationY 180.
			if (!string.IsNullOrEmpty(tel))
			{
				Tel = tel;
				RightIcon1Symbol.SetIcon(FontIcons.fa_phone, -1);
				RightIcon1Symbol.RotationY = 180;
				ToggleButtonVisibility(ButtonType.Right1, true);
			}
			ToggleButtonVisibility(ButtonType.Right2, false);
			RightIcon2Symbol.SetIcon(FontIcons.arrow_alt_circle_left, -1);

			if (string.IsNullOrEmpty(url))
			{
				url = $"https://vendor.example/link/{"main"}/{"site"}";
			}

			// Counts as secure only when the url starts with https:, in any letter case.
			var secure = url.ToLower().StartsWith("https:");

			var civil = url;
			if (civil.StartsWith("http://"))
				civil = civil.Substring("http://".Length);
			if (civil.StartsWith("http//"))
				civil = civil.Substring("http//".Length);
			if (civil.StartsWith("https://"))
				civil = civil.Substring("https://".Length);

			if (secure)
			{
				civil = "https://" + civil;
			}
			else
			{
				civil = "http://" + civil;
			}

			var uri = new Uri(civil);


			try
			{
				MyBrowser.Source = uri;
			}
			catch (Exception e)
			{
			}
		}

		public ICommand TelCommand
		{
			// The command is created on first read and reused afterward.
			get { return telCommand ?? (telCommand = new Command(TelClicked)); }
		}

		void TelClicked()
		{
			Core.Dial(Tel);
		}

		private ICommand telCommand;
		private ICommand backCommand;


		
		private void MyBrowser_OnNavigating(object sender, WebNavigatingEventArgs e)
		{
			IsLoading = true;
		}
		
		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);

			var x = IsLoading;
		}

		private void MyBrowser_OnNavigated(object sender, WebNavigatedEventArgs e)
		{

			IsLoading = false;
			_navigated++;

			// The back button is shown from the third Navigated event on.
			if (_navigated > 2)
			{
				ToggleButtonVisibility(ButtonType.Right2, true);
			}
		}

		public ICommand BackCommand
		{
			get { return backCommand ?? (backCommand = new Command(BrowserGoBack)); }
		}

		void BrowserGoBack()
		{
			try
			{
				if(MyBrowser.CanGoBack)
					MyBrowser.GoBack();
			}
			catch
			{
			}
		}

		
		protected override void OnAppearing()
		{
			base.OnAppearing();
		}

		public override async void OnRightIcon1Clicked()
		{
			TelClicked();
		}

		public override   async void OnRightIcon2Clicked()
		{
			BrowserGoBack();
		}
		
		public override double OnKeyboardResized(double size)
		{
			// A bottom margin equal to the keyboard height keeps the content above the keyboard.
			GetContainer().Margin = new Thickness(0,0,0,size);
			return  base.OnKeyboardResized(size);
		}

		public override void ReleaseOnClosing()
		{
			base.ReleaseOnClosing();
		}
	}
}
