using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorvoNia.Headless;
using NorvoNia.Touch;
using Xamarin.Forms;
using Xunit;

// Forms keeps its services, messages and the app in statics: one app at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorvoNia.Tests
{
    /// <summary>Starts the app as the host starts it, with fresh preferences, past the first-start language choice.</summary>
    public static class TestApp
    {
        public static App Start(Action<string> beforeStart = null)
        {
            var data = Path.Combine(Path.GetTempPath(), "norvonia-tests", Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            Xamarin.Essentials.Preferences.Clear();
            Xamarin.Essentials.Preferences.Set("firststart", false);
            beforeStart?.Invoke(data);
            return Host.Start(data);
        }

        public static RootPageX Root => (RootPageX) Host.App.MainPage;

        public static MainTabs Tabs => Host.Platform.Shown.OfType<MainTabs>().First();

        /// <summary>The content view that a tab's page holds.</summary>
        public static T Content<T>(int tab) where T : class
        {
            var page = Tabs.Children[tab];
            var inner = page is NavigationPage navigation ? navigation.CurrentPage : page;
            return inner.GetType().GetMethod("GetContent", Type.EmptyTypes)?.Invoke(inner, null) as T;
        }

        public static IEnumerable<Element> All(Element element)
        {
            foreach (var child in ((IElementController) element).LogicalChildren)
            {
                yield return child;
                foreach (var descendant in All(child))
                    yield return descendant;
            }
        }

        /// <summary>A finger's tap, as the platform's touch effect reports it.</summary>
        public static void Press(IWithTouch view)
        {
            view.GestureHandler.OnDown(new DownUpEventArgs());
            view.GestureHandler.OnUp(new DownUpEventArgs());
            view.GestureHandler.OnTapping(new TapEventArgs());
            view.GestureHandler.OnTapped(new TapEventArgs());
        }

        public static void Tap(IWithTouch view) => Host.Do(() => Press(view));
    }
}
