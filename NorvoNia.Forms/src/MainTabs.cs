/*
 * Builds the app's main tab bar and keeps track of which tab is active. Setup creates a page for
 * each visible entry of TabsAndMenu.TabsList, up to five, and wraps each in a navigation page. It
 * can reopen the last used tab, then subscribes to tab-bar messages. OnChangedTab deactivates the
 * previous root page, activates the new one, broadcasts "TabSelected" and stores the tab index
 * under "LastTab". The _Startup flag stops OnCurrentPageChanged from running it while children are
 * being built or cleared. End unsubscribes the messages before clearing everything through
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using NorvoNia.Xam;
using NorvoNia.Pages;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.UI;
using NorvoNia.Utils;

namespace NorvoNia
{
	public partial class MainTabs : NiftyTabbedPage
	{
        MenuPageX DaddyMenu;
        RootPageX DaddyRoot;

        /// <summary>
        /// Root content pages, not their navigation wrappers, added in the same order as Children.
        /// </summary>
        public List<NiftyPage> Pages { get; protected set; } = new List<NiftyPage>();

        /// <summary>
        /// Set by OnChangedTab when the selection lands on a tab other than the stored LastTab;
        /// TabBarClicked reads it to tell a repeated tap from a switch, then resets it.
        /// </summary>
        bool _tabchanged { get; set; }
        /// <summary>
        /// True for two seconds after a first back press at a tab root; a second press in that
        /// window lets the system handle back.
        /// </summary>
        bool maybe_exit { get; set; } = false;
        /// <summary>
        /// While true, OnCurrentPageChanged skips OnChangedTab; Setup clears it after building tabs
        /// and End sets it again.
        /// </summary>
        bool _Startup = true;
        /// <summary>
        /// Set when the "TabBarRendered" message arrives and cleared by Dispose.
        /// </summary>
        public bool Rendered { get; internal set; }

        public MainTabs()
            : base(false)
		{
			Setup ();
		}

		/// <summary>
		/// Root page that was active at the previous OnChangedTab, used to deactivate it on the
		/// next switch.
		/// </summary>
		public new NiftyPage PrevPage { get; protected set; }

		/// <summary>
		/// Clears pages, menu items and children but leaves message subscriptions in place; End
		/// removes those first.
		/// </summary>
		public void Dispose()
		{
            Pages.Clear();
            this.TabbedMenuItems.Clear();
            base.Children.Clear();
			Rendered = false;
		}

		void Setup ()
        {
			DisableSwipe = true;

            Globals.Values.TabsMain = this;

			NavigationPage.SetHasNavigationBar (this,false);
			NavigationPage.SetBackButtonTitle(this, ResStrings.GoBack);

			int count = 0;
			TabbedMenuItems.Clear ();
			Pages.Clear();

			// Flags line up by position with TabsList; entries past the end of the flag list count
			// as visible, so with 3 flags and 6 tabs the last three are shown.
			var visibilityList = Core.Current.GetTabsVisibility ();

            var index = -1;

            var dtx = DateTime.Now;
			foreach (var item in TabsAndMenu.TabsList)
			{
                // Checked before index advances, so once five visible tabs are added every later
                // entry is skipped.
                if (TabbedMenuItems.Count >= 5) {
                    break;
                }
                index++;
				// index counts every TabsList entry, hidden or not, so it stays aligned with
				// visibilityList.
				if ((index >= visibilityList.Count()) || (visibilityList [index]))
				{
					object obj = null;
					// Entries with a content class are hosted in a WrapContent page with their
					// full-screen flag; otherwise the page class is created directly.
					if(item.ContentClass !=null)  {
						 obj = Activator.CreateInstance (typeof(WrapContent), 
							 	item.ContentClass, item.ContentIsFullScreen
						);
					} else {
						obj = Activator.CreateInstance (item.PageClass);
					}

					dynamic page = obj;
					if (page is EnhancedPage)
						 ((EnhancedPage)page).IsRoot = true;

                    EnhancedNavigationPage pagenav = new EnhancedNavigationPage (page);
					Pages.Add (page);

					if (page is PageEnhancedNav) 
						((PageEnhancedNav) page).AddedToTabs ();


					// Upper-cased tab titles are what TabBarClicked compares against upper-cased
					// resource strings.
					pagenav.Title = item.NameInTabs.ToUpperInvariant ();
					pagenav.Icon = (FileImageSource)item.IconSource;
					pagenav.StyleId = item.Id;
					((NavigationPage)pagenav).BarTextColor = OverrideBarTextColor;

					Children.Add (pagenav);
                    
					//need for android!
					page.Title = item.NameInHeader;
					page.TitleImage = item.NavBarImage;	
                    

					if (count > 0)
						_Startup = true;

					TabbedMenuItems.Add(item);
					count++;
                    var dty = DateTime.Now;
                    var dtdif = (dty - dtx).TotalMilliseconds;
                    dtx = dty;
				}
			}

			// From here on, selection changes go through OnChangedTab.
			_Startup = false;

			if (Settings.Current.GetValueOrDefault("OpenLastTab", false)) {
				try {
					var ntab = Settings.Current.GetValueOrDefault("LastTab", 0);
					// A stored index past the last tab falls back to the first tab, e.g. 4 tabs
					// and a stored 6 gives tab 0; any exception is logged and the selection left
					// as it was.
					if (ntab >= Children.Count) ntab = 0;
					CurrentPage = Children [ntab];
					OnChangedTab (true);
	                // Logs the content type name, unwrapping WrapContent to the type it hosts.
	                var pagecurr = ((dynamic)CurrentPage).CurrentPage.GetType().Name;

	                if (pagecurr == "WrapContent")
	                {
	                    pagecurr = ((dynamic)CurrentPage).CurrentPage.ContentType.Name;
	                }
	                App.Logger.Info("LastTab", pagecurr);
				} catch(Exception ex) {
                    Console.WriteLine(ex);
                    App.Logger.Error(this.GetType().Name, ex);
				}
			}
			else
                OnChangedTab(true);

            
            // Marked on the main thread, then the root page of the current tab is told the bar is
            // rendered; any failure there is ignored.
            MessagingCenter.Subscribe<Messager, string>(this, "TabBarRendered", async (sender, arg) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    Rendered = true;

                    if (CurrentPage != null)
                    {
                        try
                        {
							((NiftyPage)((NavigationPage)CurrentPage).CurrentPage).OnTabsRendered();
                        }
                        catch (Exception)
                        {
                            
                        }
                    }
                    return;
                });
            });
            
            // Every tap pops to root; a tap that did not change tab also sends a scroll message
            // chosen by matching the tab title against three resource strings.
            MessagingCenter.Subscribe<Messager, string>(this, "TabBarClicked", async (sender, arg) =>
            {
                Messager.Notify.All("PopToRoot", "");

                if (!_tabchanged)
                {
                    if (CurrentPage.Title == ResStrings.iSalonList.ToUpper())
                    {
                        Messager.Notify.All("Scroll_SalonList", "");
                    }
                    else if (CurrentPage.Title == ResStrings.MenuProductsShort.ToUpper())
                    {
                        Messager.Notify.All("Scroll_Products", "");
                    }
                    else if (CurrentPage.Title == ResStrings.MenuPageNews.ToUpper())
                    {
                        Messager.Notify.All("Scroll_News", "");
                    }
                }
                _tabchanged = false;

                var pagecurr = ((dynamic)CurrentPage).CurrentPage.GetType().Name;
                if (pagecurr == "WrapContent")
                {
                    pagecurr = ((dynamic)CurrentPage).CurrentPage.ContentType.Name;
                }
                App.Logger.Info("TAB", pagecurr);

            });

        }

        public void End()
        {
            // Set before Dispose so that clearing Children does not run OnChangedTab on a
            // vanishing page.
            _Startup = true;

            MessagingCenter.Unsubscribe<Messager, string>(this, "TabBarClicked");
            MessagingCenter.Unsubscribe<Messager, string>(this, "TabBarRendered");

            Dispose();
        }

        public string CurrentPageType
        {
            get
            {
				if (this.CurrentPage != null)
				{
					var navPage = this.CurrentPage as NavigationPage;
					if (navPage != null)
					{
						// Pages lists the stack from its root, so this is the root page's full
						// type name; "" when there is no current page or it is not a
						// NavigationPage.
						return navPage.Pages?.First()?.GetType().ToString();
					}
				}
                return "";
            }
        }

		public void CallOnChangedTab()
		{
			OnChangedTab (true);
		}

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Hooks run only when the current child itself is a PageEnhancedNav and this page's
            // own navigation stack is empty.
            if (CurrentPage is PageEnhancedNav && Navigation.NavigationStack.Count == 0)
            {
                ((PageEnhancedNav) CurrentPage).OnTabActivated();
                ((PageEnhancedNav) CurrentPage).SignalAppearing ();
            }

        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            foreach(var item in Children)
            {
                if (item is PageEnhancedNav)
                {
                    ((PageEnhancedNav) item).OnTabDisactivated();
                    
                }
            }
        }

		protected void OnChangedTab(bool force = true)
		{
            _tabchanged = true;

            // Stays -1 if IndexOf throws.
            int num = -1;
			try
            {
				num = Children.IndexOf(CurrentPage);
			}
			catch (Exception) {
			}

			// E.g. stored LastTab 2 and current index 2 leave _tabchanged false, so the next
			// TabBarClicked treats the tap as a repeat.
			if (num == Settings.Current.GetValueOrDefault ("LastTab", 0))
				_tabchanged = false;

			// With force true this runs even with a null CurrentPage; the NavigationPage check
			// then filters null out.
			if (CurrentPage != null || force) {
				if (CurrentPage is NavigationPage) {
					var page = ((NavigationPage)CurrentPage);

					dynamic current = page.CurrentPage;

					var cpage = current.GetType().Name;

					if (cpage == "WrapContent")
					{
						cpage = current.ContentType.Name;
					}					

					var nif = current as NiftyPage;
                    // On a switch, the previous in-tabs page is deactivated unless it is the new
                    // page, and loses ActiveTab only when the new page is also in tabs.
                    if (current != PrevPage)
					{
						var prevpg = PrevPage;
						if (prevpg != null)
						{
							if (prevpg.IsInTabs)
							{
                                if (prevpg != nif)
                                {
                                    PrevPage.TabDesactivated();
                                }

                                if (nif != null)
                                {
                                    if (nif.IsInTabs)
                                    {
                                        prevpg.ActiveTab = false;
                                    }
                                }
								
							}
						}
					}
					if (nif!=null && nif.IsInTabs)
					{
                        // On Android an already appeared page is signalled again, since switching
                        // tabs there does not repeat it.
                        if ((Device.RuntimePlatform == "Android") && (current.Appeared))
                            current.SignalAppearing();

						current.TabActivated();
						Messager.Notify.All("TabSelected", current.GetType().ToString());
						// Only in-tabs NiftyPages update LastTab and broadcast the selection.
						Settings.Current.AddOrUpdateValue("LastTab", num);
					}
					

                    // current must be a NiftyPage here; the cast throws otherwise.
                    this.PrevPage = (NiftyPage)current;
                }
			}
		}

        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();

            if (!_Startup)
            {
                OnChangedTab(true);
            }

        }


        /// <summary>
        /// Read in Setup, so a change only affects tabs created afterwards.
        /// </summary>
        public static Color OverrideBarTextColor { get; set; } = Color.Black;

		protected override bool OnBackButtonPressed()
		{
		    CurrentPage.GetType().GetProperty("CurrentPage").GetValue(CurrentPage).ToString();
		    
			// Inside a tab deeper than its root, back pops one page; at a root the first press
			// shows a toast and only a second press within two seconds returns false.
			if (CurrentPage.Navigation.NavigationStack.Count > 1)
			{
				NavigationService.PopAsync (CurrentPage.Navigation);
				return true;
			}

			if (maybe_exit)
			{
				return false;
			}

			Toast.ShortMessage(ResStrings.PressBACKOnceAgain);
			maybe_exit = true;
			// Returning false makes the timer fire once.
			Device.StartTimer(TimeSpan.FromSeconds(2), () =>
			{
				maybe_exit = false;
				return false;
			});

			return true;
		}
	}
}
