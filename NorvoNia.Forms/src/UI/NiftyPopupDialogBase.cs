/*
 * A base class for popup dialogs that report the user's choice. A subclass calls DismissDialog
 * with a bool or an int, which removes the top popup from PopupNavigation and then invokes
 * Callback or CallbackList. Message is a text that raises change notification for bindings.
 * Background taps and the back button are controlled by flags.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using NorvoNia.Xam;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

namespace NorvoNia.UI
{
    public class NiftyPopupDialogBase : PopupPage
    {
        public NiftyPopupDialogBase()
        {
        }

        /// <summary>
        /// Stored in _title, and PropertyChanged is raised only when the value actually changes.
        /// </summary>
        public string Message
        {
            get => _title;
            set
            {
                if (_title == value)
                    return;
                _title = value;
                OnPropertyChanged();
            }
        }

        public Action<bool> Callback { get; set; }
        public Action<int> CallbackList { get; set; }
        public Action<string> CallbackListKey { get; set; }

        protected override bool OnBackgroundClicked()
        {
            // Base background-tap handling runs only when DisableBackgroundClick is true;
            // otherwise the tap returns false.
            if (DisableBackgroundClick)
                return base.OnBackgroundClicked();
            return false;
        }

        public bool DisableBackgroundClick { get; set; }

        public bool QuitOnBackPressed { get; set; }

        protected override bool OnBackButtonPressed()
        {
            // When QuitOnBackPressed is set, the app is closed before the base back handling runs.
            if (QuitOnBackPressed)
                CoreBase.Native.CloseApp();
            return base.OnBackButtonPressed();
        }


        protected async Task DismissDialog(bool ret)
        {
            try
            {
                await PopupNavigation.Instance.PopAsync(true);
            }
            catch (Exception e)
            {
            }

            // Runs after the pop whether or not the pop threw. Callback is invoked without a null
            // check, so it must be set before this overload is used; the int overload needs
            // CallbackList in the same way.
            Callback.Invoke(ret);
        }

        protected async Task DismissDialog(int ret)
        {
            try
            {
                await PopupNavigation.Instance.PopAsync(true);
            }
            catch (Exception e)
            {
            }

            CallbackList.Invoke(ret);
        }

        #region Fields

        private string _title = "";

        #endregion
    }
}
