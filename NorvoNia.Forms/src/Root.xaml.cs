/*
 * Acts as the app's root master-detail page. The constructor registers the page in Globals.Values
 * and builds the detail area: tabs on iOS and on Android API 19 or newer, otherwise a placeholder
 * with tabs turned off. It then builds the side menu once and subscribes to MessagingCenter
 * messages. Menu taps go to OnItemSelected, which routes each MenuPageItem by key, by tab position
 * through SelectTab, or to GetMyPage to push a page or a WrapContent. PushContent and GetMyPage
 * share the _opening flag, so only one of them navigates at a time. End removes the handlers and
 * subscriptions that the constructor and InitMenu added.
 */
using NorvoNia.Xam;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Diagnostics;
using NorvoNia.Forms.Common.ResX;
namespace NorvoNia
{
    public partial class RootPageX : RootBase
    {
        /// <summary>
        /// Created only off iOS; OnItemSelected reuses this one instance for every item needing a
        /// transition, resetting its pagetype and once fields each time.
        /// </summary>
        public TransitionPage Transition;
        bool onnceRun = false;

        /// <summary>
        /// Set by CreateTabs and wraps MyTabs; SelectTab and OnItemSelected put it back into Detail
        /// when another page has replaced it.
        /// </summary>
        public NavigationPage Tabs { get; set; }
        /// <summary>
        /// Set to typeof(MainTabs) by CreateTabs; a menu item whose TargetType equals it just
        /// restores Tabs as the detail.
        /// </summary>
        public Type TabsType { get; set; }
        public MainTabs MyTabs { get; set; }

