/*
 * Hosts the reciprocity page content and binds it to a ViewModelReciprocity created in the
 * constructor. Each picker tap rebuilds a shared option list from the view model's ordered names,
 * shows it in a picker, and writes the picked name back to the view model. Help text appears
 * automatically on the first tab activation and again on every tap of the nav bar's info icon.
 */
namespace NorvoNia.Pages
{
    using NorvoNia.UI;
    using NorvoNia.ViewModels;
    using NorvoNia.Xam;
    using NorvoNia.Xam.Extensions;
    using System;
    using System.Collections.Generic;

    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContentReciprocity : IncludedContent
    {
        private ViewModelReciprocity viewModel;
        /// <summary>
        /// While true, OnChangedValued skips Recalculate, so value changes made during setup or
        /// recalculation do not start another recalculation.
        /// </summary>
        private bool lockUpdate;

        /// <summary>
        /// Static, so every instance shares one list; each picker tap clears it before refilling.
        /// </summary>
        public static List<OptionsListItem> OptionsFilms = new List<OptionsListItem>();
        public static List<OptionsListItem> OptionsFilters = new List<OptionsListItem>();

        private bool lock_down { get; set; }

        /// <summary>
        /// The lock_down flag drops calls made while an animation runs: the view grows to 1.25 over
        /// 75 ms, then shrinks back over 75 ms, and only then is the flag cleared.
        /// </summary>
        public void AnimateIcon(View view)
        {
            if (lock_down)
                return;
            lock_down = true;

            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await view.ScaleTo(1.25, 75);
                    await view.ScaleTo(1, 75);
                    lock_down = false;
                }
                catch (Exception)
                {
                }
            });
        }

        public override void OnTabActivated()
        {
            base.OnTabActivated();

            // The stored flag makes the help appear on first activation only; once it is saved as
            // true, later activations skip it.
            if (!Settings.Current.GetValueOrDefault("ReciprocityHintShown", false))
            {
                Core.ShowHelp(Forms.Common.ResX.ResStrings.X_ReciprocityHelp);

                Settings.Current.AddOrUpdateValue("ReciprocityHintShown", true);
            }
        }

        /// <summary>
        /// Unlike tab activation, this shows the help on every tap, whatever the stored flag says.
        /// </summary>
        public override void OnRightIcon1Clicked()
        {
            Core.ShowHelp(Forms.Common.ResX.ResStrings.X_ReciprocityHelp);
            base.OnRightIcon1Clicked();
        }
        public int Mode { get; set; }

        public void SetupControls()
        {
            lockUpdate = true;

            lockUpdate = false;

            Recalculate();
        }

        public ContentReciprocity(PageEnhancedNav daddy)
        {
            InitializeComponent();

            Init(daddy);

            viewModel = new ViewModelReciprocity();
            BindingContext = viewModel;

            // Sets the nav bar's first right button to an info icon and shows it;
            // OnRightIcon1Clicked handles its taps.
            Daddy.RightIcon1Symbol.SetIcon(FontIcons.fa_info_circle);
            Daddy.ToggleButtonVisibility(NavBar.ButtonType.Right1, true);

            SetupControls();
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        private void OnChangedValued(object sender, EventArgs eventArgs)
        {
            if (!lockUpdate)
                Recalculate();
        }


        protected void SaveFields()
        {
        }

        protected void Recalculate()
        {
            lockUpdate = true;

            lockUpdate = false;
        }




        private async void OnTapped_PickerFilm(object sender, XamTapEventArgs xamTapEventArgs)
        {
            ControlPickerFilm.DisableSpamClicks(1500, 0.15);


            OptionsFilms.Clear();

            foreach (var line in viewModel.FilmsListOrdered)
            {
                // Each item's callback captures its own name, so invoking it selects that film,
                // and SwitchValue marks the current selection.
                OptionsFilms.Add(new OptionsListItem() { ActionDesc = line, SwitchValue = (viewModel.SelectedFilm==line), Switched = (e) => { viewModel.SelectedFilm = line; } });
            }


            var presenter = new NorvoNia.Forms.Controls.OptionsPresenter(OptionsFilms);
            // If ShowGetOne returns null, the null-conditional calls skip the invoke and the
            // selection stays unchanged.
            var toggle = await presenter.ShowGetOne(Forms.Common.ResX.ResStrings.Films);

            toggle?.Switched?.Invoke(true);
        }

        private async void OnTapped_PickerFilter(object sender, XamTapEventArgs xamTapEventArgs)
        {
            ControlPickerFilter.DisableSpamClicks(1500, 0.15);

            OptionsFilms.Clear();

            foreach (var line in viewModel.FiltersListOrdered)
            {
                // Same pattern as the film picker, but each callback sets the view model's
                // SelectedFilter.
                OptionsFilms.Add(new OptionsListItem() { ActionDesc = line, SwitchValue = (viewModel.SelectedFilter == line), Switched = (e) => { viewModel.SelectedFilter = line; } });
            }


            var presenter = new NorvoNia.Forms.Controls.OptionsPresenter(OptionsFilms);
            var toggle = await presenter.ShowGetOne(Forms.Common.ResX.ResStrings.Filters);

            toggle?.Switched?.Invoke(true);
        } 
        private async void OnBtnTimer_Clicked(object sender, EventArgs e)
        {
            BtnTimer.DisableSpamClicks(1500, 0.15);
            await viewModel.StartTimer();
        }
    }
}
