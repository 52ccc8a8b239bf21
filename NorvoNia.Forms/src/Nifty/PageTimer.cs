/*
 * Shows a PopupTimer with a question, a number of seconds and optional yes and no captions, and
 * lets the caller await the answer. ShowAsync hands the popup CallbackAfter, which stores the
 * result and sets bFinished. ShowAsync checks bFinished every 100 ms and then returns bResult. The
 * two option setters take effect only if called before ShowAsync, since their values go into the
 * popup when it is built.
 */
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;

namespace NorvoNia.Nifty {
    public class PageTimer {
        #region private members

        protected int Seconds;

        #endregion

        #region constructor

        public PageTimer(string question, int seconds, string yes = null, string no = null) {
            Seconds = seconds;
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
            // Reset so that a second call on the same instance waits for its own answer.
            bFinished = false;
            await PopupNavigation.Instance.PushAsync(new PopupTimer(CallbackAfter, sMessage, Seconds, sYes, sNo, showNo, bDisableBackgroundClick, bQuitOnBackPressed));

            while (bFinished == false) {
                await Task.Delay(100);
            }

            return bResult;
        }

        #endregion
    }
}
