/*
 * Shows a titled list of strings in a popup and returns the index that the popup reports back.
 * SelectionList holds the title, the cancel text, the items and two behaviour flags. It hands
 * them, with its CallbackAfter method, to a SelectionListView pushed onto the popup stack, then
 * polls until that callback has stored a result. SelectionListItem is a separate bindable entry
 * whose setters raise change notifications.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorvoNia.Models;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;


namespace NorvoNia.Xam
{
    public class SelectionList
    {
        public int iResult { get; set; } = -1;

        /// <summary>
        /// The selected argument becomes the starting iResult, which ShowAsync passes to the view;
        /// its default is -1.
        /// </summary>
        public SelectionList(string title, List<string> list, string cancel = "Cancel", int selected = -1)
        {
            sMessage = title;
            sNo = cancel;

            Items = list;
            iResult = selected;

        }

        protected List<string> Items { get; set; }

        bool bDisableBackgroundClick { get; set; }

        bool bQuitOnBackPressed { get; set; }

        public void DisableBackgroundClick(bool value = true)
        {
            bDisableBackgroundClick = value;
        }

        public void QuitOnBackPressed(bool value = true)
        {
            bQuitOnBackPressed = value;
        }

        public bool Multiselect { get; set; }
        public int MultiselectMin { get; set; }
        public int MultiselectMax { get; set; }

        /// <summary>
        /// Stores the index supplied through the callback and sets bFinished, which ShowAsync's
        /// wait loop depends on to end.
        /// </summary>
        void CallbackAfter(int ret)
        {
            iResult = ret;

            bFinished = true;
        }


        public string sNo { get; set; }
        public string sMessage { get; set; }

        public bool bFinished { get; set; }

        public async Task<int> ShowAsync(bool showNo = true)
        {
            bFinished = false;
            await PopupNavigation.Instance.PushAsync(new SelectionListView(CallbackAfter, sMessage, Items, sNo, bDisableBackgroundClick, bQuitOnBackPressed, iResult));

            // Checks every 100 ms instead of awaiting a signal, so the returned task completes
            // only once bFinished is true.
            while (bFinished == false)
            {
                await Task.Delay(100);
            }

            return iResult;
        }
    }

    public class SelectionListItem : ObservableObject
    {
        private string _Title;
        public string Title
        {
            get => _Title;
            set
            {
                // Assigning an equal value raises no PropertyChanged, so bindings refresh only on
                // real changes.
                if (_Title != value)
                {
                    _Title = value;
                    OnPropertyChanged(nameof(Title));
                }
            }
        }

        private string _IconSource;
        public string IconSource
        {
            get => _IconSource;
            set
            {
                if (_IconSource != value)
                {
                    _IconSource = value;
                    OnPropertyChanged(nameof(IconSource));
                }
            }
        }

        private bool _Selected;
        public bool Selected
        {
            get => _Selected;
            set
            {
                if (_Selected != value)
                {
                    _Selected = value;
                    OnPropertyChanged(nameof(Selected));
                }
            }
        }
    }
}
