/*
 * Starts the app with a stale LastTab of 6 and checks the side menu, the four default tabs in
 * their order, that the first tab is current, and that the saved LastTab is reset to 0.
 */
using System.Linq;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Headless;
using Xunit;

namespace NorvoNia.Tests
{
    public class StartTests
    {
        [Fact]
        public void AppStartsWithMenuAndDefaultTabs()
        {
            TestApp.Start(() => Settings.Current.AddOrUpdateValue("LastTab", 6)); // left by a start with more tabs

            var root = TestApp.Root;
            Assert.IsType<MenuPageX>(root.Master);
            var text = Host.Describe();
            foreach (var entry in new[] {ResStrings.X_OurNews, ResStrings.X_AboutUs, ResStrings.Settings})
                Assert.Contains("  " + entry + "\n", text);

            var tabs = TestApp.Tabs;
            // The tab pages are compared by content type name; the ?. gives null for a tab whose
            // page holds no content.
            Assert.Equal(new[] {"ContentTimeCalculator", "ContentReciprocity", "ContentMeh", "ContentDevelop"},
                tabs.Children.Select((t, i) => TestApp.Content<object>(i)?.GetType().Name));
            Assert.Equal(tabs.Children[0], tabs.CurrentPage);
            Assert.Equal(0, Settings.Current.GetValueOrDefault("LastTab", 6)); // the first tab was activated
            // one menu entry per tab, by the page's title
            Assert.All(tabs.Children, t => Assert.Contains("  " + ((Xamarin.Forms.NavigationPage) t).CurrentPage.Title + "\n", text));
        }
    }
}
