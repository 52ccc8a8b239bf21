using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorvoNia.Headless;
using NorvoNia.Touch;
using NorvoNia.Xam;
using Xamarin.Forms;
using Xunit;

// Forms keeps its services, messages and the app in statics: one app at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorvoNia.Tests
{
    /// <summary>Starts the app as the host starts it, with fresh preferences, past the first-start language choice.</summary>
    public static class TestApp
    {
        public static App Start(Action beforeStart = null)
        {
            var data = Path.Combine(Path.GetTempPath(), "norvonia-tests", Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            Xamarin.Essentials.Preferences.Set("firststart", false);
            beforeStart?.Invoke();
            return Host.Start();
        }

        public static RootPageX Root => (RootPageX) Host.App.MainPage;

        public static MainTabs Tabs => Host.Platform.Shown.OfType<MainTabs>().First();

        /// <summary>The content view that a page holds.</summary>
        public static object ContentOf(Page page) => page.GetType().GetMethod("GetContent", Type.EmptyTypes)?.Invoke(page, null);

        /// <summary>The content view that a tab's page holds.</summary>
        public static T Content<T>(int tab) where T : class
        {
            var page = Tabs.Children[tab];
            return ContentOf(page is NavigationPage navigation ? navigation.CurrentPage : page) as T;
        }

        public static IEnumerable<Element> All(Element element) => Host.Descendants(element);

        /// <summary>A finger's tap, as the platform's touch effect reports it.</summary>
        public static void Press(IWithTouch view)
        {
            view.GestureHandler.OnDown(new DownUpEventArgs());
            view.GestureHandler.OnUp(new DownUpEventArgs());
            view.GestureHandler.OnTapping(new TapEventArgs());
            view.GestureHandler.OnTapped(new TapEventArgs());
        }

        public static void Tap(IWithTouch view) => Host.Do(() => Press(view));

        /// <summary>Taps the side menu's entry of that title.</summary>
        public static void TapMenu(string title)
        {
            var cell = All(Root.Master).OfType<CellMenuItem>().First(c => (c.BindingContext as MenuPageItem)?.Title == title);
            Tap(cell.FindByName<IWithTouch>("SelectionBox"));
        }

        /// <summary>Taps the row of that title in the selection list shown.</summary>
        public static void Choose(string title) =>
            Tap(All(Host.Platform.CurrentPage).OfType<Touch.StackLayout>().First(e => (e.BindingContext as SelectionListItem)?.Title == title));
    }
}
