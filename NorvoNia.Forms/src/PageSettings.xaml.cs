/*
 * Settings page that loads stored preferences into its option controls, writes each changed switch
 * back to Settings.Current, and tells the rest of the app about changes through MessagingCenter on
 * Messager.Notify. The constructor fills every option from Settings.Current and hides the language
 * and tutorial options when they do not apply. Switch handlers save the new value and then either
 * broadcast "SettingsUpdated" through Submit or apply the change at once through App or Globals.
 * The theme, language and tab pickers ask for a restart only when their selection list returns
 * true. Five taps on the developer area reveal two hidden developer buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoNia.Framework;
using NorvoNia.Specials;
using NorvoNia.Specials.Extensions;
using FFImageLoading;
using FFImageLoading.Forms;
using NorvoNia.UI;
using NorvoNia.Utils;
using NorvoNia.Xam;
using static NorvoNia.Xam.CoreBase;
using NorvoNia.Forms.Common.ResX;
using System.Windows.Input;
using ResX;
using FFImageLoading.Transformations;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PageSettings : Pages.PageCustomized
    {
        /// <summary>
        /// Set to true while the constructor fills the controls and cleared as its last step.
        /// </summary>
        private bool _Setup { get; set; } = true;

        public PageSettings()
        {
            InitializeComponent();

            _Setup = true;

           ToggleButtonVisibility(NavBar.ButtonType.Right1, false);

            // The language picker appears only with two or more languages; with a single language
            // the option is hidden.
            if (Core.Current.Info.Languages.Count() > 1)
            {
                OptionLanguage.ActionDesc = ResStrings.Settings_SelectLanguage;
                OptionLanguage.SelectionDesc = Core.GetLanguageName(Settings.Current.SelectedLang).ToTitleCase(" ").ToTitleCase("(");
            }
            else
            {
                OptionLanguage.IsVisible = false;
            }


            OptionTheme.ActionDesc = ResStrings.Settings_SelectTheme;
            OptionTheme.SelectionDesc = Core.Current.Themes.Selected.Title;

            if (Core.Current.Modules.Contains("tutorial"))
            {
                OptionAlwaysTutorial.IsSwitch = true;
                OptionAlwaysTutorial.SwitchValue = Settings.Current.SettingsTutorialAlways;
                OptionAlwaysTutorial.ActionDesc = ResStrings.SettingsTutorial;
            }
            else
            {
                OptionAlwaysTutorial.IsVisible = false;
            }

            OptionStandartCameraFolder.ActionDesc = ResStrings.X_OptionSpecialCameraFolder;
            OptionStandartCameraFolder.IsSwitch = true;
            OptionStandartCameraFolder.SwitchValue = Settings.Current.OptionSpecialCameraFolder;

            OptionUseGeo.ActionDesc = "Geotag pictures";
            OptionUseGeo.IsSwitch = true;
            OptionUseGeo.SwitchValue = Settings.Current.OptionUseGeo;

            OptionIconsScreenAlwaysOn.IsSwitch = true;
            // The screen-on flag is stored as a string, so any value other than "yes" shows the
            // switch off.
            OptionIconsScreenAlwaysOn.SwitchValue = Settings.Current.OptionScreenOn == "yes";
            OptionIconsScreenAlwaysOn.ActionDesc = ResStrings.OptionScreenOn;
            
            OptionIconsText.IsSwitch = true;
            // The switch is inverted: it is on when tab titles are hidden, which means a stored
            // "no" turns it on.
            OptionIconsText.SwitchValue = Settings.Current.iShowTabsText == "no";
            OptionIconsText.ActionDesc = ResStrings.Settings_NoTitlesInTabs;


            // Subscribed only after all the controls are filled.
            Popping += OnPopping;
            _Setup = false;
        }

        private void OnPopping(object sender, NavigationEventArgs e)
        {
            // Only on iOS does leaving the page send "Settings"/"Apply".
            if (Device.RuntimePlatform == Device.iOS)
            {
               MessagingCenter.Send(Messager.Notify, "Settings", "Apply");
            }
        }


        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        protected override void OnAppearing()
        {
            // The flag is set by OnTapped_Tabs after a confirmed tab choice, and the rating prompt
            // is queued on the main thread instead of running inline.
            if (Settings.Current.GetValueOrDefault("canAskForRating", false))
            {
                Device.BeginInvokeOnMainThread(() => Core.Current.AskForRating());
            }

            base.OnAppearing();
        }

        async void OnDown_Theme(object sender, EventArgs e)
        {
            // Returns early when the picker reports false, so a restart is requested only after a
            // confirmed choice.
            if (!await Core.Current.PresentThemesSelectionList())
                return;

            MessagingCenter.Send(Messager.Notify, "NeedRestart", "Now");
        }

        async void OnDown_optionLanguage(object sender, EventArgs e)
        {
            if (!await Core.Current.PresentLanguagesSelectionList())
                return;
            
            MessagingCenter.Send(Messager.Notify, "NeedRestart", "Now");
        }


        public override async void OnRightIcon1Clicked()
        {
            // The flag is set and cleared around a single synchronous Send, so it only blocks a
            // second entry during that call.
            if (goback)
                return;

            goback = true;
            MessagingCenter.Send(Messager.Notify, "SelectPage", "news");
            goback = false;
        }

        bool goback { get; set; }


        /// <summary>
        /// Broadcasts "SettingsUpdated" with an empty argument; the camera-folder and geotag
        /// handlers call it after saving.
        /// </summary>
        public void Submit()
        {
            MessagingCenter.Send(Messager.Notify, "SettingsUpdated", "");
        }



        async void OnDown_OptionIconsText(object sender, EventArgs e)
        {
            // Inverse of the constructor mapping: switch on stores "no", so
            // Globals.Values.iShowTabsText becomes false, and UpdateSkin then redraws the tabs.
            Settings.Current.iShowTabsText = OptionIconsText.SwitchValue ? "no" : "yes";
            Globals.Values.iShowTabsText = Settings.Current.iShowTabsText == "yes";
            Globals.Values.TabsMain.UpdateSkin();
        }

      

        async void OnDown_OptionStandartCameraFolder(object sender, EventArgs e)
        {
            Settings.Current.OptionSpecialCameraFolder = OptionStandartCameraFolder.SwitchValue;

            Submit();
        }

        async void OnDown_OptionUseGeo(object sender, EventArgs e)
        {
            Settings.Current.OptionUseGeo = OptionUseGeo.SwitchValue;

            Submit();
        }

        async void OnDown_OptionScreenAlwaysOn(object sender, EventArgs e)
        {
            // Writes the same "yes"/"no" strings the constructor reads, then SetupScreenOn applies
            // the new value.
            Settings.Current.OptionScreenOn = OptionIconsScreenAlwaysOn.SwitchValue ? "yes" : "no";

            App.current.SetupScreenOn();
        }



        async void OnDown_OptionAlwaysTutorial(object sender, EventArgs e)
        {
            // Only stores the value; no message is sent and nothing is reapplied.
            Settings.Current.SettingsTutorialAlways = OptionAlwaysTutorial.SwitchValue;
        }


        async void ButtonColors_OnClicked(object sender, EventArgs e)
        {
            var p = new PageColors();
           await NavigationService.PushModalAsync(this.Navigation, p, true);
        }

        async void OnDown_Fonts(object sender, EventArgs e)
        {
            // Tabs are reskinned before the fonts page is pushed.
            Globals.Values.TabsMain.UpdateSkin();
            await Core.PushInstance(this.Navigation, typeof(PageFonts));
        }

        void OnTapped_BtnSystemSettings(object sender, EventArgs e)
        {
            // iOS opens the app's own settings through the "app-settings:" URI, Android uses
            // Native.OpenSettings, and other platforms do nothing.
            if (Device.OS == TargetPlatform.iOS)
            {
                Device.OpenUri(new Uri("app-settings:"));
            }
            else
                if (Device.OS == TargetPlatform.Android)
                {
                    Native.OpenSettings();
                }
        }

        void OnTapped_BtnSystemGPS(object sender, EventArgs e)
        {
            Native.OpenGPSSettings();
        }

        void OnTapping_Dev(object sender, Touch.TapEventArgs e)
        {
            // Only exactly five taps reveal the cache and colors developer buttons.
            if (e.NumberOfTaps == 5)
            {
                btnClearImagesCache.IsVisible = true;
                btnColors.IsVisible = true;
            }
        }

   

        async void ButtonDev_ClearImagesCache(object sender, EventArgs e)
        {
            ImageService.Instance.InvalidateCacheAsync(FFImageLoading.Cache.CacheType.All);

            Toast.ShortMessage("Cache Cleared");
        }



        void CachedImage_OnError(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs e)
        {
            var error = e.Exception;
        }

        async void OnTapped_Tabs(object sender, EventArgs e)
        {
            // Posts the picker to the main thread; a confirmed choice sets canAskForRating, so the
            // next OnAppearing asks for a rating, and requests a restart.
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (await Core.Current.PresentFavTabsSelectionList())
                {
                    Settings.Current.AddOrUpdateValue("canAskForRating", true);
                    MessagingCenter.Send(Messager.Notify, "NeedRestart", "Now");
                }
            });
        }
    }
}
