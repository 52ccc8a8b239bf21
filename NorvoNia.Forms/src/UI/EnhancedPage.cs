/*
 * A page base that tracks whether it is on screen, runs optional appearing and disappearing
 * handlers, and reacts to a "PopToRoot" message sent through MessagingCenter. Each instance
 * subscribes in its constructor and stays subscribed until ReleaseOnClosing runs, which
 * NavigateBack calls before popping. With tabs, every non-root page pops itself. Without tabs, the
 * root page empties the modal and navigation stacks, while other pages only unsubscribe.
 * NavigateBack and ShowMenu each use a boolean flag to ignore a second call made while the first
 * is still running.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using NorvoNia.Forms.Common;
using NorvoNia.Xam;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace NorvoNia.UI
{
    public class EnhancedPage : NiftyPage
    {
        public bool IsVisible { get; set; }

        protected override void OnAppearing()
        {
            // The flag is set before the handler runs, so a PageOnAppearing handler that reads
            // IsVisible already sees true.
            IsVisible = true;
            PageOnAppearing?.Invoke(this, null);
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            IsVisible = false;
            PageOnDisappearing?.Invoke(this, null);
            base.OnDisappearing();
        }

        public bool MenuInit { get; set; }

        /// <summary>
        /// These are plain EventHandler properties, not events, so assigning one replaces the
        /// previous handler; both are invoked with null event args.
        /// </summary>
        public EventHandler PageOnAppearing { get; set; }
        public EventHandler PageOnDisappearing { get; set; }

        public bool IsModal { get; set; }
        public bool IsRoot { get; set; }

        /// <summary>
        /// Holds a new GUID string generated per instance in the constructor, and cannot be changed
        /// from outside.
        /// </summary>
        public string Key { get; private set; }
        public string Tag { get; set; }

        public virtual void ReleaseOnClosing()
        {
            // Removes only this instance's PopToRoot subscription, after which the page ignores
            // further PopToRoot messages.
            MessagingCenter.Unsubscribe<Messager, string>(this, "PopToRoot");
        }

        public EnhancedPage()
        {
            Key = Guid.NewGuid().ToString();
            
            
            NavigationPage.SetHasNavigationBar(this, false);
            NavigationPage.SetBackButtonTitle(this, NorvoNia.Forms.Common.ResX.ResStrings.GoBack);

            MessagingCenter.Subscribe<Messager, string>(this, "PopToRoot", async (sender, arg) =>
            {
                Globals.Values.TabsMain?.ShowSelection();

                // With tabs, only non-root pages act, each popping itself through NavigateBack;
                // root pages do nothing.
                if (Core.Current.HasTabs)
                {
                    if (!IsRoot)
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await NavigateBack();
                            }
                            catch (Exception ex)
                            {
                            }
                        });
                    }
                }
                else
                {
                    
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        if (IsRoot)
                        {
                            try
                            {
                                // Modal pages are removed first, always the topmost and without
                                // animation, and then the navigation stack is popped down to one
                                // page. For example, 2 modal pages and 3 stacked pages give two
                                // modal pops followed by two normal pops.
                                while (Navigation.ModalStack.Count > 0)
                                {
                                    await Navigation.ModalStack.Last().Navigation.PopModalAsync(false);
                                }

                                while (Navigation.NavigationStack.Count > 1)
                                    await Navigation.NavigationStack.Last().Navigation.PopAsync(false);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        else
                        {
                            // Without tabs, a non-root page does not pop itself; it only drops its
                            // subscription and leaves the clearing of the stacks to the root page.
                            ReleaseOnClosing();
                        }
                    });
                }
            });
        }

        private bool gotolock1 { get; set; }

        public async Task<bool> NavigateBack()
        {
            // When a call is already in progress this returns false. Otherwise the flag is cleared
            // before the final return, so a completed call always returns true, even if the pop
            // threw.
            if (gotolock1) return !gotolock1;

            gotolock1 = true;

            var tit = Title;

            // The page unsubscribes before it is popped, so a page that is leaving cannot react to
            // a later PopToRoot.
            ReleaseOnClosing();

            try
            {
                // IsModal decides which stack is popped, so it must match how the page was pushed.
                if (IsModal)
                    await Navigation.PopModalAsync();
                else
                    await Navigation.PopAsync();
            }
            catch (Exception ex)
            {
            }

            // Clearing Content is queued on the main thread and runs after the pop has been
            // awaited.
            Device.BeginInvokeOnMainThread(() =>
            {
                this.Content = null;
            });
            

            gotolock1 = false;

            return !gotolock1;
        }

        private bool lock_CNavBar_OnOnDownLeftIcon1 { get; set; }

        public void ShowMenu()
        {
            if (lock_CNavBar_OnOnDownLeftIcon1) return;

            lock_CNavBar_OnOnDownLeftIcon1 = true;

            // The menu is opened through AppRoot only when an AppMenu has been set.
            if (Globals.Values.AppMenu != null)
            {
                Globals.Values.AppRoot?.ShowMenu();
            }

            lock_CNavBar_OnOnDownLeftIcon1 = false;
        }
    }
}
