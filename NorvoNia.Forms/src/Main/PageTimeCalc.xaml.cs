/*
 * Builds a page whose content area is replaced by ContentTimeCalculator, and offers the same help
 * and options icons at page level. Its options dialog keeps its own static OptionList, separate
 * from the content's list. When the hours toggle changes, it sends "Redraw" to the content through
 * CommandToContent instead of touching the calculator control itself.
 */
using System.Collections.Generic;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Pages;
using NorvoNia.Xam;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Main
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PageTimeCalc : PageCustomized
    {
        public static List<OptionsListItem> OptionList = new List<OptionsListItem>();

        protected async void ShowOptions()
        {
            OptionList.Clear();
            OptionList.AddRange(
                new OptionsListItem[]{
                     new OptionsListItem{Tag = "Sound",IsSwitch = true, SwitchValue = Settings.Current.EnableSound, ActionDesc = ResStrings.X_EnableSound, Switched = (e) => { Settings.Current.EnableSound=e;}},
                     new OptionsListItem{Tag = "Show hours input",IsSwitch = true, SwitchValue = Settings.Current.ShowInputHours, ActionDesc = ResStrings.X_EnableHoursInput, Switched = (e) => { Settings.Current.ShowInputHours=e;CommandToContent("Redraw");}},
            });

            var o = new NorvoNia.Forms.Controls.OptionsPresenter(OptionList);
            var l = await o.ShowGetMany(ResStrings.Settings);
            foreach (var i in l)
            {
                i.Switched?.Invoke(i.SwitchValue);
            }
        }

        public override void OnRightIcon2Clicked()
        {
            // Unlike the content's handler, the base call here comes before the options dialog is
            // opened.
            base.OnRightIcon2Clicked();
            ShowOptions();

        }

        public override void ReleaseOnClosing()
        {


            base.ReleaseOnClosing();
        }

        public override async void CommandFromContentRecieved(string command, string param)
        {
            // Commands from the content are only passed on to the base page.
            base.CommandFromContentRecieved(command, param);
        }



        public override void OnRightIcon1Clicked()
        {
            Core.ShowHelp(ResStrings.HelpCalculator);
            base.OnRightIcon1Clicked();
        }

        public PageTimeCalc()
        {
            InitializeComponent();
            // The content is given as a type, so ReplaceContent creates the ContentTimeCalculator
            // instance.
            ReplaceContent(typeof(ContentTimeCalculator));

        }
    }
}
