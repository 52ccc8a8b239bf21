/*
 * Shows a message during navigation in a popup that taps outside and the back button cannot close,
 * so only Dismiss removes it.
 */
using Rg.Plugins.Popup.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace  NorvoNia.Xam
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigationWaitingPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        public string Message { get; set; }

        public NavigationWaitingPopup(string message)
        {
            InitializeComponent();
            // No open or close animation is played.
            Animation = null;

            Message = message;
        }

        protected override bool OnBackgroundClicked()
        {
            // False keeps the popup open on a background tap.
            return false;
        }

        public async Task Dismiss()
        {
            try
            {
                // Any exception from the pop is swallowed, so callers never see it.
                await PopupNavigation.Instance.SafePop(true);
            }
            catch (Exception)
            {
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // True marks the back press as handled, so the popup stays.
            return true;
        }
    }
}
