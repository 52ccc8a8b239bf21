/*
 * Wraps a prompt popup in an awaitable call. The popup is pushed with CallbackAfter as its result
 * callback, and ShowAsync polls every 100 ms until that callback sets bFinished. The static
 * overload shows a message with only an OK button. The options must be set before ShowAsync,
 * because they are passed into the popup when it is pushed.
 */
using System;
using System.Threading.Tasks;
using NorvoNia;
using Rg.Plugins.Popup.Animations.Base;
using Rg.Plugins.Popup.Pages;

namespace NorvoNia
{
    public class NiftyPopupDialog
    {
        public static async Task ShowAsync(string message)
        {
            var dial = new NiftyPopupDialog(message, NorvoNia.Forms.Common.ResX.ResStrings.ButtonOk);
            await dial.ShowAsync(showNo: false);
        }

        public NiftyPopupDialog(string question, string yes = null, string no = null)
        {
            sMessage = question;
            sYes = yes;
            sNo = no;
        }

        bool bDisableBackgroundClick { get; set; } = false;
        bool bQuitOnBackPressed { get; set; } = false;

        public void DisableBackgroundClick(bool value = true)
        {
            bDisableBackgroundClick = value;
        }

        public void QuitOnBackPressed(bool value = true)
        {
            bQuitOnBackPressed = value;
        }

        /// <summary>
        /// Stores the result first and then sets bFinished, so the polling loop never reads a stale
        /// bResult.
        /// </summary>
        void CallbackAfter(bool ret)
        {
            bResult    = ret;
            bFinished = true;
        }

        public string sYes { get; set; } = null;
        public string sNo { get; set; } = null;
        public string sMessage { get; set; } = null;
        public bool bResult { get; set; } = false;
        public bool bFinished { get; set; } = false;

        public async Task<bool> ShowAsync(bool showNo = true)
        {
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new NiftyPopupDialogPrompt(CallbackAfter, sMessage, sYes, sNo, showNo, bDisableBackgroundClick, bQuitOnBackPressed), true);

            // The loop keeps ShowAsync pending until the popup reports a result. If no result is
            // ever reported, it never returns.
            while (!bFinished)
            {
                await Task.Delay(100);
            }

            return bResult;
        }
    }
}
