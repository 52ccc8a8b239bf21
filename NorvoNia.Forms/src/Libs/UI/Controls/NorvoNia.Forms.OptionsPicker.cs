/*
 * Shows a popup list of selectable options and reports the choice through bound commands. Callers
 * fill ItemsSource (directly or with SetSource), set Multiselect and the min/max limits, then call
 * Show. A tap goes through CommandInternalItemTapped: in single-select mode it selects the tapped
 * item alone and submits after SubmitDelayMs, while in multi-select mode it toggles the item when
 * CanSelect allows and refreshes Display. Submit and the custom action first run TryCloseDialog,
 * which refuses to close while NeedSelectMore is true, and only after the popup is popped run
 * CommandOnSubmit or CommandCustomAction.
 */
using NorvoNia.Framework.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Rg.Plugins.Popup.Services;
using NorvoNia.Xam;
using NorvoNia.Forms.Models;

namespace NorvoNia.Libs.UI.Controls
{
	public class OptionsPicker : PopupDialogBase, IDisposable
	{
		protected bool disposed;
        private bool _gridOnDownLock;
        private bool _gridOnDownTracked;
        private bool _gridOnDownFired;
        private bool _tapped;
		private string _Display;
		private const string nameItemsSource = "ItemsSource";
		private const string nameMultiselect = "Multiselect";
		private const string nameCommandOnSubmit = "CommandOnSubmit";
		private const string nameCommandCustomAction = "CommandCustomAction";
		private const string nameCustomActionTitle = "CustomActionTitle";
		private int _MultiselectMin;
		private int _MultiselectMax;
		public int SubmitDelayMs = 500;

		public OptionsPicker()
		{

		}

		/// <summary>
		/// Pushes without switching threads and without awaiting, so it must already run on the
		/// main thread; Show takes care of that.
		/// </summary>
		public void ShowUnsafe()
		{
			PopupNavigation.Instance.PushAsync(this, false);
		}

		public void Show()
		{
			if (MainThread.IsMainThread)
			{
				ShowUnsafe();
				return;
			}

			MainThread.BeginInvokeOnMainThread(ShowUnsafe);
		}

		public void Close()
		{
		    CommandInternalClose.Execute(null);
		}

		/// <summary>
		/// Closes without the minimum-selection check, and returning false leaves the actual pop to
		/// that command.
		/// </summary>
		protected override bool OnBackgroundClicked()
		{
            CommandInternalClose.Execute(null);
			return false;
		}

		public void Dispose()
		{
			// Repeated calls do nothing; only Content is disposed, and only if it implements
			// IDisposable.
			if (disposed)
				return;
			disposed = true;
			var d = Content as IDisposable;
			if (d != null)
			{
				d.Dispose();
			}
		}

		/// <summary>
		/// Each of these command properties builds a new Command on every read.
		/// </summary>
		public ICommand CommandBackgroundTapped => new Command(async context =>
		{
	    });

		public ICommand CommandInternalClose => new Command(async context =>
		{
            await TryCloseDialog(false);
		});

		public IEnumerable<ISelectableOption> SelectedMany
		{
			get
			{
				// Expects ItemsSource to be set, since LINQ throws on a null source.
				return ItemsSource.Where(x => x.Selected).ToList();
			}
		}

		public ISelectableOption SelectedOne
		{
			get
			{
				return ItemsSource.FirstOrDefault(x => x.Selected);
			}
		}

	    public OptionItem SelectedOption
	    {
	        // Null when nothing is selected or the selected item is not an OptionItem.
	        get { return SelectedOne as OptionItem; }
	    }

		public string SelectedButton
		{
			get
			{
				if (SelectedOne == null)
					return string.Empty;
				return SelectedOne.Title;
			}
		}

        public void SetSource(IEnumerable<string> buttons)
        {
            // Ids are zero-based positions as strings, so ["A", null, "C"] gives Ids "0", "1", "2"
            // and titles "A", "", "C", all unselected.
            var asset = new List<OptionItem>();
            int asid = -1;
            foreach (var i in buttons)
            {
                asid++;
                var newitem = new OptionItem
                {
                    Id = asid.ToString(),
                    Title = i ?? "",
                    Selected = false
                };
                asset.Add(newitem);
            }
            ItemsSource = asset;
        }

