/*
 * Shows a popup list of string keys with on/off states taken from a caller's dictionary, and hands
 * that dictionary to a callback when the popup closes. The constructor turns each dictionary entry
 * into a SelectionListItem in MenuList, which feeds the list view, while taps write changes back
 * into the same dictionary. In single mode a tap picks one key and closes at once. In multi mode
 * taps toggle keys up to the MultiselectMax limit, and the title reports the count. Item taps and
 * background taps both close through DismissDialog, which keeps the popup open while fewer than
 * MultiselectMin keys are on; down and up handlers highlight the touched cell.
 */
using NorvoNia.Touch;
using NorvoNia.Xam;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using NorvoNia;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Point = Xamarin.Forms.Point;
using Rectangle = Xamarin.Forms.Rectangle;
using Size = Xamarin.Forms.Size;

namespace NorvoNia.Xam
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MultiSelectionListView : PopupDialogBase
    {
        string _Title;

        public string Title
        {
            get { return _Title; }
            set
            {
                if (_Title != value)
                {
                    _Title = value;
                    OnPropertyChanged();
                }
            }
        }

        private int _MultiselectMin;
        private int _MultiselectMax;
        /// <summary>
        /// Refers to the caller's own dictionary object, so edits made here are visible to the
        /// caller and are exactly what the callback receives.
        /// </summary>
        public Dictionary<string, bool> ValuesList;
        /// <summary>
        /// Format template for the title: UpdateTitle fills {0} with the selected count, {1} with
        /// the maximum and {2} with the minimum.
        /// </summary>
        public string _title;


        /// <summary>
        /// Chooses how many arguments to format in from the limits: with no maximum the template is
        /// shown as is, otherwise e.g. "{0}/{1}" with 2 selected and a maximum of 5 gives "2/5".
        /// Sets cTitle.Text directly as well as the bound Title.
        /// </summary>
        public void UpdateTitle()
        {
            if (MultiselectMax < 1)
            {
                Title = _title;
            }
            else
            if (MultiselectMin < 1)
            {
                Title = String.Format(_title, CountSelected, MultiselectMax);
            }
            else
            {
                Title = String.Format(_title, CountSelected, MultiselectMax, MultiselectMin);
            }
            cTitle.Text = Title;
        }

        public int CountSelected
        {
            get
            {
                return MenuList.Count(x => x.Selected);
            }
        }

        public bool CanSelect
        {
            get
            {
                // A maximum below 1 means there is no upper limit.
                if (MultiselectMax < 1)
                    return true;

                return CountSelected < MultiselectMax;
            }
        }

        public bool NeedSelectMore
        {
            get
            {
                // A minimum below 1 means there is no lower bound, so closing is never blocked.
                if (MultiselectMin < 1)
                    return false;

                return CountSelected < MultiselectMin;
            }
        }

        public int MultiselectMin
        {
            get { return _MultiselectMin; }
            set
            {
                if (_MultiselectMin != value)
                {
                    _MultiselectMin = value;
                    OnPropertyChanged();
                    // Both limit setters refresh the title, so the shown numbers follow any
                    // change.
                    UpdateTitle();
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
                    UpdateTitle();
                }
            }
        }

        public bool Multiselect { get; set; }

        public NiftyObservableCollection<SelectionListItem> MenuList = new NiftyObservableCollection<SelectionListItem>();
        Color OriginalBackColor = Color.Transparent;

        public MultiSelectionListView(Action<Dictionary<string, bool>> callback, string title, Dictionary<string, bool> list, string cancel, bool disableBackgroundclick = false, bool quitOnBackPressed = false)
        {
            InitializeComponent();
            _title = title;
            CallbackListKeys = callback;
            ValuesList = list;

            DisableBackgroundClick = disableBackgroundclick;
            QuitOnBackPressed = quitOnBackPressed;

            if (Device.RuntimePlatform == Device.Android)
            {
                this.cTitle.TranslationY = 1;
            }

            var i = 0;
            // Item order follows the dictionary's enumeration order, and each item's Selected
            // starts from its entry's value.
            foreach (KeyValuePair<string, bool> keyValuePair in list)
            {
                var item = new SelectionListItem();
                item.Title = keyValuePair.Key;
                item.Selected = keyValuePair.Value;
                i++;
                MenuList.Add(item);
            }

            // Binding to itself lets the XAML read Title and SelectionColor from this instance.
            BindingContext = this;
            UpdateTitle();

            if (list == null || !list.Any())
            {
                Grid_OnDown(null, null);
            }

            cDataStack.ItemsSource = MenuList;
        }

        bool _tapped;

        private async void OnTapped_Item(object sender, TapEventArgs e)
        {
            // Ignores further taps until the timer below clears the flag 500 ms later, or until
            // DismissDialog clears it when closing is refused.
            if (_tapped)
                return;
            _tapped = true;
            _gridOnDownFired = false;
            var item = (SelectionListItem)e.Sender.DownCommandParameter;
            if (item == null)
                return;

            try
            {
                // Item titles are the dictionary keys, so this lookup finds the entry the item was
                // built from.
                var currentVal = ValuesList[item.Title];
                if (!Multiselect)
                {
                    // Tapping the key that is already chosen closes the popup without changing
                    // anything.
                    if (currentVal)
                    {
                        await DismissDialog(ValuesList);
                        return;
                    }

                    //radiolist emulation
                    foreach (var key in ValuesList.Keys.ToList())
                    {
                        ValuesList[key] = false;
                    }

                    ValuesList[item.Title] = true;
                    await DismissDialog(ValuesList);
                    return;
                }
                else
                {
                    // Deselecting is always allowed, but selecting only works under the maximum.
                    // For example, with a maximum of 3 and 3 keys on, tapping a fourth key that is
                    // off does nothing.
                    if (CanSelect || currentVal)
                    {
                        ValuesList[item.Title] = !currentVal;
                        // Keeps the displayed item in step with the dictionary entry toggled
                        // above.
                        item.Selected = !item.Selected;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
            UpdateTitle();
            Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
            {
                _tapped = false;

                return false;
            });
        }

        /// <summary>
        /// Tests whether a click, given in the parent's units, falls inside any child's on-screen
        /// pixel bounds. Both are scaled by the display density.
        /// </summary>
        public bool ClickedChildWindow(Point click, View parent, View[] children)
        {
            var density = Core.DisplayDensity;
            var scrPos = DependencyService
                .Get<INativeTasks>()
                .GetViewPositionOnScreen(parent);

            foreach (var child in children)
            {
                var childPos = DependencyService
                    .Get<INativeTasks>()
                    .GetViewPositionOnScreen(child);
                var childBounds = new Rectangle(childPos, new Size(child.Width * density, child.Height * density));
                // The click is converted to screen pixels. For example, with density 2, the parent
                // at (100,200) and a click at (10,5), the point becomes (120,210).
                var hitArea = new Point(scrPos.X + click.X * density, scrPos.Y + click.Y * density);
                if (childBounds.Contains(hitArea))
                    return true;
            }

            return false;
        }

        bool _gridOnDownLock = false;
        bool _gridOnDownFired = false;
        bool _gridOnDownTracked = false;
        /// <summary>
        /// Closes on a background tap. The lock drops repeated taps while a dismissal is awaited,
        /// and errors are swallowed so the lock is always released.
        /// </summary>
        private async void Grid_OnDown(object sender, TapEventArgs e)
        {
            //grid child on screen might not be gridparent
            if (e == null)
                return;
            if (_gridOnDownLock)
                return;
            _gridOnDownLock = true;
            try
            {
                await DismissDialog(ValuesList);
            }
            catch (Exception)
            {
            }

            _gridOnDownLock = false;
        }

        public Action<Dictionary<string, bool>> CallbackListKeys { get; set; }
        const string nameSelectionColor = "SelectionColor";
        View CurrentSelectionGrid;

        protected async Task DismissDialog(Dictionary<string, bool> ret)
        {
            try
            {
                // With too few selections the popup stays open and the callback is not called. The
                // tap guards are reset so the user can keep choosing.
                if (NeedSelectMore)
                {
                    _gridOnDownLock = false;
                    _gridOnDownTracked = false;
                    _tapped = false;
                    return;
                }
                await PopupNavigation.Instance.SafePop(true);
            }
            catch (Exception exception)
            {
                //sometimes the user tap close button twice (quick)
                //and the same time the app timer has closed
                //so an exception tells when the popup is not on the stack
            }

            // Runs even when the pop threw, so the caller still receives the dictionary.
            CallbackListKeys.Invoke(ret);
        }

        /// <summary>
        /// Bindable highlight color for pressed cells, defaulting to
        /// AppColorsBase.PrimaryHighlight.
        /// </summary>
        public static readonly BindableProperty SelectionColorProperty =
            BindableProperty.Create(
               nameSelectionColor,
                typeof(Color),
                typeof(MultiSelectionListView),
                AppColorsBase.PrimaryHighlight,
                propertyChanged: null
            );


        public Color SelectionColor
        {
            get => (Color)GetValue(SelectionColorProperty);
            set => SetValue(SelectionColorProperty, value);
        }

        private void OnDownCell(object sender, DownUpEventArgs e)
        {
            if (sender == null)
                return;

            var highlite = SelectionColor;

            if (sender is View)
            {
                var gr = (View)sender;
                // Only one cell is highlighted at a time: the previous one returns to
                // OriginalBackColor (transparent) before the new one is painted.
                if (CurrentSelectionGrid != null)
                {
                    CurrentSelectionGrid.BackgroundColor = this.OriginalBackColor;
                }

                CurrentSelectionGrid = gr;
                gr.BackgroundColor = highlite;

                Device.BeginInvokeOnMainThread(() =>
                {

                });
            }
        }

        private void OnUpCell(object sender, DownUpEventArgs e)
        {
            if (sender == null)
                return;

            if (sender is View)
            {
                var gr = (View)sender;
                // Restores the cell remembered by OnDownCell rather than the sender of this event.
                CurrentSelectionGrid.BackgroundColor = this.OriginalBackColor;
            }
        }
    }
}
