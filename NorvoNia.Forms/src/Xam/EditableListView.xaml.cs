/*
 * Shows a popup list of OptionItem entries that the user can add to, remove from and confirm. The
 * constructor copies the supplied items into MenuList, binds the view to itself and builds the
 * title from the _title template plus selection counts. MultiselectMin and MultiselectMax rebuild
 * the title whenever they change. Delete removes an item unless it is the last one, and Add opens
 * a PromptEnterInteger and inserts the entered value by numeric position. OK hands MenuList to
 * CallbackListKeys before popping the dialog, and the item tap handlers share a _tapped flag that
 * blocks further taps for 500 ms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorvoNia.Forms;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Forms.Controls;
using NorvoNia.Forms.Models;
using NorvoNia.Specials.Extensions;
using NorvoNia.Touch;
using FFImageLoading.Transformations;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Xam
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditableListView : PopupDialogBase
    {
        private string _Title;
        public string Title
        {
            get => _Title;
            set
            {
                if (_Title != value)
                {
                    _Title = value;
                    OnPropertyChanged();
                }
            }
        }

        private int _MultiselectMin = 0;
        private int _MultiselectMax = 0;
        /// <summary>
        /// Raw title template; UpdateTitle formats it into Title.
        /// </summary>
        public string _title;
        /// <summary>
        /// With no maximum the template is shown unchanged; otherwise {0} receives the selected
        /// count, {1} the maximum and, when a minimum of at least 1 is set, {2} the minimum. For
        /// example, the template "{0} of {1}" with 2 selected and a maximum of 5 gives "2 of 5".
        /// cTitle.Text is set directly as well as the bound Title.
        /// </summary>
        public void UpdateTitle()
        {
            if (MultiselectMax < 1)
            {
                Title = _title;
                cTitle.Text = Title;
                return;
            }

            if (MultiselectMin < 1)
            {
                Title = string.Format(_title, CountSelected, MultiselectMax);
            }
            else
            {
                Title = string.Format(_title, CountSelected, MultiselectMax, MultiselectMin);
            }

            cTitle.Text = Title;
        }

        public int CountSelected
        {
            // Recounted on every read, so it always reflects the current Selected flags.
            get { return MenuList.Count(x => x.Selected); }
        }

        public bool CanSelect
        {
            get
            {
                // A maximum below 1 means no limit; for example, a maximum of 3 with 3 selected
                // gives false.
                if (MultiselectMax < 1) return true;
                if (CountSelected < MultiselectMax) return true;
                return false;
            }
        }

        public bool NeedSelectMore
        {
            get
            {
                // A minimum below 1 means no minimum; for example, a minimum of 2 with 1 selected
                // gives true.
                if (MultiselectMin < 1) return false;
                if (CountSelected < MultiselectMin) return true;
                return false;
            }
        }

        public int MultiselectMin
        {
            get => _MultiselectMin;
            set
            {
                if (_MultiselectMin != value)
                {
                    _MultiselectMin = value;
                    OnPropertyChanged();
                    // The title's format arguments depend on this value, so the title is rebuilt.
                    UpdateTitle();
                }
            }
        }

        public int MultiselectMax
        {
            get => _MultiselectMax;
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

        public async Task ShowAsync()
        {
            await PopupNavigation.Instance.PushAsync(this);
        }

        /// <summary>
        /// Source of the list view; OK passes this same collection instance to the callback.
        /// </summary>
        public NiftyObservableCollection<OptionItem> MenuList = new NiftyObservableCollection<OptionItem>();

        public EditableListView(ICommand callback, string title, IList<OptionItem> list,
            bool disableBackgroundclick = false, bool quitOnBackPressed = false)
        {
            InitializeComponent();

            _title = title;
            CallbackListKeys = callback;
            DisableBackgroundClick = disableBackgroundclick;
            QuitOnBackPressed = quitOnBackPressed;
            if (Device.RuntimePlatform == "Android")
            {
                // Moves the title down by one unit on Android only.
                cTitle.TranslationY = 1;
            }

            MenuList.AddRange(list, System.Collections.Specialized.NotifyCollectionChangedAction.Add);
            // Binding to itself lets the XAML bind to Title and the other members of this class.
            BindingContext = this;
            // Runs after the items are loaded so that the count includes items selected from the
            // start.
            UpdateTitle();

            if (list == null || !list.Any())
            {
                Grid_OnDown(null, null);
            }

            cDataStack.ItemsSource = MenuList;
        }

        /// <summary>
        /// Debounce flag shared by the item tap handlers; it is set on entry and cleared by a
        /// one-shot timer.
        /// </summary>
        private bool _tapped = false;
        private async void OnTapped_Item(object sender, TapEventArgs e)
        {
            if (_tapped) return;
            _tapped = true;
            _gridOnDownFired = false;
            if ((OptionItem)e.Sender.DownCommandParameter == null)
            {
                return;
            }

            // Returning false makes the timer run once, clearing the flag 500 ms after the tap.
            Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
            {
                _tapped = false;
                return false;
            });
        }

        private async void OnTapped_ItemDelete(object sender, TapEventArgs e)
        {
            if (_tapped) return;
            _tapped = true;
            _gridOnDownFired = false;
            var item = (OptionItem)e.Sender.DownCommandParameter;
            if (item == null)
            {
                return;
            }

            // Deletion is refused when only one item remains, so this handler never empties the
            // list.
            if (MenuList.Count > 1)
            {
                MenuList.Remove(item);
            }

            Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
            {
                _tapped = false;
                return false;
            });
        }

        private bool _gridOnDownLock;
        private bool _gridOnDownFired;
        private bool _gridOnDownTracked;

        /// <summary>
        /// Converts click, given relative to parent, into screen pixels by scaling it with the
        /// display density and offsetting it by the parent's screen position. It then tests the
        /// point against each child's on-screen rectangle, whose size is also scaled. Example: with
        /// density 2, a parent at (100,200) and a click at (10,5), the point becomes (120,210).
        /// </summary>
        public bool ClickedChildWindow(Point click, View parent, View[] children)
        {
            float density = Core.DisplayDensity;
            Point windowPosition = DependencyService.Get<INativeTasks>().GetViewPositionOnScreen(parent);
            foreach (View child in children)
            {
                Point TitleOfView = DependencyService.Get<INativeTasks>().GetViewPositionOnScreen(child);
                Rectangle MyFrame = new Rectangle(TitleOfView,
                    new Size(child.Width * density, child.Height * density));

                Point tClick = new Point(windowPosition.X + click.X * density, windowPosition.Y + click.Y * density);
                if (MyFrame.Contains(tClick))
                {
                    return true;
                }
            }

            return false;
        }

        private void Grid_OnDown(object sender, TapEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            if (_gridOnDownLock)
            {
                return;
            }

            // The lock stops a second down event from starting another dismissal while this one is
            // being started; any exception is swallowed.
            _gridOnDownLock = true;
            try
            {
                DismissDialog();
            }
            catch (Exception)
            {
            }

            _gridOnDownLock = false;
        }

        public ICommand CallbackListKeys { get; set; }

        protected async Task DismissDialog()
        {
            try
            {
                // Exceptions from the pop are swallowed, so awaiting this method does not throw.
                await PopupNavigation.Instance.SafePop(true);
            }
            catch (Exception)
            {
            }
        }

        private void OnTapped_OK(object sender, DownUpEventArgs downUpEventArgs)
        {
            // The callback runs before the dismissal starts and receives the live collection.
            CallbackListKeys?.Execute(MenuList);
            DismissDialog();
        }

        private void OnTapped_Add(object sender, DownUpEventArgs downUpEventArgs)
        {
            var popup = new PromptEnterInteger(new Command(context =>
                {
                    var sId = context as string;
                    var id = sId.ToInteger();
                    // Existing ids are matched as strings; a value that is already present adds
                    // nothing.
                    var item = MenuList.FirstOrDefault(x => x.Id == sId);
                    if (item == null)
                    {
                        item = new OptionItem()
                        {
                            Id = sId,
                            Title = sId + "mm"
                        };
                        // Gathers every id as an integer, adds the new one and sorts them to find
                        // where the new id belongs.
                        var tickList = MenuList.Select(x => x.Id.ToInteger()).ToList();
                        tickList.Add(item.Id.ToInteger());

                        var orderedList = tickList.OrderBy(x => x).ToList();
                        // Counts how many leading items already match the sorted order, and the
                        // new item goes right after them. Example: ids 10, 20, 40 with a new 30
                        // sort to 10, 20, 30, 40; 10 and 20 match but 40 does not, so the item is
                        // inserted at index 2. orderedList has one more entry than MenuList, so
                        // orderedList[i] stays in range.
                        int i = 0;
                        foreach (var t in MenuList)
                        {
                            if (i > orderedList.Count) break;
                            if (t.Id.ToInteger() != orderedList[i]) break;
                            i++;
                        }

                        MenuList.Insert(i, item);
                    }
                }), ResStrings.AddLens);
            popup.ShowAsync();
        }
    }
}