		protected async Task<bool> TryCloseDialog(bool validate = true)
		{
			try
			{
                // Both operands are evaluated; with validate true and too few items selected the
                // popup stays open and false is returned.
                if (NeedSelectMore & validate)
                {
                    _gridOnDownLock = false;
                    _gridOnDownTracked = false;
                    return false;
                }
				try
				{
                    await PopupNavigation.Instance.PopAsync();
                    return true;
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex);
					return false;
				}
            }
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				return false;
			}
		}

		public ICommand CommandInternalSubmit => new Command(async context =>
		{
			// The bound command runs only after the popup was actually popped. Multi-select passes
			// the whole ItemsSource, so receivers filter on Selected, while single-select passes
			// SelectedOption, which may be null.
			if (await TryCloseDialog())
			{
				if (Multiselect)
				{
					CommandOnSubmit?.Execute(ItemsSource);
				}
				else
				{
				    CommandOnSubmit?.Execute(SelectedOption);
				}
			}
		});

		public ICommand CommandInternalCustomAction => new Command(async context =>
		{
			if (await TryCloseDialog())
			{
				if (Multiselect)
				{
					CommandCustomAction?.Execute(ItemsSource);
				}
				else
				{
					CommandCustomAction?.Execute(SelectedOption);
				}
			}
		});

		public ICommand CommandInternalItemTapped => new Command(async context =>
        {
            #region tapped fix

		    // Ignores further taps until the timer below clears the flag 500 ms later.
		    if (_tapped) return;

            _tapped = true;
            _gridOnDownFired = false;

            #endregion

            var selectableItem = context as ISelectableOption;
			if (selectableItem == null)
				throw new Exception("OptionsPicker: Need to pass items as parameter to tapped command");
			try
			{
				var v = selectableItem.Selected;
				if (Multiselect == false)
				{
				    // Tapping the item that is already selected just submits it again.
				    if (v)
				    {
				        await Task.Delay(SubmitDelayMs);
				        CommandInternalSubmit.Execute(null);
				        return;
				    }
					foreach (var i in ItemsSource)
					{
						// Compares by reference, so the tapped object must be one of the items in
						// ItemsSource.
						if (i == selectableItem)
						{
							i.Selected = true;
						}
						else
						{
							i.Selected = false;
						}
					}
					await Task.Delay(SubmitDelayMs);
					CommandInternalSubmit.Execute(null);
					return;
				}
				else
				{
					// In multi-select mode nothing submits here; the user confirms through
					// CommandInternalSubmit.
					if (CanSelect(v))
						selectableItem.Selected = !selectableItem.Selected;
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				throw;
			}
            UpdateDisplay();

            #region tapped fix

            // Returning false makes the timer run once.
            Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
            {
                _tapped = false;
                return false;
            });

            #endregion

        });

		public string Display
		{
			get
			{
				return _Display;
			}
			set
			{
				if (_Display != value)
				{
					_Display = value;
					OnPropertyChanged();
				}
			}
		}

		public IEnumerable<ISelectableOption> ItemsSource
		{
			get { return (IEnumerable<ISelectableOption>)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}

		public bool Multiselect
		{
			get { return (bool)GetValue(MultiselectProperty); }
			set { SetValue(MultiselectProperty, value); }
		}

		public ICommand CommandOnSubmit
		{
			get { return (ICommand)GetValue(CommandOnSubmitProperty); }
			set { SetValue(CommandOnSubmitProperty, value); }
		}

		public ICommand CommandCustomAction
		{
			get { return (ICommand)GetValue(CommandCustomActionProperty); }
			set { SetValue(CommandCustomActionProperty, value); }
		}

		public string CustomActionTitle
		{
			get { return (string)GetValue(CustomActionTitleProperty); }
			set { SetValue(CustomActionTitleProperty, value); }
		}

		public static readonly BindableProperty ItemsSourceProperty =
			BindableProperty.Create(nameItemsSource, typeof(IEnumerable<ISelectableOption>), typeof(OptionsPicker), null,
				BindingMode.OneWay);

		public static readonly BindableProperty MultiselectProperty =
			BindableProperty.Create(nameMultiselect, typeof(bool), typeof(OptionsPicker), true, BindingMode.OneWay);

		public static readonly BindableProperty CommandOnSubmitProperty =
			BindableProperty.Create(nameCommandOnSubmit, typeof(ICommand), typeof(OptionsPicker), null,
				BindingMode.OneTime);

		public static readonly BindableProperty CommandCustomActionProperty =
			BindableProperty.Create(nameCommandCustomAction, typeof(ICommand), typeof(OptionsPicker), null,
				BindingMode.OneTime);

		public static readonly BindableProperty CustomActionTitleProperty =
			BindableProperty.Create(nameCustomActionTitle, typeof(string), typeof(OptionsPicker), string.Empty,
				BindingMode.OneWay);

		/// <summary>
		/// Title is used as a format string: {0} is the selected count, {1} the maximum, {2} the
		/// minimum. With Title "{0} of {1}", 2 selected and max 5, Display becomes "2 of 5".
		/// </summary>
		public void UpdateDisplay()
		{
            if (MultiselectMax < 1)
            {
                Display = Title;
                return;
            }

			if (MultiselectMin < 1)
			{
				Display = string.Format(Title, CountSelected, MultiselectMax);
				return;
			}

			Display = string.Format(Title, CountSelected, MultiselectMax, MultiselectMin);
		}

		/// <summary>
		/// result1 guards the maximum and result2 the lower side; both must hold. Example with min
		/// 0, max 2 and 2 selected: tapping an unselected item leaves result1 false, so it is
		/// refused. Deselecting below the minimum is allowed here while count &lt; max, and
		/// NeedSelectMore then blocks closing instead.
		/// </summary>
		private bool CanSelect(bool oldV)
		{
			var result1 = false;
			var result2 = false;
			if (MultiselectMax < 1)
			{
				result1 = true;
			}

			if (CountSelected < MultiselectMax)
			{
				result1 = true;
			}

			if (CountSelected == MultiselectMax & oldV)
			{
				result1 = true;
			}

			if (MultiselectMin < 1)
			{
				result2 = true;
			}

		    if (CountSelected < MultiselectMax || MultiselectMax < 1)
		    {
		        result2 = true;
		    }

		    if (CountSelected == MultiselectMin && !oldV)
		    {
		        result2 = true;
		    }

		    if (result2 & result1)
				return true;
			return false;
		}

		public int CountSelected
		{
			get
			{
				if (ItemsSource == null)
					return 0;
				return ItemsSource.Count(x => x.Selected == true);
			}
		}

		/// <summary>
		/// With min 2 and 1 selected this is true; a minimum below 1 never requires more.
		/// </summary>
		public bool NeedSelectMore
		{
			get
			{
				if (MultiselectMin < 1)
					return false;
				if (CountSelected < MultiselectMin)
					return true;
				return false;
			}
		}

		public int MultiselectMin
		{
			get { return _MultiselectMin; }
			// Each limit change refreshes Display, since the format arguments depend on it.
			set
			{
				if (_MultiselectMin != value)
				{
					_MultiselectMin = value;
					OnPropertyChanged();
					UpdateDisplay();
				}
			}
		}

		public int MultiselectMax
		{
			get { return _MultiselectMax; }
			set
			{
				if (_MultiselectMax != value)
				{
					_MultiselectMax = value;
					OnPropertyChanged();
					UpdateDisplay();
				}
			}
		}

		/// <summary>
		/// Converts the click from parent-relative units to screen pixels with the display density
		/// and tests it against each child's on-screen rectangle. For example, with density 2, the
		/// parent at (100, 200) and a click at (10, 5), the tested point is (120, 210). An empty
		/// children array returns false.
		/// </summary>
		public bool ClickedChildWindow(Point click, View parent, View[] children)
		{
			float scale = Core.DisplayDensity;
			var parentPosition = DependencyService.Get<INativeTasks>().GetViewPositionOnScreen(parent);

			foreach (var child in children)
			{
				var childPosition = DependencyService.Get<INativeTasks>().GetViewPositionOnScreen(child);
				var abs = new Rectangle(childPosition,
						new Size(child.Width * scale, child.Height * scale));

				var point = new Point(parentPosition.X + click.X * scale, parentPosition.Y + click.Y * scale);
				if (abs.Contains(point))
				{
					return true;
				}
			}
			return false;
		}
	}
}
