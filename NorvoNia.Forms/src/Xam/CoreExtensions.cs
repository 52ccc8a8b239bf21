/*
 * Navigation helpers hang off Core as extension methods and act on the app's navigation stacks.
 * They use the main page's stack, or the current tab's stack when Core reports tabs. Menu entries
 * are looked up in the shared TabsAndMenu.MenuList and fired by key. The other methods pop to
 * root, insert or remove pages under the top one, clear all modals, or test whether a page type or
 * tag is present. All of them read Application.Current.MainPage.Navigation at call time, so the
 * main page must already be set.
 */
using NorvoNia.Framework;
using NorvoNia.Pages;
using NorvoNia.Specials;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public static class CoreExtensions
    {
        /// <summary>
        /// Using navigation component invokes the menu item
        /// </summary>
        public static async Task InvokeMenuItem(this Core core, string key)
        {
            // Entries are checked in list order. An entry with an empty platform applies
            // everywhere; otherwise it must equal Device.RuntimePlatform. The first entry whose
            // key matches fires OnSelected and ends the search. With no match nothing happens, and
            // since nothing is awaited the task is already complete on return.
            foreach (var menu in TabsAndMenu.MenuList)
            {
                if (string.IsNullOrEmpty(menu.Platform) || Device.RuntimePlatform == menu.Platform)
                {
                    if (menu.Key == key)
                    {
                        menu.OnSelected?.Invoke();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Pops to root, releasing the enhanced pages left in the stack
        /// </summary>
        public static async Task PopToRoot(this Core core, bool animated = false)
        {
            // The work is queued on the main thread, and the returned task completes only after
            // the pages are released and popped.
            var done = new TaskCompletionSource<bool>();
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (core.HasTabs)
                {
                    var stack = Globals.Values.TabsMain.CurrentPage.Navigation.NavigationStack;
                    var last = stack[stack.Count - 1];
                    // i counts from 1, so the i != 1 test spares the root page, which stays after
                    // the pop. For a stack [Root, A, B], A and B are released and Root is kept.
                    var i = 0;
                    foreach (var p in stack)
                    {
                        i++;
                        // Only the tab branch raises PageOnDisappearing before releasing a page.
                        if (p is UI.EnhancedPage && i != 1)
                        {
                            (p as UI.EnhancedPage).PageOnDisappearing?.Invoke(null, null);
                            (p as UI.EnhancedPage).ReleaseOnClosing();
                        }
                    }
                    await Globals.Values.TabsMain.CurrentPage.Navigation.PopToRootAsync(false);
                }
                else
                {
                    var stack = Application.Current.MainPage.Navigation.NavigationStack;
                    var last = stack[stack.Count - 1];

                    var i = 0;
                    foreach (var p in stack)
                    {
                        i++;
                        if (p is UI.EnhancedPage && i != 1)
                        {
                            (p as UI.EnhancedPage).ReleaseOnClosing();
                        }
                    }

                    // The top page's Navigation is used here, while the loop above read the main
                    // page's stack.
                    await last.Navigation.PopToRootAsync(false);
                }
                done.TrySetResult(true);
            });
            await done.Task;
        }

        public static async Task PopPageByType(this Core core, Type page)
        {
            // Type equality is exact, so subclasses do not match. A matching page that is not a
            // PageEnhancedNav is skipped and the search goes on. Only the first matching
            // PageEnhancedNav gets GoBack.
            foreach (var p in Application.Current.MainPage.Navigation.NavigationStack)
            {
                if (p.GetType() == page)
                {
                    if (p is PageEnhancedNav)
                    {
                        await (p as PageEnhancedNav).GoBack();
                        break;
                    }
                }
            }
        }

        public static void InsertPageUnderLast(this Core core, dynamic page)
        {
            var stack = Application.Current.MainPage.Navigation.NavigationStack;
            // The new page goes directly below the top page. An empty stack gives index -1 and
            // throws.
            Application.Current.MainPage.Navigation.InsertPageBefore(page, Application.Current.MainPage.Navigation.NavigationStack[stack.Count - 1]);
        }
        public static async Task PopAllPagesUnderLast(this Core core)
        {
            var count = Application.Current.MainPage.Navigation.NavigationStack.Count;
            // The loop walks from count-2 down to 1, so both the root (index 0) and the top page
            // (count-1) stay. With a count of 5 it removes indexes 3, 2 and 1. Going downward
            // keeps the lower indexes valid after each removal, and a count of 2 or less removes
            // nothing.
            for (var i = count - 2; i > 0; i--)
            {
                var remove = Application.Current.MainPage.Navigation.NavigationStack[i];
                if (remove is PageEnhancedNav)
                {
                    // Each PageEnhancedNav is destroyed before it leaves the stack.
                    await (remove as PageEnhancedNav).Destroy();
                }
                Application.Current.MainPage.Navigation.RemovePage(remove);
            }
        }

        public static async Task PopAllModals(this Core core)
        {
            // The count is read once, so exactly that many modals are popped, none of them
            // animated.
            var count = Application.Current.MainPage.Navigation.ModalStack.Count;
            for (var i = count; i > 0; i--)
            {
                await Application.Current.MainPage.Navigation.PopModalAsync(false);
            }
        }

        public static bool PageTagIsInStack(this Core core, Type type)
        {
            // The search runs from the top of the stack down. It matches the exact runtime type
            // only.
            for (var i = Application.Current.MainPage.Navigation.NavigationStack.Count; i > 0; i--)
            {
                if (Application.Current.MainPage.Navigation.NavigationStack[i - 1].GetType() == type)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool PageTagIsInModalStack(this Core core, Type type)
        {
            for (var i = Application.Current.MainPage.Navigation.ModalStack.Count; i > 0; i--)
            {
                if (Application.Current.MainPage.Navigation.ModalStack[i - 1].GetType() == type)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool PageTagIsInStack(this Core core, string tag)
        {
            for (var i = Application.Current.MainPage.Navigation.NavigationStack.Count; i > 0; i--)
            {
                var page = Application.Current.MainPage.Navigation.NavigationStack[i - 1];
                // Only PageEnhancedNav pages take part, and their Tag is compared by ordinary
                // string equality.
                if (page is PageEnhancedNav && (page as PageEnhancedNav).Tag == tag)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
