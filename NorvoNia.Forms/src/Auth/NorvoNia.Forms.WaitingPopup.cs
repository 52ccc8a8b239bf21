/*
 * Shows a modal "please wait" popup with a message, and only Dismiss can remove it. The
 * constructor turns off the popup animation and enlarges the spinner outside Android, and neither
 * a background tap nor the back button closes it.
 */
using NorvoNia.Xam;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Auth
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WaitingPopup : PopupPage
    {
        public string Message { get; set; }

        public WaitingPopup(string message)
        {
            InitializeComponent();
            Animation = null;

            Message = message;

            ControlMessage.Text = Message;
            if (Device.RuntimePlatform != Device.Android)
            {
                Spinner.Scale = 1.75;
            }
        }

        protected override bool OnBackgroundClicked()
        {

            return false;
        }

        /// <summary>
        /// Pops whatever popup is on top of the stack, with animation, and swallows any exception
        /// so callers can dismiss without guarding.
        /// </summary>
        public async Task Dismiss()
        {
            try
            {
                await PopupNavigation.Instance.PopAsync(true);
            }
            catch (Exception)
            {

            }
        }

        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}
