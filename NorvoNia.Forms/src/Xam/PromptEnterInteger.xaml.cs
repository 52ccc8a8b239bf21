/*
 * A popup dialog that asks for an integer. The constructor puts the default value in the entry and
 * sets the title template, and ShowAsync pushes the page onto the Rg popup stack. Pressing OK runs
 * CallbackCommand with Data and then dismisses the dialog, and a tap on the background grid also
 * dismisses it. The selection limits and the count of selected MenuList items feed the title text,
 * which UpdateTitle recomputes whenever a limit changes or an item handler runs.
 */
using NorvoNia.Forms.Common.ResX;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorvoNia.Forms.Controls;
using NorvoNia.Forms.Models;
using NorvoNia.Touch;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Xam
{
    /// <summary>
    /// Default overlay dialog
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PromptEnterInteger
    {
        private string _Title;
        private int _MultiselectMin;
        private int _MultiselectMax;
        public IList<OptionItem> ValuesList;

        /// <summary>
        /// Current view bound Title
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set
            {
                if (_Title != value)
                {
                    _Title = value;
                    // Passing null raises PropertyChanged for every property, so all bindings on
                    // this page refresh.
                    OnPropertyChanged(null);
                }
            }
        }

        /// <summary>
        /// Format template for the title, kept apart from the formatted Title so it can be
        /// formatted again.
        /// </summary>
        public string _title;

        /// <summary>
        /// With MultiselectMax below 1 the template is shown unformatted. Otherwise {0} is the
        /// selected count and {1} the maximum, and {2} (the minimum) is passed only when
        /// MultiselectMin is at least 1. For example, "{0}/{1}" with 2 selected and a maximum of 5
        /// gives "2/5".
        /// </summary>
        public void UpdateTitle()
        {
            //Set Title 
            if (MultiselectMax < 1)
            {
                Title = _title;
                cTitle.Text = Title;
                return;
            }

            if (MultiselectMin < 1)
                Title = String.Format(_title, CountSelected, MultiselectMax);
            else
                Title = String.Format(_title, CountSelected, MultiselectMax, MultiselectMin);

            //update ui
            cTitle.Text = Title;
        }

        public int CountSelected
        {
            // The list is walked on every read, so each access is linear in the size of MenuList.
            get {return MenuList.Count(x => x.Selected);}
        }

        /// <summary>
        /// A maximum below 1 means there is no upper limit. With a maximum of 3 and 3 items
        /// selected, this returns false.
        /// </summary>
        public bool CanSelect
        {
            get
            {
                if (MultiselectMax < 1)
                    return true;

                if (CountSelected < MultiselectMax)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// A minimum below 1 means there is no lower bound. With a minimum of 2 and 1 item
        /// selected, this returns true.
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
            get
            {
                return _MultiselectMin;
            }
            set
            {
                if (_MultiselectMin != value)
                {
                    _MultiselectMin = value;
                    OnPropertyChanged(null);
                    // The title embeds the limits, so it is rebuilt whenever a limit changes.
                    UpdateTitle();
                }
            }
        }

        public int MultiselectMax
        {
            get
            {
                return _MultiselectMax;
            }
            set
            {
                if (_MultiselectMax != value)
                {
                    _MultiselectMax = value;
                    OnPropertyChanged(null);
                    UpdateTitle();
                }
            }
        }

        /// <summary>
        /// Show dialog in async mode    
        /// </summary>
        public async Task ShowAsync()
        {
            // Completes once the push does, not when the user closes the dialog. The result
            // arrives through CallbackCommand.
            await PopupNavigation.Instance.PushAsync(this);
        }

        public NiftyObservableCollection<SelectionListItem> MenuList = new NiftyObservableCollection<SelectionListItem>();

        public PromptEnterInteger(ICommand callback, string title, int defaultValue = 0, bool disableBackgroundclick = false, bool quitOnBackPressed = false)
        {
            // Must run before cTitle and ControlEntry are used below, because it creates those
            // named controls.
            InitializeComponent();
            // Assigned before UpdateTitle runs. Both limits are still 0 at that point, so the
            // initial title is the raw template.
            _title = title;
            CallbackCommand = callback;

            DisableBackgroundClick = disableBackgroundclick;
            QuitOnBackPressed = quitOnBackPressed;

            if (Device.RuntimePlatform == Device.Android)
                cTitle.TranslationY = 1; //this fixes android version off a single pixel

            BindingContext = this;

            ControlEntry.Text = defaultValue.ToString();
            UpdateTitle();

        }

        /// <summary>
        /// Debounce flag shared by both item handlers. A second tap within 500 ms of the first is
        /// ignored.
        /// </summary>
        bool _tapped = false;

        private async void OnTapped_Item(object sender, DownUpEventArgs e)
        {
            if (_tapped) return;
            _tapped = true;

            _gridOnDownFired = false;

            var item = (SelectionListItem)e.Sender.DownCommandParameter;
            if (item == null)
                return;

            UpdateTitle();

            // The callback returns false, so the timer fires once and only clears the flag.
            Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
            {
                _tapped = false;

                return false; // True = Repeat again, False = Stop the timer
            });
        }

        private async void OnTapped_ItemDelete(object sender, DownUpEventArgs e)
        {
            if (_tapped) return;
            _tapped = true;

            _gridOnDownFired = false;

            var item = (SelectionListItem)e.Sender.DownCommandParameter;
            if (item == null)
                return;

            UpdateTitle();

            Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
            {
                _tapped = false;
                return false; // True = Repeat again, False = Stop the timer
            });
        }

        /// <summary>
        /// Scales the click and each child's size by the display density and offsets the click by
        /// the parent's screen position. This puts both in absolute screen coordinates. Returns
        /// true on the first child that contains the click, and false when the array is empty.
        /// </summary>
        public bool ClickedChildWindow(Point click, View parent, View[] children)
        {
            //convert to absolute
            var aspectRatio = Core.DisplayDensity;

            var r2 = DependencyService.Get<INativeTasks>().GetViewPositionOnScreen(parent);

            foreach (var child in children)
            {
                var r1 = DependencyService.Get<INativeTasks>().GetViewPositionOnScreen(child);

                var rectChild = new Rectangle(r1, new Size(child.Width * aspectRatio, child.Height * aspectRatio));
                //adjust the click fix off screens absolute coords
                var pointAbsolute = new Point(r2.X + (click.X * aspectRatio), r2.Y + (click.Y * aspectRatio));

                if (rectChild.Contains(pointAbsolute))
                    return true;
            }

            return false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Focuses the entry once the page is shown, so typing can start at once.
            ControlEntry.Focus();
        }

        public ICommand CallbackCommand { get; set; }

        /// <summary>
        /// Any exception from popping the page is swallowed, so callers can dismiss without
        /// handling errors.
        /// </summary>
        protected async Task DismissDialog()
        {
            try
            {
                await PopupNavigation.Instance.SafePop(true);
            }
            catch (Exception)
            {
            }
        }

        private void OnTapped_OK(object sender, DownUpEventArgs downUpEventArgs)
        {
            // The callback receives Data, not the entry text.
            if (CallbackCommand != null)
                CallbackCommand.Execute(Data);

            // Not awaited, so the handler returns before the popup has finished closing.
            DismissDialog();
        }


        private string _Data;

        public string Data
        {
            get { return _Data; }
            set
            {
                if (_Data != value)
                {
                    _Data = value;

                    OnPropertyChanged(null);
                }
            }
        }


        private bool _gridOnDownLock;
        private bool _gridOnDownFired;
        private bool _gridOnDownTracked;

        /// <summary>
        /// The lock guards against re-entry. Because DismissDialog is not awaited, the lock is
        /// released as soon as the dismissal has started.
        /// </summary>
        private void Grid_OnDown(object sender, TapEventArgs e)
        {
            if (e == null)
                return;

            if (_gridOnDownLock)
                return;

            _gridOnDownLock = true;
            try
            {
                DismissDialog();
            }
            catch (Exception ex)
            {
            }
            _gridOnDownLock = false;
        }
    }
}
