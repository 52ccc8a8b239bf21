/*
 * Hosts the time calculator control inside a page's content area and handles that page's
 * right-hand nav icons: the info icon shows calculator help, and the cog icon opens an options
 * dialog for sound and the hours input. The options dialog rebuilds the shared OptionList, awaits
 * the user's choices and applies them through each item's Switched callback. The hours toggle
 * redraws cTimeCalculator directly, and a "Redraw" command from the host page triggers the same
 * redraw.
 */
using System;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Framework;
using System.Collections.Generic;
using NorvoNia.Xam;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorvoNia.UI;

namespace NorvoNia.Main
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContentTimeCalculator : Pages.IncludedContent
    {
        /// <summary>
        /// Static, so one list is shared by every instance; ShowOptions refills it on each opening.
        /// </summary>
        public static List<OptionsListItem> OptionList = new List<OptionsListItem>();

        public override void OnRightIcon1Clicked()
        {
            Core.ShowHelp(ResStrings.HelpCalculator);
            base.OnRightIcon1Clicked();
        }

        public override void OnRightIcon2Clicked()
        {
            ShowOptions();
            base.OnRightIcon2Clicked();
        }

        protected async void ShowOptions()
        {
            // Clearing first keeps repeated openings from stacking duplicate entries.
            OptionList.Clear();
            OptionList.AddRange(
                new OptionsListItem[]{
                     new OptionsListItem{Tag = "Sound",IsSwitch = true, SwitchValue = Settings.Current.EnableSound, ActionDesc = ResStrings.X_EnableSound, Switched = (e) => { Settings.Current.EnableSound=e;}},
                     new OptionsListItem{Tag = "Show hours input",IsSwitch = true, SwitchValue = Settings.Current.ShowInputHours, ActionDesc = ResStrings.X_EnableHoursInput, Switched = (e) => { Settings.Current.ShowInputHours=e;cTimeCalculator.Redraw();}},
            });

            var o = new NorvoNia.Forms.Controls.OptionsPresenter(OptionList);
            var l = await o.ShowGetMany(ResStrings.Settings);
            // Settings are applied here, after the await, by passing each returned item's
            // SwitchValue to its Switched callback.
            foreach (var i in l)
            {
                i.Switched?.Invoke(i.SwitchValue);
            }
        }



        MainVModel Model { get; set; }

        public override void OnAppearing()
        {
            base.OnAppearing();

        }


        public ContentTimeCalculator(Pages.PageEnhancedNav daddy)
        {
            InitializeComponent();
            // Init runs before the Daddy calls below use Daddy.
            Init(daddy);


            // Binds to the shared instance from InstancedBaseModel rather than a new model.
            Model = InstancedBaseModel<MainVModel>.Instance;
            BindingContext =
            Model;

            // Icon 1 (info) pairs with OnRightIcon1Clicked and icon 2 (cog) with
            // OnRightIcon2Clicked.
            Daddy.RightIcon1Symbol.SetIcon(FontIcons.fa_info_circle);
            Daddy.ToggleButtonVisibility(NavBar.ButtonType.Right1, true);
            Daddy.RightIcon2Symbol.SetIcon(FontIcons.fa_cog);
            Daddy.ToggleButtonVisibility(NavBar.ButtonType.Right2, true);
        }

        public override void CommandToContentRecieved(string command, string param)
        {
            // Other commands fall through to the base handler unchanged.
            if (command == "Redraw")
            {

                cTimeCalculator.Redraw();
            }

            base.CommandToContentRecieved(command, param);
        }

    }
}
