/*
 * Builds OptionListMain, a shared list of switch options whose initial states are read from
 * Settings.Current when Init runs. One entry also carries a visibility rule and a handler that
 * saves the new state and updates native push sound.
 */
using System;
using System.Collections.Generic;
using NorvoNia.Xam;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Tenant;
using Xamarin.Forms;

namespace NorvoNia
{
    public static class AppOptions
    {
        /// <summary>
        /// Starts empty; it holds entries only after Init has been called.
        /// </summary>
        public static List<OptionsListItem> OptionListMain = new List<OptionsListItem>();


        public static void Init()
        {
            // Clearing first makes Init repeatable, so a second call replaces the entries instead
            // of appending duplicates.
            OptionListMain.Clear();

            OptionListMain.AddRange(new OptionsListItem[]
            {
                new OptionsListItem
                {
                    Tag = "Bottom tabs have text under icons",
                    IsSwitch = true,
                    SwitchValue = Settings.Current.iShowTabsText=="no",
                    ActionDesc = ResStrings.Settings_NoTitlesInTabs
                },
                new OptionsListItem
                {
                    Tag = "Android silent push messages",
                    IsSwitch = true,
                    SwitchValue = Settings.Current.Settings_SilentPush,
                    ActionDesc = ResStrings.Settings_SilentPush,
                    IsVisible=()=>{ if (CoreBase.IsAndroid && Core.Current.Modules.Contains("push")) return true; return false; },
                    Switched = e=>
                    {
                        // Saves the new state first, then asks the native layer for push sound
                        // only when silent mode is off; switching on passes false.
                        Settings.Current.Settings_SilentPush = e;
                        CoreBase.Native.PushEnableSound(!Settings.Current.Settings_SilentPush);
                    }
                },
            });

        }
    }
}
