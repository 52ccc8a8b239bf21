/*
 * Splash page that sets platform-specific images and colors, shows the Launcher popup on its first
 * appearance, and ends when a BootstrapOver or TutorialOver message arrives. Ending unsubscribes
 * from both messages and broadcasts LoaderOver.
 */
using System;
using System.Threading.Tasks;
using NorvoNia.Specials;
using NorvoNia.Xam;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;


namespace NorvoNia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Splash
    {
	    public void End()
	    {
		    MessagingCenter.Unsubscribe<Messager, string>(this, "BootstrapOver");
		    MessagingCenter.Unsubscribe<Messager, string>(this, "TutorialOver");			
			MessagingCenter.Send(Messager.Notify, "LoaderOver", "");
	    }

		public Splash()
        {
            InitializeComponent();

            Core.Current.SplashColor = Color.FromHex("#ff99ee");

            // iOS loads the images from a splash folder path; other platforms use bare names and
            // also set the page background to the splash color.
            if (CoreBase.IsIOS)
            {
                imgLogo.Source = "splash/back.jpg";
                imgBrandLogo.Source = "splash/brandlogo.png";

            }
            else
            {
                BackgroundColor = Color.FromHex("#ff99ee");

                imgLogo.Source = "back.jpg";
                imgBrandLogo.Source = "brandlogo.png";

            }



            // Waits 100 ms before ending the splash, while the tutorial handler ends it at once.
            MessagingCenter.Subscribe(this, "BootstrapOver", async (Messager sender, string arg) =>
            {
                //bootstrap over

                await Task.Delay(100);
			    End();
            });

            MessagingCenter.Subscribe(this, "TutorialOver", async (Messager sender, string arg) =>
            {
                //tutorial over

                End();
            });

        }

        bool onceRun { get; set; } = false;

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // OnAppearing can run again when the page reappears, so this flag keeps the Launcher
            // popup from being pushed twice.
            if (onceRun == false)
            {
	            onceRun = true;

                //install launcher
                await PopupNavigation.Instance.PushAsync(new Launcher());
            }
        }
        bool LogoLoaded { get; set; } = false;
        void ImgBrandLogo_OnSuccess(object sender, CachedImageEvents.SuccessEventArgs e)
        {
            LogoLoaded = true;
        }
    }
}