        /// <summary>
        /// Makes InitMenu a one-time call: the second call throws.
        /// </summary>
        private bool initmenuonce = false;
        /// <summary>
        /// Kept current by OnPropertyChanged: true only while this page is the last entry of its
        /// own navigation stack.
        /// </summary>
        public bool OnTop { get; protected set; }
        /// <summary>
        /// Set by GetMyPage once it has started a navigation; after that, a GetMyPage call that
        /// finds _opening still set schedules a delayed reset of the flag.
        /// </summary>
        bool canUnlockOpening = false;

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == "Navigation")
            {
                if (Navigation.NavigationStack.LastOrDefault() == this)
                    OnTop = true;
                else
                    OnTop = false;
            }

        }

        /// <summary>
        /// Sets MyTabs, Tabs and TabsType together, which SelectTab and End use. The Popped and
        /// PoppedToRoot handlers refresh the current tab after navigating back.
        /// </summary>
        private NavigationPage CreateTabs()
        {
            MyTabs = new MainTabs();

            Tabs = new NavigationPage(MyTabs);
            Tabs.Popped += OnNavigationPopped;
            Tabs.PoppedToRoot += OnNavigationPopped;
            TabsType = typeof(MainTabs);
            return Tabs;
        }

        /// <summary>
        /// Calls CallOnChangedTab only when the root page's own navigation stack is empty, which is
        /// the same rule the resume handler uses.
        /// </summary>
        private void OnNavigationPopped(object sender, NavigationEventArgs e)
        {
            if (Navigation.NavigationStack.Count == 0)
            {
                MyTabs.CallOnChangedTab();
            }
        }

        /// <summary>
        /// The getter casts Master directly, so it returns null for a null Master but throws
        /// InvalidCastException if Master holds another page type.
        /// </summary>
        public MenuPageX masterPage
        {
            get { return (MenuPageX)this?.Master; }
            set { this.Master = value; }
        }

        public RootPageX()
        {
            InitializeComponent();

            Globals.Values.Root = this;
            Core.Current.HasTabs = true;



            if (Device.RuntimePlatform == Device.iOS)
            {
                Detail = CreateTabs();
            }
            else
            {
                Transition = new TransitionPage();

                // Old Android gets no tabs. HasTabs is cleared, so both SelectTab overloads return
                // early, and Tabs and MyTabs stay null.
                if (Core.AndroidAPI < 19)
                {
                    Core.Current.HasTabs = false;
                    var nav = new NavigationPage(new PagePlaceholder());
                    nav.Title = "Dev".ToUpper();
                    if (CoreBase.IsIOS)
                    {
                        nav.Icon = "pages/iinews";
                    }
                    else
                    {
                        nav.Icon = "iinews";
                    }

                    Detail = nav;
                }
                else
                {
                    Detail = CreateTabs();
                }
            }


            // InitMenu sets Master through masterPage, so it must run before the Master.Icon
            // assignments below.
            Globals.Values.AppRoot = this;
            InitMenu();

            if (Device.OS == TargetPlatform.Windows)
                Master.Icon = (FileImageSource)"swap.png";
            if (Device.OS == TargetPlatform.iOS)
                Master.Icon = (FileImageSource)"menu.png";


            // The payload is a two-element array with the content kind at [0] and its parameter at
            // [1]; a shorter array throws IndexOutOfRangeException inside the handler.
            Xamarin.Forms.MessagingCenter.Subscribe<Messager, string[]>(this, "PushContentSent", async (sender, values) =>
            {
                await PushContent(values[0], values[1], null);
            });

            Xamarin.Forms.MessagingCenter.Subscribe<Messager, string>(this, "SelectTab", async (sender, arg) =>
            {
            });


            // One-shot timer (returning false stops it): the current tab is refreshed 250 ms after
            // the broadcast that SelectTab sends.
            Xamarin.Forms.MessagingCenter.Subscribe<Messager, string>(this, "PopToRoot", async (sender, arg) =>
            {
                Xamarin.Forms.Device.StartTimer(TimeSpan.FromMilliseconds(250), () =>
                {
                    MyTabs?.CallOnChangedTab();
                    return false;
                });
            });


            // On resume, the current tab is refreshed only if the root's own navigation stack is
            // empty.
            Xamarin.Forms.MessagingCenter.Subscribe<App, string>(this, "On", async (sender, arg) =>
            {
                if (arg == "Resume")
                {
                    if (Navigation.NavigationStack.Count == 0)
                    {
                        MyTabs?.CallOnChangedTab();
                    }
                }
            });
        }

        /// <summary>
        /// The try/catch absorbs the NullReferenceException thrown when Tabs is null on old
        /// Android, so the MessagingCenter unsubscriptions below still run.
        /// </summary>
        public void End()
        {
            try
            {
                Tabs.Popped -= OnNavigationPopped;
                Tabs.PoppedToRoot -= OnNavigationPopped;

                masterPage.ListView.ItemTapped -= OnItemSelected;
            }
            catch { }

            Xamarin.Forms.MessagingCenter.Unsubscribe<App, string>(this, "On");
            Xamarin.Forms.MessagingCenter.Unsubscribe<Messager, string>(this, "PopToRoot");
            Xamarin.Forms.MessagingCenter.Unsubscribe<Messager, string[]>(this, "PushContentSent");
            Xamarin.Forms.MessagingCenter.Unsubscribe<Messager, string>(this, "SelectTab");

            MyTabs?.End();
        }

        protected override void OnAppearing()
        {
            if (!onnceRun)
            {
                onnceRun = true;
            }

            base.OnAppearing();
        }

        public void InitMenu()
        {
            if (initmenuonce) throw new Exception("InitMenu");
            initmenuonce = true;

            // Assigning through masterPage sets Master, and the new menu is also published in
            // Globals.Values.AppMenu for GetMyPage to use.
            masterPage = new MenuPageX();

            Globals.Values.AppMenu = masterPage;

            try
            {
                masterPage.ListView.ItemTapped -= OnItemSelected;
            }
            catch { }

            List<MenuPageItem> filteredMenu = new List<MenuPageItem>();
            // An item is kept when its Platform is empty or equals Device.RuntimePlatform, and its
            // Module is empty or listed in TabsAndMenu.ModulesList; for example, an item with
            // Platform "iOS" is dropped on Android.
            foreach (var item in TabsAndMenu.MenuList)
            {
                if (!string.IsNullOrEmpty(item.Platform))
                {
                    if (Device.RuntimePlatform != item.Platform) continue;
                }
                if (!string.IsNullOrEmpty(item.Module))
                {
                    if (!TabsAndMenu.ModulesList.Contains(item.Module)) continue;
                }
                filteredMenu.Add(item);
            }
            masterPage.InitMenu(filteredMenu);
            masterPage.ListView.ItemTapped += OnItemSelected;

        }

        /// <summary>
        /// Selects the first child whose root page has exactly typePage (no subclass match) and
        /// broadcasts PopToRoot. Every child must be a NavigationPage, or the cast throws. With no
        /// match, only the Detail restore happens.
        /// </summary>
        public void SelectTab(Type typePage)
        {
            if (!Core.Current.HasTabs) return;

            if (Detail.GetType() != TabsType)
                Detail = Tabs;

            for (int i = 0; i < Globals.Values.TabsMain.Children.Count; i++)
            {
                var child = (NavigationPage)Globals.Values.TabsMain.Children[i];

                if (child.RootPage.GetType() == typePage)
                {
                    Globals.Values.TabsMain.CurrentPage = Globals.Values.TabsMain.Children[i];
#pragma warning disable CS0618
                    Messager.Notify.All("PopToRoot");
#pragma warning restore CS0618
                    return;
                }
            }
        }

        /// <summary>
        /// The tab number is 1-based: tab 1 selects Children[0] and tab 3 selects Children[2].
        /// Values below 1 do nothing, and values above the child count change nothing beyond
        /// restoring Detail.
        /// </summary>
        public void SelectTab(int tab)
        {
            if (tab < 1)
                return;

            if (!Core.Current.HasTabs) return;

            if (Detail.GetType() != TabsType)
                Detail = Tabs;

            for (int i = 0; i < Globals.Values.TabsMain.Children.Count; i++)
            {
                if (i + 1 == tab)
                {
                    Globals.Values.TabsMain.CurrentPage = Globals.Values.TabsMain.Children[i];
#pragma warning disable CS0618
                    Messager.Notify.All("PopToRoot");
#pragma warning restore CS0618
                    return;
                }
            }
        }

        /// <summary>
        /// Each positive count swallows one OnItemSelected call and is decremented, letting taps be
        /// ignored.
        /// </summary>
        int didMyself { get; set; }

        public async void OnItemSelected(object myItem, Touch.TapEventArgs e)
        {
            if (didMyself > 0)
            {
                didMyself--;
                return;
            }

            // The navigation target is the current tab page when tabs exist, otherwise the detail
            // page.
            INavigation navigateFrom = null;
            if (Globals.Values.TabsMain != null)
                navigateFrom = Globals.Values.TabsMain?.CurrentPage.Navigation;
            else
                navigateFrom = Detail?.Navigation;

            // The menu closes on every tap, even when the tapped object is not a MenuPageItem.
            IsPresented = false;
            var item = myItem as MenuPageItem;

            if (item == null)
                return;


            // A custom OnSelected action takes precedence over every key and target below.
            if (item.OnSelected != null)
            {
                item.OnSelected?.Invoke();
                return;
            }

            if (item.Key == "exit")
            {
                CoreBase.Native.CloseApp();
                return;
            }

            if (item.Key == "www")
            {
                await Core.Current.PushInstance(typeof(Webpage), "http://www.photo-studio.example", "Photo Studio", "");
                return;
            }

            if (item.Key == "login")
            {
                return;
            }

            if (item.Key == "logoff" || item.Key == "logout")
            {
                await Core.Current.ShowPrompt("Выйти из учетной записи? Вы сможете войти в нее снова позднее на любом устройстве, иcпользуя прежний номер телефона.");
                return;
            }
            if (item.Key == "link")
            {
                var wwwuri = item.Url;
                await Core.Current.PushInstance(typeof(Webpage), wwwuri, item.Title, "");
                return;
            }

            // Maps the item to a 1-based position counting only visible tabs. With TabsList
            // [A,B,C], visibility [true,false,true] and an item targeting C, index 0 gives count
            // 1, index 1 is skipped and index 2 gives count 2, so Tab becomes 2. The result is
            // stored on the item itself.
            if (item.PseudoTab)
            {

                var count = 0;

                var visible = Core.Current.GetTabsVisibility();
                int idx = -1;

                foreach (var tab in TabsAndMenu.TabsList)
                {
                    idx++;
                    // Tabs beyond the end of the visibility list count as visible.
                    if (idx >= visible.Count || visible[idx])
                    {
                        count++;

                        // && binds tighter than ||, so this reads as (page class match and
                        // non-null) or (content class match and non-null); null types never match.
                        if (item.TargetType == tab.PageClass && item.TargetType != null || item.ContentType == tab.ContentClass && item.ContentType != null)
                        {
                            var tName = "Unknown";
                            if (item.TargetType != null)
                                tName = item.TargetType.Name.ToString();
                            if (item.ContentType != null)
                                tName = item.ContentType.Name.ToString();

                            App.Logger.Info("Menu", tName);

                            item.Tab = count;

                            await navigateFrom.PopToRootAsync();
                            break;
                        }
                    }
                }
                // When no visible tab matched, the tab bar selection is cleared and the item opens
                // as a normal page below.
                if (item.Tab < 1)
                {
                    Globals.Values.TabsMain.HideSelection();
                }
            }

            // When tabs are disabled, a positive Tab falls through and the item opens as a page
            // instead.
            if (item.Tab > 0)
            {
                if (Core.Current.HasTabs)
                {
                    SelectTab(item.Tab);
                    return;
                }
            }

            if (item.TargetType == TabsType)
            {
                Detail = Tabs; return;
            }

            // NeedTransition is one-shot: it is cleared on first use, so later taps on the same
            // item skip the transition page and its 300 ms wait.
            if (item.NeedTransition)
            {
                item.NeedTransition = false;

                Transition.pagetype = item.TargetType;
                Transition.once = false;
                Detail = new NavigationPage(Transition);

                await Task.Delay(300);
            }


            // ContentType wins over TargetType; content opens inside a WrapContent through
            // GetMyPage.
            if (item.ContentType != null)
            {
                App.Logger.Info("Menu", item.ContentType.Name);
                await GetMyPage(item.ContentType, item.Modal, true, item.Title, item.PseudoTab, item.ContentIsFullScreen);
            }
            else
            {
                await GetMyPage(item.TargetType, item.Modal, false, item.Title, item.PseudoTab);
            }
        }

        public async Task PushContent(string content, string param, string reserved = null)
        {
            // While another navigation holds _opening the call returns at once, and the stored
            // push command is then left in settings untouched.
            if (_opening) return;
            _opening = true;

            // The stored command and parameter are cleared before acting, so a later read of these
            // settings finds nothing pending.
            Settings.Current.AddOrUpdateValue("PushCommand", "");
            Settings.Current.AddOrUpdateValue("PushCommandParam", "");

            INavigation nav = Core.Current.Navigation;

            switch (content)
            {
                case "promo":
                    break;
                // The URL is first opened natively; only when OpenUrl returns false is it shown in
                // a Webpage. A null param reaches OpenUrl as an empty string. "promo" and unknown
                // kinds only clear the settings.
                case "url":
                    if (!NorvoNia.Xam.CoreBase.Native.OpenUrl(param ?? ""))
                    {
                        await Core.PushInstance(nav, typeof(Webpage), param, ResStrings.PageNewsTitle, "");
                    }

                    break;
                case "www":
                    await Core.PushInstance(nav, typeof(Webpage), param, ResStrings.PageNewsTitle, "");
                    break;
                default:
                    break;
            }

            if (Globals.Values.bFromModal)
            {
                Globals.Values.bFromModal = false;
            }

            _opening = false;
        }

        bool _opening { get; set; }
        async Task GetMyPage(Type page, bool modal, bool isContent = false, string title = null, bool pseudoTab = false, bool contentFullScreen = false)
        {
            // A call made while a navigation is in progress is dropped. Once any GetMyPage has
            // started, such a dropped call also schedules _opening to be cleared 1500 ms later,
            // which releases a lock left by PushContent.
            if (_opening)
            {
                if (canUnlockOpening)
                {
                    Device.StartTimer(TimeSpan.FromMilliseconds(1500), () =>
                    {
                        _opening = false;
                        return false;
                    });
                }

                return;
            }
            _opening = true;
            canUnlockOpening = true;

            try
            {
                INavigation navigateFrom = null;
                if (Globals.Values.TabsMain != null)
                    navigateFrom = Globals.Values.TabsMain?.CurrentPage.Navigation;
                else
                    navigateFrom = Detail?.Navigation;

                // The menu's item 0 is clicked before any navigation starts.
                Globals.Values.AppMenu.ClickMenuItem(0);

                if (!isContent)
                {
                    if (modal)
                    {
                        await Core.PushInstanceModal(navigateFrom, page);
                    }
                    else if (!pseudoTab)
                    {
                        await Core.PushInstance(navigateFrom, page);
                    }
                    else
                    {
                        await Core.PushInstancePseudoTab(navigateFrom, page);
                    }
                }
                else
                {
                    // When a WrapContent for the same content type is already on the stack,
                    // nothing is pushed and finally still releases the lock. Otherwise the stack
                    // is popped to root, so the content replaces whatever was open.
                    foreach (var p in navigateFrom.NavigationStack)
                    {
                        if (p is NorvoNia.Pages.WrapContent)
                        {
                            if (((NorvoNia.Pages.WrapContent)p).ContentType == page)
                            {
                                return;
                            }
                        }
                    }
                    await navigateFrom.PopToRootAsync();

                    var twrap = new NorvoNia.Pages.WrapContent(page, contentFullScreen);
                    if (title != null)
                    {
                        twrap.Title = title;
                    }

                    if (modal)
                    {
                        await Core.PushInstanceModal(navigateFrom, twrap);
                    }
                    else
                    {
                        if (pseudoTab)
                        {
                            twrap.PseudoTab = true;
                        }
                        await Core.PushInstance(navigateFrom, twrap);
                    }
                }

                if (Globals.Values.bFromModal)
                {
                    Globals.Values.bFromModal = false;
                }
            }
            catch (Exception ex)
            {
                // Failures are written to the console and swallowed, and finally always clears
                // _opening so later taps are not blocked.
                Console.WriteLine(ex);
            }
            finally
            {
                _opening = false;
            }
        }


        /// <summary>
        /// Opening and closing the menu both go through IsPresented, the same property
        /// OnItemSelected clears on each tap.
        /// </summary>
        public void ShowMenu()
        {
            this.IsPresented = true;
        }

        public void CloseMenu()
        {
            this.IsPresented = false;
        }
    }
    /// <summary>
    /// Plain MasterDetailPage subclass used as the base of RootPageX.
    /// </summary>
    public class RootBase : MasterDetailPage
    {
        public RootBase() : base() { }
    }
}
