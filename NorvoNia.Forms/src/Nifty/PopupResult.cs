/*
 * Shows a yes/no popup and lets the caller await the answer as a bool. ShowAsync pushes a
 * PopupResultView carrying the stored texts, the option flags and CallbackAfter. It then polls
 * every 100 ms until the view calls back, so the options must be set before ShowAsync to take
 * effect.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

namespace NorvoNia.Nifty {
    public class PopupResult {
        #region constructor

        public PopupResult(string question, string yes = null, string no = null) {
            sMessage = question;
            sYes = yes;
            sNo = no;
        }

        #endregion

        #region optional params

        private bool bDisableBackgroundClick { get; set; }

        private bool bQuitOnBackPressed { get; set; }

        public void DisableBackgroundClick(bool value = true) {
            bDisableBackgroundClick = value;
        }

        public void QuitOnBackPressed(bool value = true) {
            bQuitOnBackPressed = value;
        }

        #endregion

        #region internal callback function for async

        /// <summary>
        /// bResult is written before bFinished, so the polling loop never sees completion without
        /// an answer.
        /// </summary>
        private void CallbackAfter(bool ret) {
            bResult = ret;
            bFinished = true;
        }

        #endregion

        #region properties

        public string sYes { get; set; }

        public string sNo { get; set; }

        public string sMessage { get; set; }

        public bool bResult { get; set; }

        public bool bFinished { get; set; }

        #endregion

        #region show methods

        public async Task<bool> ShowAsync(bool showNo = true) {
            // Resetting lets one instance be shown again; otherwise a second call would return the
            // previous answer at once.
            bFinished = false;
            await PopupNavigation.Instance.PushAsync(new PopupResultView(CallbackAfter, sMessage, sYes, sNo, showNo, bDisableBackgroundClick, bQuitOnBackPressed));

            // If the view never invokes the callback, this loop and the returned task never
            // finish.
            while (bFinished == false) {
                await Task.Delay(100);
            }

            return bResult;
        }

        #endregion
    }
}
