/*
 * Hosts one swappable content view in either a scrolling container or a full-screen container,
 * plus an optional popup view, and wraps them with a nav bar, a status bar, a wallpaper and
 * overlay headers. Bindable properties are the main way callers drive the page: OnPropertyChanged
 * routes each change onto the matching XAML control, posting the write to the main thread.
 * Lifecycle events, back presses, tab switches and nav bar icon taps are passed on to the current
 * content found by GetContent, and command strings travel between the page, its content and its
 * popup. The scroll position moves and fades the nav bar and decides when the overlay header and
 * scroll-up button appear. Controls are set up in the constructor on Android and other non-iOS
 * platforms, and on the first OnAppearing on iOS. ReleaseOnClosing removes the subscriptions the
 * constructor made.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Threading.Tasks;
using AnimatedNavi.Forms;
using NorvoNia.Common.Constants;
using NorvoNia.Specials;
using NorvoNia.Touch;
using NorvoNia.UI;
using NorvoNia.Utils;
using NorvoNia.Xam;
using NorvoNia.Xam.Antispam;
using FFImageLoading.Transformations;
using ResX;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorvoNia.Common.Dto;
using NorvoNia.Xam.Helpers;
using NorvoNia.Forms.Common.ResX;
using StatusBar = NorvoNia.UI.StatusBar;
using Page = Xamarin.Forms.Page;
using NorvoNia.Common.Helpers;
using NorvoNia.Framework;
using NorvoNia.Forms.Common;
using Xamarin.Forms.Internals;
using NorvoNia.Forms.Models;
using NorvoNia.Forms.Controls.PickerControl;

namespace NorvoNia.Pages
{
    
    
    /// <summary>
    /// Navigation page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PageEnhancedNav : NorvoNia.UI.EnhancedPage, AnimatedNavi.Forms.IAnimationPage

    {
            /// <summary>
            /// Stored for the animation framework through IAnimationPage; nothing in this class
            /// reads it.
            /// </summary>
            public IPageAnimation PageAnimation {get;set;}

            /// <summary>
            /// Both animation callbacks exist only to satisfy IAnimationPage and are empty; they
            /// are not virtual, so a subclass cannot hook them here.
            /// </summary>
            public void OnAnimationFinished(bool isPopAnimation)
            {

            }

            public void OnAnimationStarted(bool isPopAnimation)
            {

            }


        /// <summary>
        /// InitializeComponent has to run first, because every following step touches XAML-created
        /// controls such as cNavBar. MyPageType takes the runtime type's full name, so each
        /// subclass registers under its own name rather than the base class name.
        /// </summary>
        public PageEnhancedNav()
        {
            InitializeComponent();

            // What MainTabs reports in "TabSelected" and CurrentPageType
            MyPageType = GetType().ToString();

            // Released in ReleaseOnClosing
            MessagingCenter.Subscribe<Messager, string>(this, "TabSelected", OnTabSelectedMessage);
            // A NeedRestart broadcast tears the page down through ReleaseOnClosing without
            // removing it from navigation.
            MessagingCenter.Subscribe<Messager, string>(this, "NeedRestart", OnNeedRestartMessage);

            // Rotation re-measures the bars and widths; the handler is guarded against running
            // again while one pass is still in progress.
            OnRotation += OnPageRotated;

            // Search events from the nav bar go to three virtual hooks that are empty here;
            // ReleaseOnClosing detaches all three.
            cNavBar.SearchExecute += OnSearchExecute;
            cNavBar.SearchChanged += OnSearchChanged;
            cNavBar.SearchCanceled += OnSearchCanceled;

            // On iOS the controls are initialized in OnAppearing
            if (!CoreBase.IsIOS)
            {
                // The onceInit flag in OnAppearing makes sure the iOS path runs InitControls only
                // once per page instance.
                InitControls();
            }
        }


        #region public methods

        /// <summary>
        /// Callback that should be called when a service method returns a network error
        /// </summary>
        public async void ConnectionError()
        {
            // Stop the display of 'loader'
            StopTransparentContentLoader();

            // Display an alert of 'connection error'
            await Core.Current.Alert(ResStrings.ErrorConnection);

            // Replace the content with 'disconnected'
            ReplaceContent(typeof(ContentDisconnected));
        }


        /// <summary>
        /// Force replace type of icon of NavBar (Go back)
        /// </summary>
        protected virtual void SetGoBackNabIcon()
        {
            // If the display of the menu is permanently visible, 
            // the button takes the Go Back type, the menu button remains on the left
            if (AlwaysShowMenu)
            {
                // The drawer icon is reset on slot Left1 first, so with a permanent menu Left1
                // stays the menu and Left2 becomes the visible back arrow.
                SetDrawerMenuIcon();
                cNavBar.LeftIcon2Symbol.SetIcon(FontIcons.fa_long_arrow_left, "falight");
                cNavBar.ToggleButtonVisibility(NavBar.ButtonType.Left2, true);
            }
            else
            {
                // Without a permanent menu the back arrow takes over slot Left1, replacing the
                // drawer icon; OnLeftIcon1Clicked then treats a tap there as going back.
                cNavBar.LeftIcon1Symbol.SetIcon(FontIcons.fa_long_arrow_left, "falight");
            }

            // The overlay header, shown once the page has scrolled, always gets the back arrow on
            // its first left slot, whatever AlwaysShowMenu says.
            cOverlayNavBar.LeftIcon1Symbol.SetIcon(FontIcons.fa_long_arrow_left, "falight");
        }


        /// <summary>
        /// Force reset to icon of Navbar drawer menu
        /// </summary>
        protected virtual void SetDrawerMenuIcon()
        {
            // The main nav bar icon uses the default font family of SetIcon, while the overlay
            // icon names "falight" explicitly.
            cNavBar.LeftIcon1Symbol.SetIcon(FontIcons.fa_bars);
            cOverlayNavBar.LeftIcon1Symbol.SetIcon(FontIcons.fa_bars, "falight");
        }

        #endregion


        #region method Overridable

        /// <summary>
        /// Becomes true on the first OnAppearing on every platform; on iOS it is what stops
        /// InitControls from running again on later appearances.
        /// </summary>
        private bool onceInit;

        /// <summary>
        /// Activation of availability of the page (Actually process the display of the content)
        /// </summary>

        public bool Appeared { get; protected set; } = false;

        /// <summary>
        /// Order matters here: mark as appeared, run the one-time iOS set-up, choose the left icons
        /// once, fire activation, call the base, record the page as current on Android, start the
        /// entry animation, count the appearance, and finally tell the content.
        /// </summary>
        protected override void OnAppearing()
        {
            Appeared = true;

            // On iOS the controls are built on the first appearance rather than in the
            // constructor, so sizes and settings are read only once the page is really shown.
            if (CoreBase.IsIOS && !onceInit)
            {
                // Initialize the controls (Only when the page is displayed - in case of hot start of the application)
                onceInit = true;
                InitControls();   
                
                // WHEN APP STARTS COLD ONLY FIRSTPAGE GOT ONAPPEARING,
                // OTHER PAGES GETS IT WHEN POPPING TO THEM, SO WE MUST INIT STUFF THERE TOO.
            }
            else
            {
                // Reached on platforms other than iOS, or on later iOS appearances; on those
                // platforms InitControls already ran in the constructor, so only the tab shadow is
                // refreshed from IsInTabs.
                onceInit = true;
                cTabsShadow.IsVisible = IsInTabs;
            }

            // Update NavBar
            if (!MenuInit)
            {
                // The icon choice runs only while MenuInit is false, and it is set to true at the
                // end of this block, so later appearances keep the icons chosen the first time.
                cOverlayScrollUp.LeftIcon1Symbol.SetIcon(FontIcons.fa_arrow_to_top, "falight");

                // Initialization of the 'back navigation' arrow icon
                if ((IsChildInNavigationStack(IsModal) || IsModal) && !PseudoTab)
                {
                    // Both back-arrow branches need PseudoTab to be false; the first asks
                    // IsChildInNavigationStack with IsModal as its argument (or accepts a modal
                    // page), the second asks again with false.
                    ShowGoBack = true;
                    SetGoBackNabIcon();
                }
                else if (IsChildInNavigationStack(false) && !PseudoTab)
                {
                    ShowGoBack = true;
                    SetGoBackNabIcon();
                }
                else
                {
                    // Root pages, and any page marked PseudoTab, get the drawer icon, and a tap on
                    // Left1 then opens the menu.
                    ShowGoBack = false;
                    SetDrawerMenuIcon();
                }
                MenuInit = true;
            }

            // When a tab host exists, activation fires only if the host's CurrentPageType contains
            // this page's type name; Contains is a substring test, not an equality test.
            if (Globals.Values.TabsMain != null)
            {

                if (!string.IsNullOrEmpty(Globals.Values.TabsMain.CurrentPageType) && !string.IsNullOrEmpty(this.MyPageType) &&
                    Globals.Values.TabsMain.CurrentPageType.Contains(this.MyPageType))
                {
                    // On iOS activation is delayed by one second; returning false from the timer
                    // callback makes it a one-shot timer.
                    if (CoreBase.IsIOS)
                    {
                        // Called when appearing and current type is our, but let's delay a little...
                        Device.StartTimer(TimeSpan.FromSeconds(1.0), () =>
                        {
                            OnPageActivated();
                            return false;
                        });
                    }
                    else
                    {
                        OnPageActivated();
                    }
                }
            }
            else
            {
                // Without a tab host every appearance counts as an activation, again delayed by
                // one second on iOS.
                if (CoreBase.IsIOS)
                {
                    Device.StartTimer(TimeSpan.FromSeconds(1.0), () =>
                    {
                        OnPageActivated();
                        return false;
                    });
                }
                else
                {
                    OnPageActivated();
                }
            }

            base.OnAppearing();

            // The global current page is updated only on Android.
            if (Device.RuntimePlatform == Device.Android)
            {
                Globals.Values.CurrentPage = this;
            }

            // Only the very first appearance on iOS delays the entry animation, by 0.1 seconds;
            // TimesAppeared is incremented afterwards, so this check sees 0 only on that first
            // call.
            if (TimesAppeared == 0 && CoreBase.IsIOS)
            {
                Device.StartTimer(TimeSpan.FromSeconds(0.1), () =>
                {
                    AnimatingPage();
                    return false;
                });
            }
            else
            {
                this.AnimatingPage();
            }

            TimesAppeared++;

            // GetContent falls back to InsertContent, so the content is told even if it has not
            // yet been placed into its container.
            GetContent()?.OnAppearing();
        }




        /// <summary>
        /// Empty hook that subclasses override to react to commands raised by the content.
        /// </summary>
        public virtual void CommandFromContentRecieved(string command, string param)
        {

        }
        /// <summary>
        /// Uses the container selected by IsFullScreen; a null Content casts to null, and then the
        /// hook is skipped and the result is false. When content is present, the hook runs and the
        /// method always returns true.
        /// </summary>
        public bool CommandFromContent(string command, string param)
        {
            IncludedContent content = (IncludedContent)cContent.Content;
            if (IsFullScreen)
                content = (IncludedContent)cFullScreen.Content;

            if (content != null)
            {
                // An opportunity to block the command from the master page
                CommandFromContentRecieved(command, param);

                return true;
            }

            return false;
        }
        /// <summary>
        /// Delivers the command to whatever content sits in the active container; it returns false
        /// when that container is empty, even if InsertContent is set.
        /// </summary>
        public bool CommandToContent(string command, string param = null)
        {
            IncludedContent content = (IncludedContent)cContent.Content;
            if (IsFullScreen)
                content = (IncludedContent)cFullScreen.Content;

            if (content != null)
            {
                content.CommandToContentRecieved(command, param);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows the items as a single-choice list popup and hands the chosen one to onSelected.
        /// </summary>
        public void ShowWithSlideCards(string title, List<OptionItem> items, bool animate, Func<OptionItem, Task> onSelected)
        {
            // Single selection: the submit command receives the picked item, and onSelected is
            // awaited only when that item is an OptionItem and a callback was given.
            var picker = new MultiPicker
            {
                Title = title,
                ItemsSource = items,
                Multiselect = false,
                CommandOnSubmit = new Command(async context =>
                {
                    if (context is OptionItem selected && onSelected != null)
                        await onSelected(selected);
                })
            };
            // The popup push is not awaited, so this method returns before the popup has finished
            // appearing.
            PopupNavigation.Instance.PushAsync(picker, animate);
        }



        /// <summary>
        /// True only when this page is among the tab host's pages and its index equals the last
        /// saved tab. For example, with pages A, B, C and this page as B (index 1), LastTab 1 gives
        /// true and LastTab 2 gives false.
        /// </summary>
        public bool IsStartupInTabs()
        {
            if (Globals.Values.TabsMain != null && Globals.Values.TabsMain.Pages != null)
            {
                var indexOf = Globals.Values.TabsMain.Pages.IndexOf(this);
                if (indexOf > -1)
                {
                    if (indexOf == Settings.Current.LastTab)
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reports the tab host's Rendered flag, or false when no tab host exists yet.
        /// </summary>
        public bool TabsRendered()
        {
            if (Globals.Values.TabsMain != null)
            {
                return Globals.Values.TabsMain.Rendered;
            }
            return false;
        }



        /// <summary>
        /// Writes straight to the wallpaper control without checking the range of the value.
        /// </summary>
        public void DarkenWallpaper(double howMuch)
        {

            this.cWallpaperImage.Darken = howMuch;
        }



        #endregion






        #region public virtual extended overlays from popup

        /// <summary>
        /// Empty hook; CommandFromPopup calls it after the content has received the same command.
        /// </summary>
        public virtual void CommandFromPopupRecieved(string command, string param)
        {

        }
        /// <summary>
        /// Popup commands go to the content first and then to the page's hook, and only when the
        /// active container holds content; otherwise neither is called and the result is false.
        /// </summary>
        public bool CommandFromPopup(string command, string param)
        {
            IncludedContent content = (IncludedContent)cContent.Content;
            if(IsFullScreen)
                content = (IncludedContent)cFullScreen.Content;

            if (content != null)
            {
                // Sent to the specific page as given
                content.CommandFromPopupRecieved(command, param);

                // Also sent to virtual
                CommandFromPopupRecieved(command, param);

                return true;
            }

            return false;
        }
        /// <summary>
        /// Unlike the content methods, this always uses cPopup, whatever IsFullScreen says.
        /// </summary>
        public bool CommandToPopup(string command, string param)
        {
            IncludedPopup content = (IncludedPopup) cPopup.Content;
            if (content != null)
            {
                content.CommandToPopupRecieved(command, param);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only changes where the popup container is placed; its visibility is controlled
        /// separately by ShowPopup and HidePopup.
        /// </summary>
        public void LayoutPopup(LayoutOptions horizontalOptions, LayoutOptions verticalOptions)
        {
            cPopup.HorizontalOptions = horizontalOptions;
            cPopup.VerticalOptions = verticalOptions;
        }
        public void ShowPopup(bool visible = true)
        {
            cPopup.IsVisible = visible;
        }

        public void HidePopup()
        {
            cPopup.IsVisible = false;
        }

        #endregion




        /// <summary>
        /// Image put back on the wallpaper control when the Wallpaper property is set to null.
        /// </summary>
        private ImageSource WallpaperBackup { get; set; }
        private static ImageSource imgNavBarDefault { get; set; }

        /// <summary>
        /// Full type name set in the constructor; it is searched for in TabSelected messages and in
        /// the tab host's CurrentPageType.
        /// </summary>
        public string MyPageType { get; set; }
        


        /// <summary>
        /// Creates content without adding it to the parent (for further replacement, for example)
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool CreateContent(System.Type type)
        {
            // Creates the content only if none exists, through a constructor that takes the page
            // as its single argument. Unlike ReplaceContent it does not call Init. Assigning
            // InsertContent still reaches OnPropertyChanged, which puts the view into the active
            // container on the main thread. The method always returns true.
            if (InsertContent == null)
            {
                // Initializing the place to display the content
                var contentView = (IncludedContent)Activator.CreateInstance(type, this);
                InsertContent = contentView;
            }
            return true;
        }

        /// <summary>
        /// Change the displayed content on the current page
        /// Will only work from the master page itself !
        /// </summary>
        public bool ReplaceContent(System.Type type, params object[] args)
        {
            // Only args[0] is passed on, as the second constructor argument; extra arguments are
            // ignored. For example, ReplaceContent(typeof(X), id, "a") builds new X(this, id).
            // Init runs before the assignment, and the InsertContent setter disposes the content
            // it replaces.
            if (args.Length > 0)
            {
                var contentView = (IncludedContent)Activator.CreateInstance(type, this, args[0]);

                contentView.Init(this);
                InsertContent = contentView;
            }
            else
            {
                var contentView = (IncludedContent)Activator.CreateInstance(type, this);

                contentView.Init(this);
                InsertContent = contentView;
            }
            return true;
        }

        /// <summary>
        /// Replacing the displayed pop-up 
        /// (Only via the main page or if a transition is needed from another pop-up)
        /// </summary>
        public bool ReplacePopup(System.Type type)
        {
            // The popup type needs a constructor taking the page; the assignment raises a property
            // change that sets cPopup.Content on the main thread. The method always returns true.
            var contentView = (IncludedPopup)Activator.CreateInstance(type, this);
            InsertPopup = contentView;
            return true;
        }



        /// <summary>
        /// Indent of the real appearance of the page after rendering
        /// </summary>
        public int TimesAppeared { get; private set; } = 0;


        /// <summary>
        /// Perform page transition animation only once
        /// </summary>
        public virtual void AnimatingPage()
        {
            // Passes the animation to the content of the active container only, with no fallback
            // to InsertContent; nothing happens if the container is still empty.
            IncludedContent content = (IncludedContent)cContent.Content;
            if (IsFullScreen)
                content = (IncludedContent)cFullScreen.Content;

            if (content != null)
            {
                content.AnimatingPage();
                return;
            }
        }

        /// <summary>
        /// possible to prepare for page animations. 
        /// </summary>
        public virtual void PreparingPageAnimations()
        {
            // Called from OnDisappearing, so content can reset its animated state before the page
            // is shown again.
            IncludedContent content = (IncludedContent)cContent.Content;
            if (IsFullScreen)
                content = (IncludedContent)cFullScreen.Content;

            if (content != null)
            {
                content.PreparingPageAnimations();
                return;
            }
        }


        /// <summary>
        /// GoBack is going on now
        /// </summary>
        public bool GoBackLocked { get; set; } = false;


        /// <summary>
        /// Prehandling to go back
        /// </summary>
        /// <param name="cannotGoBack">Can we be leaving a page?</param>
        public virtual async Task<bool> OnBeforeGoBack(bool cannotGoBack)
        {
            // The argument is stored in CanNotGoBack before the content is told. In this base
            // version the result always equals the argument, and every caller here passes false; a
            // subclass can block leaving by overriding this and calling the base with true, which
            // the callers then see through CanNotGoBack or the result.
            CanNotGoBack = cannotGoBack;

            GetContent()?.OnBeforeGoBack();

            return CanNotGoBack;
        }


        /// <summary>
        /// Read right after OnBeforeGoBack by GoBack and by the two left-icon handlers, to cancel
        /// the navigation.
        /// </summary>
        bool CanNotGoBack { get; set; } = false;


        /// <summary>
        /// Go to the previous page, or the menu if navigation
        /// </summary>
        public async Task GoBack()
        {

            // Clear focus from all fields here so that keyboard does dissapears on android when sliding out.
            await OnBeforeGoBack(false);
            // A blocked back step stops here, before Popping is raised.
            if (CanNotGoBack)
                return;

            // Navigate back when there is a page beneath this one or the page is modal; Popping is
            // raised first, so listeners see the page before it leaves. On a root page the menu
            // opens instead.
            if (Navigation.NavigationStack.Count > 1 || IsModal)
            {
                Popping?.Invoke(this, new NavigationEventArgs(this));
                await NavigateBack();
            }
            else
            {
                ShowMenu();
            }
        }

        /// <summary>
        /// Runs the same pre-leave step as going back, then releases subscriptions and content,
        /// without navigating anywhere.
        /// </summary>
        public async Task Destroy()
        {
            // Clear focus from all fields here so that keyboard does dissapears on android when sliding out.
            await OnBeforeGoBack(false);
            ReleaseOnClosing();
        }


        /// <summary>
        /// Handler for pressing the back key to return to a higher page
        /// </summary>
        public async void HandlerGoBack(object sender, EventArgs e)
        {
            // async void adapter, so GoBack can be attached as an ordinary event handler.
            await GoBack();
        }


        /// <summary>
        /// Returning true tells Xamarin.Forms the press was handled. The threshold is 1 page inside
        /// tabs, 2 otherwise, and 1 on the modal stack for modal pages. For example, a page outside
        /// tabs with a NavigationStack count of 1 is below 2 and enters the press-again-to-exit
        /// path, while a count of 3 navigates back.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            IReadOnlyList<Page> stack = Navigation.NavigationStack;
            int btnPressesNeeded = IsInTabs ? 1 : 2;

            if (IsModal)
            {
                stack = Navigation.ModalStack;
                btnPressesNeeded = 1;
            }

            // normal page
            // tabs header has 1 page, tabs itself has 2, app root has 3 if alert
            if (stack.Count < btnPressesNeeded)
            {
                // A second press within the window returns false, so the platform runs its default
                // back handling.
                if (maybe_exit)
                    return false;

                // First press: show a toast, consume the press, and open a two-second window in
                // which a second press is let through.
                Toast.ShortMessage(ResStrings.PressBACKOnceAgain);
                maybe_exit = true;

                // One-shot timer that closes the exit window after two seconds.
                Device.StartTimer(TimeSpan.FromSeconds(2.0), () =>
                {
                    maybe_exit = false;
                    return false;
                });

                return true;
            }
            

            // The method has to return synchronously, so the awaited navigation is posted and true
            // is returned at once. A true result from OnBeforeGoBack cancels the step, and the
            // stack is checked again inside the post because it may have changed by then.
            Device.BeginInvokeOnMainThread( async () =>
            {
                // Clear focus from all fields here so that keyboard does dissapears on android when sliding out.
                if(await OnBeforeGoBack(false))
                    return;

                // If we can navigate, nav back
                if(Navigation.NavigationStack.Count>1 || IsModal)
                {
                    Popping?.Invoke(this, new NavigationEventArgs(this));

                    await NavigateBack();

                }
            });
           

            return true;
        }


        /// <summary>
        /// True only during the two seconds after the first back press on a root page.
        /// </summary>
        private bool maybe_exit { get; set; } = false;


        /// <summary>
        /// Raised just before NavigateBack on every back path in this class: GoBack, the hardware
        /// back button, and the two left icons.
        /// </summary>
        public EventHandler<NavigationEventArgs> Popping { get; set; }

        /// <summary>
        /// The content is disposed first, then the base page.
        /// </summary>
        public override void OnDisposing()
        {
            GetContent()?.OnDisposing();
            base.OnDisposing();
        }

        /// <summary>
        /// Re-runs the whole appearing sequence on request; this also counts as an appearance in
        /// TimesAppeared and can fire OnPageActivated again.
        /// </summary>
        public void SignalAppearing()
        {
            OnAppearing();
        }
        /// <summary>
        /// The content hears about tab activation before the base page.
        /// </summary>
        public override void OnTabActivated()
        {
            GetContent()?.OnTabActivated();
            base.OnTabActivated();
        }
        /// <summary>
        /// Same order as activation: the content first, then the base page.
        /// </summary>
        public override void OnTabDisactivated()
        {
            GetContent()?.OnTabDisactivated();
            base.OnTabDisactivated();

        }

        /// <summary>
        /// The base runs before the animations are prepared and before the content is told.
        /// </summary>
        protected override void OnDisappearing()
        {
            Appeared = false;

            base.OnDisappearing();
            PreparingPageAnimations();

            GetContent()?.OnDisappearing();
        }


        /// <summary>
        /// Prefers the active container's content; if that container is still empty, for example
        /// before the main-thread post that places a new InsertContent has run, it returns
        /// InsertContent itself.
        /// </summary>
        public IncludedContent GetContent()
        {
            IncludedContent content = (IncludedContent)cContent.Content;
            if (IsFullScreen)
                content = (IncludedContent)cFullScreen.Content;

            if (content == null)
            {
                content = InsertContent;
            }

            return content;
        }

        /// <summary>
        /// Exposes the page's root grid to callers that need to add or measure views.
        /// </summary>
        public View GetContainer()
        {
            return MainGrid;
        }

        #region IDisposable Support

        /// <summary>
        /// Reverses the constructor's subscriptions and the binding context subscription. A context
        /// that does not implement INotifyPropertyChanged makes the cast throw, and that exception
        /// is swallowed. Content gets a tab-deactivation notice and is then disposed, the popup is
        /// disposed, and finally the base is released.
        /// </summary>
        public override void ReleaseOnClosing()
        {
            MessagingCenter.Unsubscribe<Messager, string>(this, "TabSelected");
            MessagingCenter.Unsubscribe<Messager, string>(this, "NeedRestart");

            OnRotation -= OnPageRotated;

            cNavBar.SearchExecute -= OnSearchExecute;
            cNavBar.SearchChanged -= OnSearchChanged;
            cNavBar.SearchCanceled -= OnSearchCanceled;

            if (BindingContext != null)
            {
                try
                {
                    this._oldBindingContext = (INotifyPropertyChanged)BindingContext;
                    ((INotifyPropertyChanged)BindingContext).PropertyChanged -= OnBindingContextPropertyChanged;
                }
                catch { }
            }


            // The content is told it was deactivated before Dispose, so it can stop work it
            // started on activation.
            if (InsertContent != null)
            {
                InsertContent?.OnTabDisactivated();
                InsertContent.Dispose();
            }
            if (InsertPopup != null)
            {
                InsertPopup.Dispose();
            }

            base.ReleaseOnClosing();
        }

        #endregion




        /// <summary>
        /// Empty hook run when the page becomes the visible one, from OnAppearing or a matching
        /// TabSelected message, one second late on iOS.
        /// </summary>
        public virtual void OnPageActivated()
        {

        }

        /// <summary>
        /// Acts only when the message contains this page's type name (a substring match); a null or
        /// empty message is ignored.
        /// </summary>
        public virtual void OnTabSelected(object sender, NorvoNia.Models.MessageEventArgs e)
        {
            var args = e;
            if (!string.IsNullOrEmpty(args?.Message) && args.Message.Contains(this.MyPageType))
            {
                if (CoreBase.IsIOS)
                {
                    Device.StartTimer(TimeSpan.FromSeconds(1.0), () =>
                    {
                        OnPageActivated();
                        return false;
                    });
                }
                else
                {
                    OnPageActivated();
                }
            }
        }

        /// <summary>
        /// Wraps the MessagingCenter string into the event-args shape that OnTabSelected overrides
        /// expect.
        /// </summary>
        private async void OnTabSelectedMessage(Messager sender, string arg)
        {
            var args = new NorvoNia.Models.MessageEventArgs();
            args.Message = arg;
            OnTabSelected(this, args);
        }

        /// <summary>
        /// Releases subscriptions and content only; the page stays on the navigation stack.
        /// </summary>
        private async void OnNeedRestartMessage(Messager sender, string arg)
        {
            ReleaseOnClosing();
        }



        /// <summary>
        /// Empty search hooks, fed by the nav bar events attached in the constructor.
        /// </summary>
        public virtual void OnSearchChanged(object sender, NorvoNia.Models.MessageEventArgs e)
        {
        }
        public virtual void OnSearchCanceled(object sender, NorvoNia.Models.MessageEventArgs e)
        {
        }
        public virtual void OnSearchExecute(object sender, NorvoNia.Models.MessageEventArgs e)
        {
        }

        /// <summary>
        /// Passes the request straight to the nav bar.
        /// </summary>
        public void AnimateIcon()
        {
            cNavBar.AnimateIcon();
        }

        /// <summary>
        /// Set only while OnPageWasRotated is running, so a rotation raised during that call is
        /// dropped rather than nested.
        /// </summary>
        bool lockrotating { get; set; } = false;

        void OnPageRotated(object sender, NiftyPage.RotationEventArgs e)
        {
            if (!lockrotating)
            {
                lockrotating = true;
                OnPageWasRotated();
                lockrotating = false;
            }
        }

        /// <summary>
        /// Re-measures the bars and width limits first, then lets the content adapt to the new
        /// sizes.
        /// </summary>
        public virtual async void OnPageWasRotated()
        {
            UpdateControls();
            GetContent()?.OnUpdatedControls();
        }

        // if true, and this is fullscreen, the containing component still makes content constrained (handy for music playing page).
        public bool FullScreenConstrained
        {
            get { return (bool)GetValue(FullScreenConstrainedProperty); }
            set { SetValue(FullScreenConstrainedProperty, value); }
        }
        public static readonly BindableProperty FullScreenConstrainedProperty = BindableProperty.Create(nameof(FullScreenConstrained), typeof(bool), typeof(PageEnhancedNav), true, BindingMode.OneWay);

        /// <summary>
        /// MaxWidth (550 by default) becomes the WidthRequest of cContent, and of cFullScreen only
        /// when FullScreenConstrained is set. A value of -1 is Xamarin.Forms' unset WidthRequest.
        /// </summary>
        void UpdateControls()
        {
            if (MaxWidth < 0)
            {
                cContent.WidthRequest = MaxWidth;
                if (FullScreenConstrained)
                    cFullScreen.WidthRequest = MaxWidth;
            }
            else
            {
                cContent.WidthRequest = MaxWidth;
                if (FullScreenConstrained)
                    cFullScreen.WidthRequest = MaxWidth;
            }

            // Real size we should be in <- these 2
            var StatusBarHeight = cNavStatusBar.Update(Orientation);
            // The status bar control returns its height for the current orientation, and a spacer
            // box is sized to match.
            boxStatusBar.HeightRequest = StatusBarHeight; 

            var NavbarHeight = cNavBar.Update(Orientation);
            // Same for the nav bar; its box spacer is what moves together with the bar when
            // scrolling.
            boxNavBar.HeightRequest = NavbarHeight;

            // So we have the padding exactly in size of status & nav bars
            cNavBarPadding.HeightRequest = NavbarHeight + StatusBarHeight;

            // since 1.98 this now has content inside, so status bar no longer will overlap the content
            cNavBarPadding2.HeightRequest = NavbarHeight + StatusBarHeight;

            // On Android the navigation background image is resized from the two bars' requested
            // heights on every layout pass, not only in InitControls.
            if (CoreBase.IsAndroid)
            {
                // Because of android osx
                imgNavigationBack.HeightRequest = cNavStatusBar.HeightRequest + cNavBar.HeightRequest;
            }

            // The overlay header is re-measured too, so it matches the new orientation when it is
            // shown.
            cOverlayNavBar.Update(Orientation);
        }

        /// <summary>
        /// Virtual so subclasses can choose another wallpaper; the base takes the image id from the
        /// global settings and the darkening from PageOptions.
        /// </summary>
        protected virtual void SetupWallpaper()
        {
            ControlWallpaper.CustomImageId = Core.Current.Info.Wallpaper;
            ControlWallpaper.Darken = PageOptions.FadeWallpaper;
        }


        /// <summary>
        /// Null until InitControls runs, which on iOS is the first appearance.
        /// </summary>
        public WallpaperImage ControlWallpaper { get; private set; }

        /// <summary>
        /// InitContents comes first so visibility matches IsFullScreen. Left2 starts hidden, and
        /// SetGoBackNabIcon reveals it when a permanent menu is on. Setting CustomPatternId loads
        /// the navigation background through OnPropertyChanged. At the end cNavBar's binding
        /// context becomes this page, so nav bar bindings read the page's properties.
        /// </summary>
        private void InitControls()
        {
            InitContents();

            ToggleButtonVisibility(NavBar.ButtonType.Left2, false);

            ControlWallpaper = cWallpaperImage;
            SetupWallpaper();
            
            CustomPatternId = Core.Current.Info.Pattern;

            // The background opacity is the inverse of the configured fade, e.g. a FadePattern of
            // 0.3 gives an opacity of 0.7.
            NavigationBackgroundOpacity = 1.0 - Core.Current.Info.FadePattern;

            imgNavigationBack.HeightRequest = cNavStatusBar.HeightRequest + cNavBar.HeightRequest;

            if (CoreBase.IsIOS)
            {
                // Compares the stored model string for an exact match; any other value shows the
                // shadowed status bar.
                if (Settings.Current.iModel != "iPhone X")
                {
                    cNavStatusShadowed.IsVisible = true;
                }
                else
                {
                    cNavStatusShadowed.IsVisible = false;
                }
            }
            else
            {
                // Outside iOS the tab shadow is only turned on here; AddedToTabs turns it on for
                // pages added to tabs later.
                if (IsInTabs)
                {
                    cTabsShadow.IsVisible = true;
                }
            }

            // Not awaited; ScrollToTop swallows its own exceptions, so the set-up goes on at once.
            ScrollToTop(false);

            // UpdateControls
            UpdateControls();

            // Apply our binding
            cNavBar.BindingContext = this;
        }

        /// <summary>
        /// Marks the page as a tab page, which also lowers the back button threshold in
        /// OnBackButtonPressed from 2 to 1, then calls the subclass hook.
        /// </summary>
        public void AddedToTabs()
        {
            if (CoreBase.IsAndroid)
            {
                cTabsShadow.IsVisible = true;
            }


            this.IsInTabs = true;
            OnAddedToTabs();
        }

        /// <summary>
        /// Empty hook, run after IsInTabs has been set.
        /// </summary>
        public virtual void OnAddedToTabs()
        {

        }


        /// <summary>
        /// Runs only when ShowScrollUp changes, and clamps pos to the range 0 to MainScroll.Height.
        /// With ratio r = |1 - H/(H - pos)|, H = 600 and a 44-high bar: pos 0 gives r 0, the bar in
        /// place and opacity 1; pos 300 gives r 1, the bar moved up 44 and opacity 0.
        /// </summary>
        private void UpdateNavScroll(double pos)
        {
            if (pos < 0)
                pos = 0;

            // Nothing moves until both the bar and the scroll view have real sizes; before layout
            // their heights are not positive.
            if (pos >= 0 && cNavBar.Height > 0 && MainScroll.Height > 0)
            {
                if (pos > MainScroll.Height)
                    pos = MainScroll.Height;

                var r = System.Math.Abs(1-(MainScroll.Height / (MainScroll.Height - pos)));

                var navTrans = -cNavBar.Height * r;
                var navTransA = 1.0;

                if (navTrans <= 0)
                {
                    cNavBar.TranslationY = navTrans;
                    boxNavBar.TranslationY = navTrans;
                    // Opacity is 2 - |1 - navTrans/barHeight|, which falls from 1 to 0 as the bar
                    // slides up by its own height.
                    navTransA = 2.0 - System.Math.Abs(1 - (navTrans / cNavBar.Height));
                }
                else
                {
                    cNavBar.TranslationY = 0;
                    boxNavBar.TranslationY = 0;
                }

                // The background image follows the bar but never moves further than one bar height
                // up.
                if (navTrans >= -cNavBar.Height)
                {
                    imgNavigationBack.TranslationY = navTrans;
                }
                else
                {
                    imgNavigationBack.TranslationY = -cNavBar.Height;
                }

                gridNavi.Opacity = navTransA;

                // The overlay appears once the shift is larger than the bar height, which is when
                // r > 1, that is when pos > H/2 (over 300 in the example above).
                if (System.Math.Abs(navTrans) > cNavBar.Height)
                {
                    cOverlayNavBar.IsVisible = true;
                }
                else
                {
                    cOverlayNavBar.IsVisible = false;
                }
            }
        }


        /// <summary>
        /// Default true. Changing it re-applies the nav bar scroll state, and ProcessScrollingState
        /// reads it to show or hide the scroll-up button.
        /// </summary>
        public bool ShowScrollUp
        {
            get { return (bool)GetValue(ShowScrollUpProperty); }
            set { SetValue(ShowScrollUpProperty, value); }
        }
        public static readonly BindableProperty ShowScrollUpProperty = BindableProperty.Create(nameof(ShowScrollUp), typeof(bool), typeof(PageEnhancedNav), true, BindingMode.OneWay);



        // turns out MaxWidth = -1 happens on ipad when the app starts.
        public bool NoContentToDraw
        {
            get { return cContent.Width < 0 && cFullScreen.Width < 0; }
        }

        /// <summary>
        /// Created on the first tap with that tap's sender and arguments and reused afterwards, so
        /// repeated taps are filtered by one AntiSpamClick instance.
        /// </summary>
        private AntiSpamClick CNavBar_OnDownIconScrollUp_Clicker;
        private async void CNavBar_OnDownIconScrollUp(object sender, EventArgs e)
        {
            if (CNavBar_OnDownIconScrollUp_Clicker == null)
            { 
                CNavBar_OnDownIconScrollUp_Clicker = new AntiSpamClick(sender, e);
                CNavBar_OnDownIconScrollUp_Clicker.ClickFunc += async (object sEnder, EventArgs pArams) =>
                {
                    // The scroll is posted to the main thread and animated.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await ScrollToTop(true);
                    });
                };
            }

            CNavBar_OnDownIconScrollUp_Clicker.Click(sender, e);
        }

        /// <summary>
        /// Any exception from ScrollToAsync is swallowed, so callers that do not await this never
        /// see a failed task.
        /// </summary>
        public async Task ScrollToTop(bool animate)
        {
            try
            {
                await MainScroll.ScrollToAsync(0, 0, animate);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same lazy anti-spam wrapper as the scroll-up button, but built from a callback; a tap
        /// ends in OnLeftIcon1Clicked.
        /// </summary>
        private AntiSpamClick CNavBar_OnDownLeftIcon1_Clicker;
        private async void CNavBar_OnDownLeftIcon1(object sender, EventArgs e)
        {
            if (CNavBar_OnDownLeftIcon1_Clicker == null)
            {
                CNavBar_OnDownLeftIcon1_Clicker = new AntiSpamClick(CNavBar_OnDownLeftIcon1_Func);
            }

            CNavBar_OnDownLeftIcon1_Clicker.Click(sender, e);
        }

        private async void CNavBar_OnDownLeftIcon1_Func(object sender, EventArgs e)
        {
            OnLeftIcon1Clicked();
        }


        /// <summary>
        /// Wrapper for the second left icon; a tap ends in OnLeftIcon2Clicked.
        /// </summary>
        private AntiSpamClick CNavBar_OnDownLeftIcon2_Clicker;
        private async void CNavBar_OnDownLeftIcon2(object sender, EventArgs e)
        {
            if (CNavBar_OnDownLeftIcon2_Clicker == null)
            {
                CNavBar_OnDownLeftIcon2_Clicker = new AntiSpamClick(CNavBar_OnDownLeftIcon2_Func);
            }

            CNavBar_OnDownLeftIcon2_Clicker.Click(sender, e);
        }
        private async void CNavBar_OnDownLeftIcon2_Func(object sender, EventArgs e)
        {
            OnLeftIcon2Clicked();
        }

        /// <summary>
        /// The content handles the right icon before the page's own virtual handler.
        /// </summary>
        private AntiSpamClick CNavBar_OnDownRightIcon1_Clicker;
        private async void CNavBar_OnDownRightIcon1(object sender, EventArgs e)
        {
            if (CNavBar_OnDownRightIcon1_Clicker == null)
            {
                CNavBar_OnDownRightIcon1_Clicker = new AntiSpamClick(CNavBar_OnDownRightIcon1_Func);
            }
            
            CNavBar_OnDownRightIcon1_Clicker.Click(sender, e);
        }
        private async void CNavBar_OnDownRightIcon1_Func(object sender, EventArgs e)
        {
            GetContent()?.OnRightIcon1Clicked();
            OnRightIcon1Clicked();
        }


        /// <summary>
        /// Same order for the second right icon: content first, then the page.
        /// </summary>
        private AntiSpamClick CNavBar_OnDownRightIcon2_Clicker;
        private async void CNavBar_OnDownRightIcon2(object sender, EventArgs e)
        {
            if (CNavBar_OnDownRightIcon2_Clicker == null)
            {
                CNavBar_OnDownRightIcon2_Clicker = new AntiSpamClick(CNavBar_OnDownRightIcon2_Func);
            }

            CNavBar_OnDownRightIcon2_Clicker.Click(sender, e);
        }
        private async void CNavBar_OnDownRightIcon2_Func(object sender, EventArgs e)
        {
            GetContent()?.OnRightIcon2Clicked();
            OnRightIcon2Clicked();
        }

        /// <summary>
        /// Chosen once in OnAppearing from the page's position in navigation; it decides what a tap
        /// on Left1 does.
        /// </summary>
        public bool ShowGoBack
        {
            get { return (bool)GetValue(ShowGoBackProperty); }
            set { SetValue(ShowGoBackProperty, value); }
        }
        public static readonly BindableProperty ShowGoBackProperty = BindableProperty.Create(nameof(ShowGoBack), typeof(bool), typeof(PageEnhancedNav), false, BindingMode.OneWay);

        /// <summary>
        /// With ShowGoBack and AlwaysShowMenu, Left1 still shows the drawer icon (the back arrow
        /// sits on Left2), so it opens the menu. With ShowGoBack alone it goes back through the
        /// same cancellable step as GoBack, without checking the stack. Otherwise it opens the
        /// menu.
        /// </summary>
        public virtual async void OnLeftIcon1Clicked()
        {
            if (ShowGoBack)
            {
                if (AlwaysShowMenu)
                {
                    ShowMenu();
                }
                else
                {
                    // Clear focus from all fields here so that keyboard does dissapears on android when sliding out.
                    await OnBeforeGoBack(false);
                    if (CanNotGoBack)
                        return;

                    Popping?.Invoke(this, new NavigationEventArgs(this));
                    await NavigateBack();
                }
            }
            else
            {
                ShowMenu();
            }
        }


        /// <summary>
        /// Passes the request straight to the nav bar.
        /// </summary>
        public void AnimateLogoImage()
        {
            cNavBar.AnimateLogoImage();
        }


        /// <summary>
        /// With AlwaysShowMenu, Left2 holds the back arrow, so it navigates back. Otherwise a tap
        /// opens the menu only when there is a page beneath this one, and does nothing on a root
        /// page.
        /// </summary>
        public virtual async void OnLeftIcon2Clicked()
        {
            if (AlwaysShowMenu)
            {

                // Clear focus from all fields here so that keyboard does dissapears on android when sliding out.
                await OnBeforeGoBack(false);
                if (CanNotGoBack)
                    return;

                Popping?.Invoke(this, new NavigationEventArgs(this));
                await NavigateBack();
            }
            else if (Navigation.NavigationStack.Count > 1)
            {
                ShowMenu();
            }
        }

        /// <summary>
        /// Empty; runs after the content's own OnRightIcon1Clicked.
        /// </summary>
        public virtual void OnRightIcon1Clicked()
        {

        }

        /// <summary>
        /// Empty; runs after the content's own OnRightIcon2Clicked.
        /// </summary>
        public virtual void OnRightIcon2Clicked()
        {

        }


        /// <summary>
        /// Clearing PageOffline swaps the offline panel back for the scroll view through
        /// OnPropertyChanged, before the reconnect is asked for.
        /// </summary>
        private void On_btnConnect(object sender, EventArgs e)
        {
            PageOffline = false;
            Core.Current.Reconnect();
        }

        #region Binding

        /// <summary>
        /// The context this page subscribed to, kept so it can be unsubscribed when the binding
        /// context changes or the page is released.
        /// </summary>
        private INotifyPropertyChanged _oldBindingContext;

        /// <summary>
        /// Detaches from the previous context, then attaches to the new one. A context that is not
        /// INotifyPropertyChanged makes the cast throw; the catch runs the base and returns without
        /// subscribing. The status properties are then read by name through reflection.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            if (_oldBindingContext != null)
            {
                _oldBindingContext.PropertyChanged -= OnBindingContextPropertyChanged;
            }

            if (BindingContext != null)
            {
                INotifyPropertyChanged theItem = null;
                try
                {
                    _oldBindingContext = (INotifyPropertyChanged)BindingContext;
                    theItem = (INotifyPropertyChanged)BindingContext;
                }
                catch
                {
                    base.OnBindingContextChanged();
                    return;
                }
                theItem.PropertyChanged += OnBindingContextPropertyChanged;

                PropertyInfo prop;
                bool val;

                prop = ((Object)BindingContext).GetType().GetProperty("IsLoading");
                if (prop != null)
                {
                    val = (bool)prop.GetValue(BindingContext);
                }

                // Any view model with an IsOffline property sets the initial PageOffline; the cast
                // assumes that property is a bool and throws otherwise.
                prop = ((Object)BindingContext).GetType().GetProperty("IsOffline");
                if (prop != null)
                {
                    val = (bool)prop.GetValue(BindingContext);
                    PageOffline = val;
                }
            }

            base.OnBindingContextChanged();
        }

        public bool ManualLoader { get; set; } = false;


        /// <summary>
        /// Showing hides both content containers behind the loading view; hiding restores only the
        /// container that matches IsFullScreen.
        /// </summary>
        protected void ShowLoader(bool value)
        {
            if (value)
            {
                cContent.IsVisible = false;
                cFullScreen.IsVisible = false;
                cLoading.IsVisible = true;
            }
            else
            {
                cLoading.IsVisible = false;
                if (IsFullScreen)
                    cFullScreen.IsVisible = true;
                else
                    cContent.IsVisible = true;
            }
        }

        /// <summary>
        /// Unlike ShowLoader, the content stays visible under the loading view.
        /// </summary>
        protected void ShowTransparentLoader(bool value)
        {
            if (value)
            {
                cLoading.IsVisible = true;
            }
            else
            {
                cLoading.IsVisible = false;
            }
        }

        /// <summary>
        /// A null property name, which by the INotifyPropertyChanged convention means all
        /// properties changed, is ignored, as is any change arriving after the context was cleared.
        /// </summary>
        void OnBindingContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var TheEvent = e.PropertyName;
            if (TheEvent == null || BindingContext == null)
                return;

            OnThisBindingContextPropertyChanged(sender, TheEvent);
        }

        /// <summary>
        /// Looks the property up by name on the current context and ignores names it does not have.
        /// IsLoading turning false sets OnceLoaded; IsOffline turning true clears OnceLoaded;
        /// PageOffline always mirrors IsOffline. Both values are cast to bool.
        /// </summary>
        public virtual void OnThisBindingContextPropertyChanged(object sender, string propertyName)
        {
            PropertyInfo prop;
            bool val;

            var TheEvent = propertyName;

            prop = ((Object)BindingContext).GetType().GetProperty(propertyName);
            if (prop == null)
                return;

            if (TheEvent == "IsLoading")
            {
                val = (bool)prop.GetValue(BindingContext);
                if (!val)
                {
                    OnceLoaded = true;
                }
                return;
            }

            if (TheEvent == "IsOffline")
            {
                val = (bool)prop.GetValue(BindingContext);
                if (val)
                {
                    OnceLoaded = false;
                }

                PageOffline = val;
                return;
            }
        }


        /// <summary>
        /// Called on every loader tick with the current flag; the base just stores it back. A
        /// subclass can end the loader by overriding this and passing true to the base.
        /// </summary>
        public virtual void ContentLoaderCheck(bool stop)
        {
            bLoaderCheck = stop;
        }

        /// <summary>
        /// When true at a loader tick, the loader closes.
        /// </summary>
        private bool bLoaderCheck { get; set; } = false;

        /// <summary>
        /// Only hides the overlay; the running loader timer sees it hidden on its next tick, stops
        /// itself and clears LoaderBusy.
        /// </summary>
        public void StopTransparentContentLoader()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                cLoading.IsVisible = false;
            });
        }

        /// <summary>
        /// Keeps a second loader loop from starting while one is running.
        /// </summary>
        protected bool LoaderBusy { get; set; } = false;

        /// <summary>
        /// Tells the loader timer to stop on its next tick.
        /// </summary>
        private bool closeMe;
        /// <summary>
        /// Set while a main-thread check is pending, so ticks that arrive meanwhile are skipped
        /// instead of queuing more checks.
        /// </summary>
        private bool uiBusy;

        /// <summary>
        /// Shows the overlay and polls every 0.2 seconds on the main thread. For example: shown at
        /// 0.0, StopTransparentContentLoader at 0.5, the check at the 0.6 tick finds it hidden and
        /// clears LoaderBusy, and the 0.8 tick returns false to end the timer. bLoaderCheck is not
        /// reset here, so if it is still true from earlier the loader closes on the first tick.
        /// </summary>
        public async Task LaunchTransparentContentLoader()
        {
            if (LoaderBusy)
                return;

            LoaderBusy = true;
            cLoading.IsVisible = true;
            await Task.Delay(1);


            closeMe = false;
            Device.StartTimer(TimeSpan.FromSeconds(0.2), () =>
            {
                // Returning true keeps the timer alive while the previous check has not finished.
                if (uiBusy)
                    return true;

                if (closeMe)
                    return false;

                uiBusy = true;
                Device.BeginInvokeOnMainThread(()=>
                {
                    // Bind it to the UI to decide
                    ContentLoaderCheck(bLoaderCheck);

                    // The loader closes when the flag asks for it or when something else has
                    // already hidden the overlay.
                    if (bLoaderCheck || !cLoading.IsVisible)
                    {
                        cLoading.IsVisible = false;
                        LoaderBusy = false;
                        closeMe = true;
                    }
                    uiBusy = false;
                });

                return true;
            });


            await Task.Delay(1);
        }




        /// <summary>
        /// The returned task completes once the action has run on the main thread; an exception
        /// from the action faults the task instead of being lost on the UI thread.
        /// </summary>
        public static Task BeginInvokeOnMainThreadAsync(Action a)
        {
            var tcs = new TaskCompletionSource<bool>();

            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    a();
                    tcs.SetResult(true);
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });

            return tcs.Task;
        }

        #endregion







    /// <summary>
    /// Initialization of content
    /// </summary>
    private void InitContents()
        {
            // Full screen shows the full-screen stack and container and hides the scroll view and
            // normal container; otherwise the reverse. Only visibility changes: content already
            // placed stays in the container it was put into.
            if (IsFullScreen)
            {
                cFullScreenStack.IsVisible = true;
                MainScroll.IsVisible = false;
                cContent.IsVisible = false;
                cFullScreen.IsVisible = true;
            }
            else
            {
                cFullScreenStack.IsVisible = false;
                MainScroll.IsVisible = true;
                cContent.IsVisible = true;
                cFullScreen.IsVisible = false;
            }
        }




        /// <summary>
        /// The backing field is called UseStatusGradientProperty but is registered as
        /// nameof(UseNavGradient), which is the name OnPropertyChanged matches; the value is passed
        /// to the status bar's gradient.
        /// </summary>
        public bool UseNavGradient
        {
            get { return (bool)GetValue(UseStatusGradientProperty); }
            set { SetValue(UseStatusGradientProperty, value); }
        }
        public static readonly BindableProperty UseStatusGradientProperty = BindableProperty.Create(nameof(UseNavGradient), typeof(bool), typeof(PageEnhancedNav), false);



        /// <summary>
        /// Toggles the loading view directly, bypassing the polling loader.
        /// </summary>
        public bool ShowLoaderOverlay
        {
            get { return (bool)GetValue(ShowLoaderOverlayProperty); }
            set { SetValue(ShowLoaderOverlayProperty, value); }
        }
        public static readonly BindableProperty ShowLoaderOverlayProperty = BindableProperty.Create(nameof(ShowLoaderOverlay), typeof(bool), typeof(PageEnhancedNav), false);




        /// <summary>
        /// Read when the left icons are chosen on first appearance and on each left icon tap; the
        /// icons are not chosen again when it changes later.
        /// </summary>
        public bool AlwaysShowMenu
        {
            get { return (bool)GetValue(AlwaysShowMenuProperty); }
            set { SetValue(AlwaysShowMenuProperty, value); }
        }
        public static readonly BindableProperty AlwaysShowMenuProperty = BindableProperty.Create(nameof(AlwaysShowMenu), typeof(bool), typeof(PageEnhancedNav), false, BindingMode.OneWay);

        /// <summary>
        /// When true, the page always gets the drawer icon, even if it sits above other pages in
        /// navigation.
        /// </summary>
        public bool PseudoTab
        {
            get { return (bool)GetValue(PseudoTabProperty); }
            set { SetValue(PseudoTabProperty, value); }
        }
        public static readonly BindableProperty PseudoTabProperty = BindableProperty.Create(nameof(PseudoTab), typeof(bool), typeof(PageEnhancedNav), false, BindingMode.OneWay);


        /// <summary>
        /// The base runs first, then each known property's new value is copied onto its control.
        /// Every copy is posted to the main thread, so setters may be called from any thread, but
        /// the control changes a moment later, not during the setter.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            var prop = propertyName;
            switch (prop)
            {
                // The popup container shows whatever InsertPopup currently holds, null included.
                case nameof(InsertPopup):
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            cPopup.Content = InsertPopup;
                        });
                    }
                    break;

                // The overlay header is the inverse of the main navigation: hiding the navigation
                // grid and its paddings shows the overlay instead.
                case nameof(NavigationVisible):
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.gridNavi.IsVisible = NavigationVisible;
                        this.cNavBarPadding.IsVisible = NavigationVisible;
                        this.cNavBarPadding2.IsVisible = NavigationVisible;
                        this.cOverlayNavBar.IsVisible = !NavigationVisible;
                    });
                    break;
                }
                case nameof(UseNavGradient):
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            this.cNavStatusBar.UseGradient = UseNavGradient;
                        });
                        break;
                    }
                // Re-applies the nav bar position for the current scroll offset.
                case nameof(ShowScrollUp):
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.UpdateNavScroll(MainScroll.ScrollY);
                    });
                    break;
                }

                // Matched by the registration name constant, because CustomPatternId was
                // registered under that string and not under its own name.
                case nameCustomPatternId:
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            var strPat = BaseMobileDto.GetThumbnailUrl(CustomPatternId, "normal", "main");

                            // The explicit cast uses ImageSource's conversion from a string.
                            srcNavigationBack.Source = (ImageSource)strPat;
                        });
                        break;
                    }

                // Toggles only the background image; the nav bar itself stays.
                case nameof(IsNavigationBackgroundVisible):
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            imgNavigationBack.IsVisible = IsNavigationBackgroundVisible;
                        });
                        break;
                    }

                case nameof(NavigationBackgroundOpacity):
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            imgNavigationBack.Opacity = NavigationBackgroundOpacity;
                        });
                        break;
                    }

                case nameof(SearchPlaceholder):
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            cNavBar.SearchPlaceholder = SearchPlaceholder;
                        });
                        break;
                    }

                // A new width limit re-runs the whole measuring pass, including the bar heights.
                case nameof(MaxWidth):
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            UpdateControls();
                        });
                        break;
                    }

                // The container is picked by IsFullScreen when the post runs, not when the
                // property was set.
                case nameof(InsertContent):
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            if (IsFullScreen)
                                cFullScreen.Content = InsertContent;
                            else
                                cContent.Content = InsertContent;
                        });
                        break;
                    }

                case nameof(ShowLoaderOverlay):
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            cLoading.IsVisible = ShowLoaderOverlay;
                        });
                        break;
                    }

                // Switching modes only re-applies container visibility through InitContents.
                case nameof(IsFullScreen):
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        InitContents();
                    });
                    break;


                // Offline swaps the scroll view for the offline panel; going back online shows the
                // scroll view again.
                case nameof(PageOffline):
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            if (PageOffline)
                            {
                                MainScroll.IsVisible = false;
                                cOffline.IsVisible = true;
                            }
                            else
                            {
                                cOffline.IsVisible = false;
                                MainScroll.IsVisible = true;
                            }
                        });
                        break;
                    }
                case nameof(RightIcon1Source):
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            cNavBar.RightIcon1Source = RightIcon1Source;
                        });
                        break;
                    }
                case nameof(RightIcon2Source):
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            cNavBar.RightIcon2Source = RightIcon2Source;
                        });
                        break;
                    }
                case nameof(LeftIcon1Source):
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            cNavBar.LeftIcon1Source = LeftIcon1Source;
                        });
                        break;
                    }
                case nameof(LeftIcon2Source):
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            cNavBar.LeftIcon2Source = LeftIcon2Source;
                        });
                        break;
                    }

                // The nav bar title is taken from the page's base Title.
                case nameof(Title):
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            cNavBar.Title = base.Title;
                        });
                        break;
                    }

                case nameof(TitleFontFamily):
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            cNavBar.FontFamily = TitleFontFamily;
                        });
                        break;
                    }
                case nameof(TitleImage):
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            cNavBar.TitleImage = TitleImage;
                        });
                        break;
                    }

                // Setting Wallpaper to null restores the backup image rather than leaving the
                // control empty.
                case nameof(Wallpaper):
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            if (Wallpaper == null)
                                cWallpaperImage.Source = WallpaperBackup;
                            else
                                cWallpaperImage.Source = Wallpaper;
                        });
                        break;
                    }
            }
        }


        /// <summary>
        /// Physical construction of the contents of the page 
        /// (as a rule, automatically only with the first activation)
        /// </summary>
        public async Task BuildContent(Type type)
        {
            // Runs only when no content exists. The new view starts transparent and fades in over
            // 200 ms, and the task finishes with the fade. Unlike ReplaceContent, Init is not
            // called.
            if (InsertContent == null)
            {
                // Initializing the place to display the content
                var contentView = (IncludedContent)Activator.CreateInstance(type, this);
                InsertContent = contentView;
                InsertContent.Opacity = 0;
                await InsertContent.FadeTo(1.0, 200);
            }
        }

     

        #region Properties

        /// <summary>
        /// Required mode when indenting from controls
        /// </summary>
        public bool PageOffline
        {
            get { return (bool)GetValue(PageOfflineProperty); }
            set { SetValue(PageOfflineProperty, value); }
        }
        /// <summary>
        /// Default false; changes swap the scroll view and the offline panel in OnPropertyChanged.
        /// </summary>
        public static readonly BindableProperty PageOfflineProperty = BindableProperty.Create(nameof(PageOffline), typeof(bool), typeof(PageEnhancedNav), false, BindingMode.OneWay);




        /// <summary>
        /// Becomes true when the context reports IsLoading false, and false again when IsOffline
        /// turns true.
        /// </summary>
        bool OnceLoaded { get; set; } = false;


        /// <summary>
        /// A plain setter; OnPropertyChanged places the value into cPopup.
        /// </summary>
        public IncludedPopup InsertPopup
        {
            get { return (IncludedPopup)GetValue(InsertPopupProperty); }
            set
            {
                SetValue(InsertPopupProperty, value);
            }
        }
        public static readonly BindableProperty InsertPopupProperty = BindableProperty.Create(nameof(InsertPopup), typeof(IncludedPopup), typeof(PageEnhancedNav), null, BindingMode.OneWay);




        /// <summary>
        /// Color for background of selected cell in a BaseGridView
        /// </summary>
        public Color SelectionColor
        {
            get { return (Color)GetValue(SelectionColorProperty); }
            set { SetValue(SelectionColorProperty, value); }
        }
        /// <summary>
        /// Background colour OnCellDown gives a pressed cell; defaults to the app's primary
        /// highlight colour.
        /// </summary>
        public static readonly BindableProperty SelectionColorProperty = BindableProperty.Create(nameof(SelectionColor), typeof(Color), typeof(PageEnhancedNav), AppColorsBase.PrimaryHighlight, BindingMode.OneWay);


        private object SelectedIcon;

        /// <summary>
        /// Passes straight to the nav bar; InitControls uses it to hide Left2 by default.
        /// </summary>
        public void ToggleButtonVisibility(NavBar.ButtonType button, bool visible)
        {
            cNavBar.ToggleButtonVisibility(button, visible);
        }

        public async Task ToggleSearch()
        {
            await cNavBar.ToggleSearch();
        }
        #endregion




        public enum ScrollDirection
        {
            Up,
            Down,
            None
        }

        /// <summary>
        /// Holds the last non-negative ScrollY seen by ProcessScrollingState.
        /// </summary>
        private double lastScrollY { get; set; } = 0;
        private ScrollDirection lastScrollDirection { get; set; } = ScrollDirection.None;
        private double startingY { get; set; } = -1;

        /// <summary>
        /// Runs on every scroll. Negative offsets are ignored, leaving the bar where it was. It
        /// uses the same bar formula as UpdateNavScroll, but without clamping or size checks. The
        /// scroll-up button shows past 10 units when allowed. In normal mode the overlay header
        /// shows past three bar heights, e.g. past 132 for a 44 bar.
        /// </summary>
        protected void ProcessScrollingState()
        {
            var currentY = MainScroll.ScrollY;

            if (currentY < 0)
                return;

            lastScrollY = currentY;


            // Example: H = 800 and y = 200 give 800/600 ≈ 1.333, so r ≈ 0.333; a 44 bar moves up
            // about 14.7 and its opacity is 2 - 1.333 ≈ 0.667.
            var r = System.Math.Abs(1 - (MainScroll.Height / (MainScroll.Height - currentY)));

            var navTrans = -cNavBar.Height * r;
            var navTransA = 1.0;

            if (navTrans <= 0)
            {
                cNavBar.TranslationY = navTrans;
                boxNavBar.TranslationY = navTrans;
                navTransA = 2.0 - System.Math.Abs(1 - (navTrans / cNavBar.Height));
            }
            else
            {
                cNavBar.TranslationY = 0;
                boxNavBar.TranslationY = 0;
            }

            if (navTrans >= -cNavBar.Height)
            {
                imgNavigationBack.TranslationY = navTrans;
            }
            else
            {
                imgNavigationBack.TranslationY = -cNavBar.Height;
            }

            gridNavi.Opacity = navTransA;


            // The scroll-up button needs both an offset above 10 and ShowScrollUp; otherwise it is
            // hidden.
            if(currentY > 10)
            {
                // Show scroll up button
                if (ShowScrollUp)
                {
                    cOverlayScrollUp.IsVisible = true;
                }
                else
                    cOverlayScrollUp.IsVisible = false;
            }
            else
            {
                cOverlayScrollUp.IsVisible = false;
            }

            // Full-screen pages never get the overlay header from scrolling.
            if (IsFullScreen)
                return;

            if (currentY > cNavBar.Height * 3)
            {
                // Show overlay header
                cOverlayNavBar.IsVisible = true;
            }
            else
            {
                cOverlayNavBar.IsVisible = false;
            }
        }

        /// <summary>
        /// Each Scrolled event of the main scroll view re-runs the bar and overlay logic.
        /// </summary>
        private void OnScrolled_ScrollView(object sender, ScrolledEventArgs e)
        {
            ProcessScrollingState();
        }

        /// <summary>
        /// Set by OnCellDown and cleared by OnCellUp; Grow keeps pulsing while it stays true.
        /// </summary>
        public bool IsPressed { get; set; }
        public bool IsPanned { get; set; }

        /// <summary>
        /// Keeps a second Grow loop from running at the same time.
        /// </summary>
        bool _growbusy = false;

        /// <summary>
        /// Each pulse tints the image dark, scales it to 1.25 and back, then tints it darker and
        /// scales it to 1.2 and back, four 75 ms steps per pulse. The loop checks IsPressed only
        /// between pulses, so a release finishes the current pulse. Exceptions end the loop
        /// silently; the tint is then cleared and the image reloaded.
        /// </summary>
        protected async Task Grow(FFImageLoading.Forms.CachedImage myobject)
        {
            if (_growbusy)
                return;

            _growbusy = true;
            try
            {
                while (IsPressed)
                {
                    myobject.Transformations.Clear();
                    myobject.Transformations.Add(new TintTransformation()
                    {
                        HexColor = AppColorsBase.primary_dark,
                        EnableSolidColor = true
                    });
                    myobject.ReloadImage();

                    await myobject.ScaleTo(1.25, 75);
                    await myobject.ScaleTo(1.0, 75);

                    myobject.Transformations.Clear();
                    myobject.Transformations.Add(new TintTransformation()
                    {
                        HexColor = AppColorsBase.primary_darkest,
                        EnableSolidColor = true
                    });
                    myobject.ReloadImage();

                    await myobject.ScaleTo(1.2, 75);
                    await myobject.ScaleTo(1.0, 75);
                }
            }
            catch
            {

            }
            myobject.Transformations.Clear();
            myobject.ReloadImage();

            _growbusy = false;

        }

        /// <summary>
        /// Colour written back to a cell when its highlight is removed.
        /// </summary>
        private Color OriginalBackColor;
        /// <summary>
        /// Last highlighted grid cell; it keeps a reference until another grid cell is pressed.
        /// </summary>
        private NorvoNia.Touch.Grid CurrentSelectionGrid;
        /// <summary>
        /// Last highlighted stack cell, tracked apart from grids, so one of each kind can be
        /// highlighted at a time.
        /// </summary>
        private NorvoNia.Touch.StackLayout CurrentSelectionStack;

        /// <summary>
        /// Sets IsPressed first, then restores the previous cell of the same kind before
        /// highlighting the new one. Senders that are neither a Grid nor a StackLayout only set
        /// IsPressed.
        /// </summary>
        public void OnCellDown(object sender, DownUpEventArgs e)
        {
            if (sender == null)
                return;

            IsPressed = true;

            // Add color here..
            Color colorSelect = new Color();
            colorSelect = this.SelectionColor;

            if (sender is NorvoNia.Touch.Grid)
            {
                var tGrid = (NorvoNia.Touch.Grid)sender;
                if (CurrentSelectionGrid != null)
                    CurrentSelectionGrid.BackgroundColor = OriginalBackColor;

                CurrentSelectionGrid = tGrid;
                CurrentSelectionGrid.BackgroundColor = colorSelect;

                Device.BeginInvokeOnMainThread(async () =>
                {
                });

                return;
            }
            else if (sender is NorvoNia.Touch.StackLayout)
            {
                var tStack = (NorvoNia.Touch.StackLayout)sender;
                if (CurrentSelectionStack != null)
                    CurrentSelectionStack.BackgroundColor = OriginalBackColor;

                CurrentSelectionStack = tStack;
                CurrentSelectionStack.BackgroundColor = colorSelect;

                Device.BeginInvokeOnMainThread(async () =>
                {
                });
                return;
            }

            

        }

        /// <summary>
        /// Restores the remembered cell of the sender's kind, not necessarily the sender itself,
        /// and clears IsPressed so a running Grow loop ends after its current pulse.
        /// </summary>
        public void OnCellUp(object sender, DownUpEventArgs e)
        {
            if (sender == null)
                return;

            IsPressed = false;

            if (sender is NorvoNia.Touch.Grid)
            {
                CurrentSelectionGrid.BackgroundColor = OriginalBackColor;

                return;
            }
            else if (sender is NorvoNia.Touch.StackLayout)
            {
                CurrentSelectionStack.BackgroundColor = OriginalBackColor;
                return;
            }
        }

        /// <summary>
        /// Empty pan handler, kept so XAML can attach it.
        /// </summary>
        public void OnCellPanned(object sender, PanEventArgs e)
        {

        }



        public double NavigationBackgroundOpacity
        {
            get { return (double)GetValue(NavigationBackgroundOpacityProperty); }
            set { SetValue(NavigationBackgroundOpacityProperty, value); }
        }
        /// <summary>
        /// Default 0.9, but InitControls overwrites it from the fade setting.
        /// </summary>
        public static readonly BindableProperty NavigationBackgroundOpacityProperty = BindableProperty.Create(nameof(NavigationBackgroundOpacity), typeof(double), typeof(PageEnhancedNav), 0.9, BindingMode.OneWay);



        public bool IsNavigationBackgroundVisible
        {
            get { return (bool)GetValue(IsNavigationBackgroundVisibleProperty); }
            set { SetValue(IsNavigationBackgroundVisibleProperty, value); }
        }
        /// <summary>
        /// Default true; changes toggle only the background image behind the bars.
        /// </summary>
        public static readonly BindableProperty IsNavigationBackgroundVisibleProperty = BindableProperty.Create(nameof(IsNavigationBackgroundVisible), typeof(bool), typeof(PageEnhancedNav), true, BindingMode.OneWay);




        public bool IsFullScreen
        {
            get { return (bool)GetValue(IsFullScreenProperty); }
            set { SetValue(IsFullScreenProperty, value); }
        }
        /// <summary>
        /// Default false. It decides which container the content goes into and which one every
        /// content-forwarding method reads.
        /// </summary>
        public static readonly BindableProperty IsFullScreenProperty = BindableProperty.Create(nameof(IsFullScreen), typeof(bool), typeof(PageEnhancedNav), false, BindingMode.OneWay);



        public bool NavigationVisible
        {
            get { return (bool)GetValue(NavigationVisibleProperty); }
            set { SetValue(NavigationVisibleProperty, value); }
        }
        /// <summary>
        /// Default true; when false, the navigation grid and its paddings hide and the overlay
        /// header shows.
        /// </summary>
        public static readonly BindableProperty NavigationVisibleProperty = BindableProperty.Create(nameof(NavigationVisible), typeof(bool), typeof(PageEnhancedNav), true, BindingMode.OneWay);



        public double MaxWidth
        {
            get { return (double)GetValue(MaxWidthProperty); }
            set { SetValue(MaxWidthProperty, value); }
        }
        /// <summary>
        /// Default 550 units; every change re-runs UpdateControls.
        /// </summary>
        public static readonly BindableProperty MaxWidthProperty = BindableProperty.Create(nameof(MaxWidth), typeof(double), typeof(PageEnhancedNav), 550.0);





        public ImageSource Wallpaper
        {
            get { return (ImageSource)GetValue(WallpaperProperty); }
            set { SetValue(WallpaperProperty, value); }
        }
        /// <summary>
        /// When null, the control shows WallpaperBackup instead.
        /// </summary>
        public static readonly BindableProperty WallpaperProperty = BindableProperty.Create(nameof(Wallpaper), typeof(ImageSource), typeof(PageEnhancedNav), null, BindingMode.OneWay);



        public bool DisplayLoadingOnce
        {
            get { return (bool)GetValue(DisplayLoadingOnceProperty); }
            set { SetValue(DisplayLoadingOnceProperty, value); }
        }
        public static readonly BindableProperty DisplayLoadingOnceProperty = BindableProperty.Create(nameof(DisplayLoadingOnce), typeof(bool), typeof(PageEnhancedNav), true, BindingMode.OneWay);




        /// <summary>
        /// Indent page contents (the contents of the private content grid itself)
        /// </summary>
        public IncludedContent InsertContent
        {
            get { return (IncludedContent)GetValue(InsertContentProperty); }
            set
            {
                // The previous content is disposed only after the new value is stored, and only if
                // the value actually changed, so assigning the same instance again keeps it alive,
                // while assigning null disposes the old one. Values written through SetValue or a
                // binding skip this setter and its disposal.
                IncludedContent characters = null;
                if (value != InsertContent)
                {
                    characters = InsertContent;
                }

                SetValue(InsertContentProperty, value);

                if (characters != null)
                {
                    characters.Dispose();
                }
            }
        }
        public static readonly BindableProperty InsertContentProperty = BindableProperty.Create(nameof(InsertContent), typeof(IncludedContent), typeof(PageEnhancedNav), null, BindingMode.OneWay);



        /// <summary>
        /// Indent page contents (the contents of the private content grid itself)
        /// </summary>
        public IncludedContent ContentPlaceholder
        {
            get { return (IncludedContent)GetValue(ContentPlaceholderProperty); }
            set { SetValue(ContentPlaceholderProperty, value); }
        }
        public static readonly BindableProperty ContentPlaceholderProperty = BindableProperty.Create(nameof(ContentPlaceholder), typeof(IncludedContent), typeof(PageEnhancedNav), null, BindingMode.OneWay);




        /// <summary>
        /// Placeholder search string
        /// </summary>
        public string SearchPlaceholder
        {
            get { return (string)GetValue(SearchPlaceholderProperty); }
            set { SetValue(SearchPlaceholderProperty, value); }
        }
        /// <summary>
        /// Shown in the nav bar's search field; defaults to the EnterString resource.
        /// </summary>
        public static readonly BindableProperty SearchPlaceholderProperty = BindableProperty.Create(nameof(SearchPlaceholder), typeof(string), typeof(PageEnhancedNav), ResStrings.EnterString, BindingMode.OneWay);




        /// <summary>
        /// Image name in the menu bar
        /// </summary>
        public string TitleImage
        {
            // Passed to the nav bar's TitleImage on change.
            get { return (string)GetValue(TitleImageProperty); }
            set { SetValue(TitleImageProperty, value); }
        }
        public static readonly BindableProperty TitleImageProperty = BindableProperty.Create(nameof(TitleImage), typeof(string), typeof(PageEnhancedNav), ResStrings.EnterString, BindingMode.OneWay);





        /// <summary>
        /// Icon on the left on the navigation bar
        /// </summary>
        public ImageSource LeftIcon2Source
        {
            get { return (ImageSource)GetValue(LeftIcon2SourceProperty); }
            set { SetValue(LeftIcon2SourceProperty, value); }
        }

        public static readonly BindableProperty LeftIcon2SourceProperty = BindableProperty.Create(nameof(LeftIcon2Source), typeof(ImageSource), typeof(PageEnhancedNav), null, BindingMode.OneWay);



        /// <summary>
        /// Icon2 Left Tag
        /// </summary>
        public string LeftIcon2Tag
        {
            // Tag strings default to empty and are not passed to the nav bar by OnPropertyChanged.
            get { return (string)GetValue(LeftIcon2TagProperty); }
            set { SetValue(LeftIcon2TagProperty, value); }
        }
        public static readonly BindableProperty LeftIcon2TagProperty = BindableProperty.Create(nameof(LeftIcon2Tag), typeof(string), typeof(PageEnhancedNav), string.Empty, BindingMode.OneWay);



        /// <summary>
        /// Icon1 Left Tag
        /// </summary>
        public string LeftIcon1Tag
        {
            get { return (string)GetValue(LeftIcon1TagProperty); }
            set { SetValue(LeftIcon1TagProperty, value); }
        }
        public static readonly BindableProperty LeftIcon1TagProperty = BindableProperty.Create(nameof(LeftIcon1Tag), typeof(string), typeof(PageEnhancedNav), string.Empty, BindingMode.OneWay);





        /// <summary>
        /// Icon2 Right Tag
        /// </summary>
        public string RightIcon2Tag
        {
            get { return (string)GetValue(RightIcon2TagProperty); }
            set { SetValue(RightIcon2TagProperty, value); }
        }
        public static readonly BindableProperty RightIcon2TagProperty = BindableProperty.Create(nameof(RightIcon2Tag), typeof(string), typeof(PageEnhancedNav), string.Empty, BindingMode.OneWay);



        /// <summary>
        /// Icon1 Right Tag
        /// </summary>
        public string RightIcon1Tag
        {
            get { return (string)GetValue(RightIcon1TagProperty); }
            set { SetValue(RightIcon1TagProperty, value); }
        }
        public static readonly BindableProperty RightIcon1TagProperty = BindableProperty.Create(nameof(RightIcon1Tag), typeof(string), typeof(PageEnhancedNav), string.Empty, BindingMode.OneWay);






        /// <summary>
        /// Icon on the right on the navigation bar
        /// </summary>
        public ImageSource RightIcon2Source
        {
            get { return (ImageSource)GetValue(RightIcon2SourceProperty); }
            set { SetValue(RightIcon2SourceProperty, value); }
        }

        public static readonly BindableProperty RightIcon2SourceProperty = BindableProperty.Create(nameof(RightIcon2Source), typeof(ImageSource), typeof(PageEnhancedNav), null, BindingMode.OneWay);

        /// <summary>
        /// These getters read the nav bar's label controls directly; the BindableProperty fields
        /// next to them are registered with NavBar as owner and are not their backing store.
        /// </summary>
        public FontIconLabel RightIcon2Symbol => cNavBar.RightIcon2Symbol;
        public static readonly BindableProperty RightIcon2SymbolProperty = BindableProperty.Create(nameof(RightIcon2Symbol), typeof(FontIconLabel), typeof(NavBar), null, BindingMode.OneWay);


        public FontIconLabel RightIcon1Symbol => cNavBar.RightIcon1Symbol;
        public static readonly BindableProperty RightIcon1SymbolProperty = BindableProperty.Create(nameof(RightIcon1Symbol), typeof(FontIconLabel), typeof(NavBar), null, BindingMode.OneWay);

        public FontIconLabel LeftIcon2Symbol => cNavBar.LeftIcon2Symbol;
        public static readonly BindableProperty LeftIcon2SymbolProperty = BindableProperty.Create(nameof(LeftIcon2Symbol), typeof(FontIconLabel), typeof(NavBar), null, BindingMode.OneWay);

        /// <summary>
        /// Exposes the overlay header so callers can change its icons, as SetGoBackNabIcon does.
        /// </summary>
        public OverlayNavBarIconed OverlayNavBar => cOverlayNavBar;
        public static readonly BindableProperty OverlayNavBarProperty = BindableProperty.Create(nameof(OverlayNavBar), typeof(OverlayNavBarIconed), typeof(NavBar), null, BindingMode.OneWay);

        public FontIconLabel LeftIcon1Symbol => cNavBar.LeftIcon1Symbol;
        public static readonly BindableProperty LeftIcon1SymbolProperty = BindableProperty.Create(nameof(LeftIcon1Symbol), typeof(FontIconLabel), typeof(NavBar), null, BindingMode.OneWay);


        /// <summary>
        /// Icon on the right on the navigation bar
        /// </summary>
        public ImageSource RightIcon1Source
        {
            get { return (ImageSource)GetValue(RightIcon1SourceProperty); }
            set { SetValue(RightIcon1SourceProperty, value); }
        }

        public static readonly BindableProperty RightIcon1SourceProperty = BindableProperty.Create(nameof(RightIcon1Source), typeof(ImageSource), typeof(PageEnhancedNav), null, BindingMode.OneWay);





        /// <summary>
        /// Icon on the left on the navigation bar
        /// </summary>
        public ImageSource LeftIcon1Source
        {
            get { return (ImageSource)GetValue(LeftIcon1SourceProperty); }
            set { SetValue(LeftIcon1SourceProperty, value); }
        }

        public static readonly BindableProperty LeftIcon1SourceProperty = BindableProperty.Create(nameof(LeftIcon1Source), typeof(ImageSource), typeof(PageEnhancedNav), null, BindingMode.OneWay);




        /// <summary>
        /// The name of the selected font
        /// </summary>
        public string TitleFontFamily
        {
            get { return (string)GetValue(TitleFontFamilyProperty); }
            set { SetValue(TitleFontFamilyProperty, value); }
        }
        /// <summary>
        /// Empty by default; changes are copied to the nav bar's FontFamily.
        /// </summary>
        public static readonly BindableProperty TitleFontFamilyProperty = BindableProperty.Create(nameof(TitleFontFamily), typeof(string), typeof(PageEnhancedNav), string.Empty, BindingMode.OneWay);




        /// <summary>
        /// The color of the text in the caption window
        /// </summary>
        public Color TitleTextColor
        {
            get { return (Color)GetValue(TitleTextColorProperty); }
            set { SetValue(TitleTextColorProperty, value); }
        }
        /// <summary>
        /// Default white; OnPropertyChanged does not copy it to the nav bar.
        /// </summary>
        public static readonly BindableProperty TitleTextColorProperty = BindableProperty.Create(nameof(TitleTextColor), typeof(Color), typeof(PageEnhancedNav), Color.White, BindingMode.OneWay);




        /// <summary>
        /// Title text attributes in the navigation bar
        /// </summary>
        public FontAttributes TitleFontAttributes
        {
            get { return (FontAttributes)GetValue(TitleFontAttributesProperty); }
            set { SetValue(TitleFontAttributesProperty, value); }
        }
        public static readonly BindableProperty TitleFontAttributesProperty = BindableProperty.Create(nameof(TitleFontAttributes), typeof(FontAttributes), typeof(PageEnhancedNav), FontAttributes.None, BindingMode.OneWay);




        /// <summary>
        /// Registration name of CustomPatternId; OnPropertyChanged must match this string rather
        /// than nameof(CustomPatternId).
        /// </summary>
        private const string nameCustomPatternId = "CustomPatternIdId";

        /// <summary>
        /// Ordinal number of the pattern
        /// </summary>
        public string CustomPatternId
        {
            // InitControls sets it from the global pattern setting, which loads the navigation
            // background image.
            get { return (string)GetValue(CustomPatternIdProperty); }
            set { SetValue(CustomPatternIdProperty, value); }
        }
        public static readonly BindableProperty CustomPatternIdProperty = BindableProperty.Create(nameCustomPatternId, typeof(string), typeof(PageEnhancedNav), null, BindingMode.OneWay);
    }
}
