/*
 * Shows a popup list built from either key/value pairs or plain strings, with at most one
 * preselection rule per constructor, and binds the items to DataStack. Tapping an item passes its
 * position in MenuList to DismissDialog. A down event on the grid, or an empty list, starts a
 * one-shot 250 ms timer that calls DismissDialog(-1) unless an item tap clears the pending flag
 * first. The tap handler and the timer share the _tapped and grid flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoNia.Touch;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Rg.Plugins.Popup.Pages;

namespace NorvoNia.Xam
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SelectionListView : PopupDialogBase
	{
		public List<SelectionListItem> MenuList = new List<SelectionListItem>();
		bool _tapped = false;

		public SelectionListView(Action<string> callback, string title, List<KeyValuePair<string, string>> list, string cancel, bool disableBackgroundclick = false, bool quitOnBackPressed = false, string selectedKey = null)
		{
			InitializeComponent();

			DisableBackgroundClick = disableBackgroundclick;
			QuitOnBackPressed = quitOnBackPressed;
			Message = title;
			CallbackListKey = callback;

			if (Device.RuntimePlatform == Device.Android)
			{
				cTitle.TranslationY = 1;
			}

			// Wrap list into menu items and pass events from them
			// ----------------------------------------------------------------
			int index = 0;
			foreach (var item in list)
			{
				var menuItem = new SelectionListItem()
				{
					Title = item.Value,
				};

				// Every pair whose key equals selectedKey is marked, so duplicate keys give
				// several selected rows; a null selectedKey matches pairs whose key is null.
				if (item.Key == selectedKey)
					menuItem.Selected = true;

				index++;
				this.MenuList.Add(menuItem);
			}


			BindingContext = this;

			// Empty list detection
			if (list == null || !list.Any())
				Grid_OnDown(null, null);

			this.DataStack.ItemsSource = this.MenuList;

		}

		public SelectionListView(Action<int> callback, string title, List<string> list, string cancel, bool disableBackgroundclick = false, bool quitOnBackPressed = false, int selected = -1)
		{
			InitializeComponent();

			DisableBackgroundClick = disableBackgroundclick;
			QuitOnBackPressed = quitOnBackPressed;
			Message = title;
			CallbackList = callback;

			if (Device.RuntimePlatform == Device.Android)
			{
				cTitle.TranslationY = 1;
			}

			// Wrap list into menu items and pass events from them
			// ----------------------------------------------------------------
			int index = 0;
			foreach (var item in list)
			{
				var menuItem = new SelectionListItem()
				{
					Title = item,
				};

				// The default of -1 matches no index, so nothing is preselected.
				if (index == selected)
					menuItem.Selected = true;

				index++;
				this.MenuList.Add(menuItem);
			}


			BindingContext = this;

			// Empty list detection
			if (list == null || !list.Any())
				Grid_OnDown(null, null);

			this.DataStack.ItemsSource = this.MenuList;

		}

		async void OnTapped_Item(object sender, TapEventArgs e)
		{
			// Ignores further taps while an earlier tap is still awaiting DismissDialog.
			if (_tapped)
				return;
			_tapped = true;
			// Clearing this flag makes a pending grid timer skip its dismissal and reset tracking
			// instead.
			_gridOnDownFired = false;
			var item = (SelectionListItem)e.Sender.TappedCommandParameter;
			if (item == null)
				return;

			// The result is the item's position, so tapping the third item passes 2.
			int result = MenuList.IndexOf(item);

			await DismissDialog(result);

			_tapped = false;

		}

		private bool _gridOnDownLock;
		private bool _gridOnDownFired;
		private bool _gridOnDownTracked;
		void Grid_OnDown(object sender, DownUpEventArgs e)
		{
			if (_gridOnDownLock)
			{
				return;
			}
			_gridOnDownLock = true;
			_gridOnDownFired = true;

			// Only one timer runs at a time; later down events just set the fired flag again.
			if (!_gridOnDownTracked)
			{
				_gridOnDownTracked = true;

				Device.StartTimer(TimeSpan.FromMilliseconds(250), () =>
				{
					if (_gridOnDownFired)
					{
						try
						{
							// -1 lies outside the range of item positions that taps pass.
							DismissDialog(-1);
						}
						catch (Exception)
						{
						}
					}
					else
					{
						_gridOnDownTracked = false;
						return false;
					}

					// Returning false stops the timer after this single run.
					return false;
				});

			}

			_gridOnDownLock = false;

		}

	}
}
