/*
 * Builds the app's navigation data in shared static lists. Init fills TabsList with the camera,
 * viewfinder and calculator tabs, then the unauthorized side-menu items, then appends a separator
 * and one pseudo-tab menu entry per tab, and finally copies that result into MenuList. Init clears
 * every list first, so calling it again rebuilds the lists instead of duplicating entries.
 * AddTabsToList reads TabsList, so it only yields tab entries once TabsList has been filled.
 */
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Forms.Content.Camera;
using NorvoNia.Main;
using NorvoNia.Models;
using NorvoNia.Pages;
using System.Collections.Generic;
using Xamarin.Forms;

namespace NorvoNia
{
    public static class TabsAndMenu
    {
        public const int MaxTabs = 5;

        public static List<MenuPageItem> MenuListAuthorized = new List<MenuPageItem>();
        public static List<MenuPageItem> MenuListUnauthorized = new List<MenuPageItem>();
        public static List<MenuPageItem> MenuListDebug = new List<MenuPageItem>();
        public static List<MenuPageItem> MenuList = new List<MenuPageItem>();

        public static List<TabbedMenuItem> TabsList = new List<TabbedMenuItem>();

        /// <summary>
        /// Preset with two module keys; nothing in this class adds to or removes from it.
        /// </summary>
        public static List<string> ModulesList = new List<string>() { "main", "push" };

        /// <summary>
        /// Appends one menu entry per tab in TabsList order, optionally preceded by a separator
        /// entry keyed "separatorTabs". Each entry is flagged PseudoTab and copies the tab's Id,
        /// header name and icon. If TabsList is empty, only the separator is added.
        /// </summary>
        public static void AddTabsToList(ref List<MenuPageItem> list, bool withSeparator = true)
        {
            if (withSeparator)
                list.Add(new MenuPageItem { Key = "separatorTabs", Separator = true });

            foreach (var Tab in TabsList)
            {
                // A tab with no Platform shows on every platform; otherwise it is skipped unless
                // Platform equals Device.RuntimePlatform exactly.
                if (string.IsNullOrEmpty(Tab.Platform) || (Device.RuntimePlatform == Tab.Platform))
                {
                    var TabItem = new MenuPageItem { Key = Tab.Id, Title = Tab.NameInHeader, PseudoTab = true, IconString = Tab.IconString };
                    // A tab's ContentClass takes precedence: when it is set, PageClass is ignored
                    // and the full-screen flag travels with the content type; only tabs without
                    // ContentClass get a TargetType page.
                    if (Tab.ContentClass != null)
                    {
                        TabItem.ContentType = Tab.ContentClass;
                        TabItem.ContentIsFullScreen = Tab.ContentIsFullScreen;
                    }
                    else
                        TabItem.TargetType = Tab.PageClass;

                    list.Add(TabItem);
                }
            }
        }

        public static void Init()
        {
            MenuList.Clear();
            MenuListAuthorized.Clear();
            MenuListUnauthorized.Clear();
            MenuListDebug.Clear();
            TabsList.Clear();

            // The order of this array is the order of the tabs and of their menu entries. The
            // camera, viewfinder and 35mm tabs carry HiddenDefault, and the two camera tabs and
            // the time calculator are marked full-screen.
            TabsList.AddRange(new TabbedMenuItem[] {
                new TabbedMenuItem () {
                    NameInTabs = ResStrings.Camera,
                    NameInHeader = ResStrings.CameraFull,
                    IconString = "",
                    ContentClass = typeof(ContentCameraNegative),
                    ContentIsFullScreen = true,
                    HiddenDefault = true
                },
                new TabbedMenuItem () {
                    NameInTabs = ResStrings.Viewfinder,
                    NameInHeader = ResStrings.ViewfinderFull,
                    IconString = "",
                    ContentClass = typeof(ContentCameraZoom),
                    ContentIsFullScreen = true,
                    HiddenDefault = true
                },
                new TabbedMenuItem () {
                    ContentIsFullScreen = true,
                    NameInTabs = ResStrings.X_TimeCalcShort,
                    NameInHeader = ResStrings.X_TimeCalcFull,
                    IconString = "",
                    IconSourceAjustScale = 0.95,
                    ContentClass = typeof(ContentTimeCalculator),
                },
                new TabbedMenuItem () {
                    NameInTabs = ResStrings.X_Reciprocity,
                    NameInHeader = ResStrings.X_Reciprocity,
                    IconString = "",
                    ContentClass = typeof(ContentReciprocity),

                },
                new TabbedMenuItem () {
                    NameInTabs = ResStrings.X_BellowsShort,
                    NameInHeader = ResStrings.X_BellowsFull,
                    IconString = "",
                    ContentClass = typeof(ContentMeh),

                },
                new TabbedMenuItem () {
                    NameInTabs = ResStrings.X_35MmShort,
                    NameInHeader = ResStrings.X_35mmFull,
                    IconString = "",
                    IconSourceAjustScale = 1.1,
                    ContentClass = typeof(Content35mm),
                    HiddenDefault = true
                },
                new TabbedMenuItem () {
                    NameInTabs = ResStrings.X_DeveloperShort,
                    NameInHeader = ResStrings.X_DeveloperFull,
                    IconString = "",
                    ContentClass = typeof(ContentDevelop),

                }
            });

            // Only the logoff entry goes here; Init never merges this list or MenuListDebug into
            // MenuList, and MenuListDebug stays empty.
            MenuListAuthorized.AddRange(
                new[]{
                    new MenuPageItem { Key = "logoff", IconString = "", Title = ResStrings.Exit },
                });

            // All three entries open modally. News and settings set TargetType to a page type,
            // while the about entry sets ContentType instead.
            MenuListUnauthorized.AddRange(new[]
               {
                      new MenuPageItem { Key = "news", Modal = true, IconString="", TargetType = typeof (ViewWebNews), Title = ResStrings.X_OurNews },
                      new MenuPageItem { Key = "contacts", Modal = true, IconString="", ContentType = typeof (ContentAboutUs),Title = ResStrings.X_AboutUs},
                      new MenuPageItem { Key = "settings", Modal = true, Title = ResStrings.Settings, IconString="", TargetType = typeof(PageSettings) },

                });

            // Must run after TabsList is filled above, otherwise the menu gets the separator and
            // no tab entries.
            AddTabsToList(ref MenuListUnauthorized);

            // Copies the item references at this moment, so later changes to MenuListUnauthorized
            // are not reflected in MenuList.
            MenuList.AddRange(MenuListUnauthorized);
        }


    }
}
