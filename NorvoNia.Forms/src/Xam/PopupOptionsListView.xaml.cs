/*
 * Popup that shows MenuList as CellOptionsList rows and reports a result through CallbackList: a
 * row's index, or -1 on dismissal. A tap on the outer grid starts a 250 ms timer. A tap on the
 * card clears _gridOnDownFired before the timer expires, so only taps outside the card close the
 * popup. A null or empty list triggers that same path from the constructor, so the popup closes
 * with -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoNia.Touch;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Xam
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupOptionsListView : PopupDialogBase
    {
        public List<OptionsListItem> MenuList;
        private bool _tapped = false;
        private bool _gridOnDownLock = false;
        private bool _gridOnDownFired = false;
        private bool _gridOnDownTracked = false;

        public bool CloseOnChildTapped = false;
        public PopupOptionsListView(Action<int> callback, String title, List<OptionsListItem> list, String cancel, bool disableBackgroundclick = false, bool quitOnBackPressed = false)
        {
            InitializeComponent();
            MenuList = list;
            DisableBackgroundClick = disableBackgroundclick;
            QuitOnBackPressed = quitOnBackPressed;
            Message = title;
            CallbackList = callback;

            BindingContext = this;

            if (list == null || !list.Any())
            {
                Grid_OnDown(null,null);
            }

            DataStack.ItemsSource = MenuList;
        }
       

        protected override bool OnBackgroundClicked()
        {
            // Always true, so the DisableBackgroundClick check in the base override does not apply
            // to this page.
            return true;
        }
        private async void OnTapped_Item(object sender, TapEventArgs e)
        {
            if (_tapped)
                return;
            // _tapped blocks a second tap while the dismiss is awaited.
            _tapped = true;
            _gridOnDownFired = false;
            var item = (OptionsListItem)e.Sender.TappedCommandParameter;
            if (item is null)
                return;
            // IndexOf returns -1 when the item is not in MenuList, and the caller cannot tell that
            // apart from a dismissal.
            int index = MenuList.IndexOf(item);
            await DismissDialog(index);
            _tapped = false;
        }

        private void Grid_OnDown(object sender, TapEventArgs xamTapEventArgs)
        {
            if (_gridOnDownLock)
                return;

            _gridOnDownLock = true;
            _gridOnDownFired = true;

            if (!_gridOnDownTracked)
            {
                _gridOnDownTracked = true;
                // Only one timer runs at a time, because _gridOnDownTracked stays set until a
                // timer finds the flag cleared. Returning false makes the timer fire once.
                Device.StartTimer(TimeSpan.FromMilliseconds(250), () =>
                {
                    if (_gridOnDownFired)
                    {
                        try
                        {
                            DismissDialog(-1);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    else
                    {
                        _gridOnDownTracked = false;
                    }

                    return false;
                });
            }

            _gridOnDownLock = false;
        }

        private async void OnChildTapped(object sender, EventArgs e)
        {
            if (CloseOnChildTapped)
                await DismissDialog(-1);
        }

        private void CardInterface_OnDown(object sender, XamTapEventArgs xamTapEventArgs)
        {
            _gridOnDownFired = false;
        }
    }
}
