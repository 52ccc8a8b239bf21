/*
 * Base popup page that carries a bindable message and three result callbacks, and decides what
 * background and back-button presses do. Subclasses call DismissDialog with a bool or an int. It
 * pops the top popup with animation and then hands the value to Callback or CallbackList. A
 * failing pop is caught and ignored, so the callback still runs afterwards.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;


namespace NorvoNia.Xam
{
    public class PopupDialogBase : PopupPage
    {
        private string _message = "";
        public string Message
        {
            get => _message;
            set
            {
                if (_message != value)
                {
                    _message = value;
                    OnPropertyChanged("Message");
                }
            }
        }
        public Action<bool> Callback { get; set; }
        public Action<int> CallbackList { get; set; }
        public Action<string> CallbackListKey { get; set; }
        protected override bool OnBackgroundClicked()
        {
            // The && short-circuits, so the base result is consulted only when
            // DisableBackgroundClick is true; otherwise false is returned.
            return DisableBackgroundClick && base.OnBackgroundClicked();
        }

        public bool DisableBackgroundClick { get; set; }

        public bool QuitOnBackPressed { get; set; }

        protected override bool OnBackButtonPressed()
        {
            // Asks the platform service to close the app before the normal back handling runs.
            if (QuitOnBackPressed)
            {
                DependencyService.Get<INativeTasks>().CloseApp();
            }

            return base.OnBackButtonPressed();
        }
        protected async Task DismissDialog(bool ret)
        {
            try
            {
                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.SafePop(true); //animated flag set to true
            }
            catch (Exception ex)
            {
            }
            Callback(ret);
        }
        protected async Task DismissDialog(int ret)
        {
            try
            {
                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.SafePop(true); //animated flag set to true
            }
            catch (Exception ex)
            {
            }
            CallbackList(ret);
        }
    }
}
