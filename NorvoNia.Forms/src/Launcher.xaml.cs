/*
 * Startup popup page that, each time it appears, runs the app core's bootstrap until it succeeds
 * and then fades itself out. Bootstrap loops: it shows the progress bar, awaits
 * Core.Current.Bootstrap, and on a false result or an exception hides the bar and shows a blocking
 * retry dialog before trying again. After success it sends BootstrapOver, fades the loading area
 * and then the page, and sends CloseAllPopups. The bs flag stops overlapping calls from running
 * two loops.
 */
using FFImageLoading;
using FFImageLoading.Transformations;
using Rg.Plugins.Popup.Services;
using System;
using System.Threading.Tasks;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Xam;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Launcher : Rg.Plugins.Popup.Pages.PopupPage
    {
        public Launcher()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            HasSystemPadding = false;
            _ = SystemPadding;

            // On platforms other than iOS the logo gets an embedded brand image, while iOS keeps
            // whatever source the page already has.
            if (!CoreBase.IsIOS)
                imgLogo.Source = "resource://NorvoNia.Forms.Images.Brand.back.jpg";

            BindingContext = Core.Current;
        }

        /// <summary>
        /// Set while a bootstrap loop runs and cleared at its end, so the page can bootstrap again
        /// if it appears later.
        /// </summary>
        bool bs = false;

        /// <summary>
        /// Back on this page closes the whole app instead of dismissing the popup, and returning
        /// true marks the press as handled.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            CoreBase.Native.CloseApp();
            return true;
        }

        async Task Bootstrap()
        {
            if (bs)
                return;

            bs = true;

            while (true)
            {
                try
                {
                    // Reset the progress bar and logo offset for each attempt, posted to the main
                    // thread because these are UI properties.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        barProgress.IsVisible = true;
                        imgLogo.TranslationY = 0;
                    });
                }
                catch (Exception ex)
                {
                }

                bool error = false;

                try
                {
                    bool ok = await Core.Current.Bootstrap();
                    error = !ok;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    await Core.Current.Alert(ex + ex.Message);
                    error = true;
                }

                if (error)
                {
                    if (!CoreBase.IsIOS)
                    {
                        barProgress.IsVisible = false;

                        var dlg = new NiftyPopupDialog(ResStrings.ErrorConnection, ResStrings.btnTryAgain, null);
                        dlg.DisableBackgroundClick(true);
                        dlg.QuitOnBackPressed(true);
                        await dlg.ShowAsync(false);
                    }
                    else
                    {
                        barProgress.IsVisible = false;

                        var dlg = new NiftyPopupDialog(ResStrings.ErrorConnection, ResStrings.btnTryAgain, ResStrings.PageTitleSettings);
                        dlg.DisableBackgroundClick(true);
                        dlg.QuitOnBackPressed(true);
                        var retry = await dlg.ShowAsync(true);
                        // On iOS the dialog has a second button, and a false result is taken as
                        // that settings choice: the app opens settings and waits 1.5 s before the
                        // next attempt.
                        if (!retry)
                        {
                            CoreBase.Native.OpenSettings();
                            await Task.Delay(1500);
                        }
                    }
                }
                else
                    break;
            }

            MessagingCenter.Send(Messager.Notify, "BootstrapOver", "");

            await Task.Delay(100);
            await LoadingContainer.FadeTo(0, 1500, Easing.Linear);

            // Android waits one more second than other platforms before the page fade starts.
            if (CoreBase.IsAndroid)
            {
                await Task.Delay(1000);
                await this.FadeTo(0, 2000, Easing.Linear);
            } else await this.FadeTo(0, 2000, Easing.Linear);

            MessagingCenter.Send(Messager.Notify, "CloseAllPopups", "");

            bs = false;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            await Bootstrap();
        }
    }
}
