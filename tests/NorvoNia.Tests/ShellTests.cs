/*
 * Drives the app shell on a fresh app for each test: side menu and tabs, settings switches and the
 * objects they control, the system settings entry, language and theme picks that rebuild the UI,
 * the tab choice and the rating prompt, the about page's contacts and the news web view. Printed
 * swaps Console.Out to capture what the host prints for toasts, dialling and opened system pages.
 * WaitForRestart polls until a new root page with tabs replaces the one taken before the pick.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Forms.Content.Camera.Controls;
using NorvoNia.Headless;
using NorvoNia.Main;
using NorvoNia.Nifty;
using NorvoNia.Pages;
using NorvoNia.Touch;
using NorvoNia.UI;
using NorvoNia.Xam;
using Xamarin.Forms;
using Xunit;
using static NorvoNia.Tests.TestApp;
using Label = Xamarin.Forms.Label;

namespace NorvoNia.Tests
{
    /// <summary>The app's shell: side menu, settings, language, theme, tabs, about, news, the camera report.</summary>
    public class ShellTests
    {
        /// <summary>
        /// Taps the element itself when it is touchable, else the first touchable element found by
        /// All; First throws if there is none.
        /// </summary>
        static void Tap(Element view) => TestApp.Tap(view as IWithTouch ?? All(view).OfType<IWithTouch>().First());

        static PageSettings OpenSettings()
        {
            TapMenu(ResStrings.Settings);
            return (PageSettings) Host.Platform.CurrentPage;
        }

        static OptionLine Option(Page page, string name) => page.FindByName<OptionLine>(name);

        /// <summary>
        /// Nested elements inherit their row's binding context, so several elements carry the same
        /// item; Distinct leaves one entry per row, in the order they are found.
        /// </summary>
        static List<SelectionListItem> Choices => All(Host.Platform.CurrentPage).Select(e => e.BindingContext).OfType<SelectionListItem>().Distinct().ToList();

        // After a choice that restarts the UI: the reloading page, then a new root.
        static void WaitForRestart(Page oldRoot) =>
            Assert.True(Host.RunUntil(() => Host.App.MainPage is RootPageX root && root != oldRoot && Host.Platform.Shown.OfType<MainTabs>().Any()), Host.Describe());

        // The visible nav bar's icon of that name.
        static void TapNavIcon(Page page, string name) =>
            Tap(All(page).OfType<NavBar>().Where(n => n.IsVisible).Select(n => n.FindByName<Element>(name)).First(e => e != null));

        // What the host prints (a dialled number, a system page opened) while the action runs.
        static string Printed(Action action)
        {
            var saved = Console.Out;
            var text = new StringWriter();
            Console.SetOut(text);
            try
            {
                action();
            }
            finally
            {
                // Restored in finally, so an action that throws still gives the console back to
                // the rest of the run.
                Console.SetOut(saved);
            }
            return text.ToString();
        }

        [Fact]
        public void MenuOpensItsPagesAndToolsAndBackReturns()
        {
            TestApp.Start();
            var tabs = TestApp.Tabs;

            // a tab's entry selects its tab
            TapMenu(ResStrings.X_BellowsFull);
            // The bellows entry selects the tab at index 2 and opens no new page.
            Assert.Equal(2, tabs.Children.IndexOf(tabs.CurrentPage));
            Assert.IsType<ContentMeh>(TestApp.Content<object>(2));

            // a hidden tool opens as a page over the current tab; back returns to the tab
            TapMenu(ResStrings.X_35mmFull);
            var tool = Assert.IsType<WrapContent>(Host.Platform.CurrentPage);
            Assert.IsType<Content35mm>(tool.GetContent());
            // The tool is pushed onto the current tab's navigation stack, above its root page,
            // giving two entries.
            Assert.Equal(2, tabs.CurrentPage.Navigation.NavigationStack.Count);
            Assert.True(Host.Back());
            Assert.Single(tabs.CurrentPage.Navigation.NavigationStack);
            Assert.IsType<ContentMeh>(TestApp.Content<object>(2));

            // on the tabs the first back press is held, and a toast asks for a second
            Assert.Contains("[toast] " + ResStrings.PressBACKOnceAgain, Printed(() => Assert.True(Host.Back())));
        }

        [Fact]
        public void SettingsSwitchesAreSavedAndReachTheirTargets()
        {
            TestApp.Start();
            Assert.True(Host.Native.KeepScreenOn);
            TapMenu(ResStrings.CameraFull); // open below the settings, it follows them
            var camera = ((Element) ContentOf(Host.Platform.CurrentPage)).FindByName<CameraPreview>("Camera");
            var settings = OpenSettings();

            var screenOn = Option(settings, "OptionIconsScreenAlwaysOn");
            Assert.Equal(ResStrings.OptionScreenOn, screenOn.ActionDesc);
            Assert.True(screenOn.SwitchValue);
            // The switch writes "no" to the screen-on setting and clears the native keep-screen-on
            // flag right away.
            Tap(screenOn);
            Assert.False(screenOn.SwitchValue);
            Assert.Equal("no", Settings.Current.OptionScreenOn);
            Assert.False(Host.Native.KeepScreenOn);

            // After this tap the stored value is "no", yet the next visit shows the switch on, so
            // this switch reads as the inverse of the stored flag.
            Tap(Option(settings, "OptionIconsText"));
            Assert.Equal("no", Settings.Current.iShowTabsText);
            Assert.False(Globals.Values.iShowTabsText);

            Tap(Option(settings, "OptionStandartCameraFolder"));
            Assert.True(Settings.Current.OptionSpecialCameraFolder);
            // The camera page was opened before the settings, so the folder and geotag switches
            // reach its live preview.
            Assert.Equal("Art Of Foto", camera.CustomAlbum);
            Tap(Option(settings, "OptionUseGeo"));
            Assert.True(Settings.Current.OptionUseGeo);
            Assert.True(camera.Geotag);

            // kept for the next visit
            Assert.True(Host.Back());
            // Settings is reopened as a new page, so the switch states below are read back from
            // the saved settings.
            settings = OpenSettings();
            Assert.False(Option(settings, "OptionIconsScreenAlwaysOn").SwitchValue);
            Assert.True(Option(settings, "OptionIconsText").SwitchValue);
            Assert.True(Option(settings, "OptionStandartCameraFolder").SwitchValue);
            Assert.True(Option(settings, "OptionUseGeo").SwitchValue);
        }

        [Fact]
        public void SettingsOpenSystemSettingsAndShowTheVersion()
        {
            TestApp.Start();
            var settings = OpenSettings();

            var footer = All(settings).OfType<DevFooter>().Single();
            Assert.Contains(All(footer).OfType<Label>(), l => l.Text == "© Demo Studio, v" + Host.Native.GetAppVersion());

            var system = Option(settings, "OptionSystem");
            Assert.Equal(ResStrings.BtnAppSettings, system.ActionDesc);
            // The host prints the system page it opens instead of opening one.
            Assert.Contains("[settings] app details", Printed(() => Tap(system)));
        }

        [Fact]
        public void PickedLanguageRestartsTheUiInThatLanguage()
        {
            TestApp.Start();
            // The first app and its root are kept so the last assertion can show that restarting
            // the second app leaves the first one's page alone.
            var earlier = Host.App;
            var earlierRoot = earlier.MainPage;
            TestApp.Start();
            var root = TestApp.Root;
            var settings = OpenSettings();
            var language = Option(settings, "OptionLanguage");
            Assert.Equal("English (United States)", language.SelectionDesc);

            Tap(language);
            Assert.Equal(new[] {"English (United States)", "Deutsch (Deutschland)", "Français (France)", "Русский (Россия)", "中文（中国）", "한국어(대한민국)"},
                Choices.Select(c => c.Title));
            // The current language is listed first and marked selected.
            Assert.True(Choices[0].Selected);

            // a language after the current one in the list: a single tap picks it
            Choose("Русский (Россия)");
            WaitForRestart(root);
            Assert.Equal("ru", Settings.Current.SelectedLang);
            // The host's description of the UI now holds the settings entry in the chosen
            // language.
            Assert.Contains("  Настройки\n", Host.Describe());
            // The restart leaves no modal page open.
            Assert.Empty(Host.Platform.ModalStack);
            Assert.Equal("Русский (Россия)", Option(OpenSettings(), "OptionLanguage").SelectionDesc);
            Assert.Same(earlierRoot, earlier.MainPage); // the earlier start has ended: it builds no tabs of its own
        }

        [Fact]
        public void LightThemeChangesThePaletteAfterTheRestart()
        {
            TestApp.Start();
            var root = TestApp.Root;
            // The dark palette's card colour is black; after the light theme's restart the same
            // resource reads #fefefe.
            Assert.Equal(Color.Black, Application.Current.Resources["ColorPaperCard"]);
            var theme = Option(OpenSettings(), "OptionTheme");
            Assert.Equal(ResStrings.X_ThemeDark, theme.SelectionDesc);

            Tap(theme);
            Assert.Equal(new[] {ResStrings.X_ThemeDark, ResStrings.X_ThemeLight}, Choices.Select(c => c.Title));
            Choose(ResStrings.X_ThemeLight);
            WaitForRestart(root);

            Assert.Equal("light", Settings.Current.VisualTheme);
            Assert.Equal(Color.FromHex("#fefefe"), Application.Current.Resources["ColorPaperCard"]);
            Assert.Equal(ResStrings.X_ThemeLight, Option(OpenSettings(), "OptionTheme").SelectionDesc);
        }

        [Fact]
        public void ChosenTabsAppearInOrderAndTheRatingPromptAsksOnce()
        {
            TestApp.Start();
            var root = TestApp.Root;
            var settings = OpenSettings();
            Tap(Option(settings, "OptionTabs"));
            var popup = Host.Platform.CurrentPage;
            // Seven tabs are offered, and the four selected ones are the default tabs.
            Assert.Equal(new[] {false, false, true, true, true, false, true}, Choices.Select(c => c.Selected));
            Assert.Equal(string.Format(ResStrings.Settings_ChooseYourTabsMinMax, 4, 5, 2), popup.FindByName<Label>("cTitle").Text);

            // The first pick adds the 35 mm tool and the second drops Reciprocity; the new tab
            // order puts the tool third although it was picked first.
            Choose(ResStrings.X_35mmFull);
            Host.Run(TimeSpan.FromSeconds(0.6));
            Choose(ResStrings.X_Reciprocity);
            // The second GesturesGrid lies outside the list, and tapping it closes the popup,
            // which triggers the restart.
            Tap(All(popup).OfType<GesturesGrid>().Skip(1).First()); // outside the list
            WaitForRestart(root);

            Assert.Equal(new[] {typeof(ContentTimeCalculator), typeof(ContentMeh), typeof(Content35mm), typeof(ContentDevelop)},
                TestApp.Tabs.Children.Select((t, i) => TestApp.Content<object>(i).GetType()));

            // the next visit to the settings asks for a rating, once
            var question = string.Format(ResStrings.AskForRating_Question, ResStrings.OwnerTitle);
            TapMenu(ResStrings.Settings);
            var prompt = Assert.IsType<NiftyPopupDialogPrompt>(Host.Platform.CurrentPage);
            Assert.Contains(All(prompt).OfType<Label>(), l => l.Text == question);
            // Yes leads to a second prompt whose OK opens a link containing "details?id=", while
            // the settings page stays current.
            Tap(prompt.FindByName<Element>("btnYes"));
            Assert.True(Host.RunUntil(() => Host.Platform.CurrentPage is NiftyPopupDialogPrompt alert && alert != prompt));
            Tap(Host.Platform.CurrentPage.FindByName<Element>("btnYes")); // the alert's OK
            Assert.True(Host.RunUntil(() => Host.Native.OpenedUrls.Count > 0));
            Assert.IsType<PageSettings>(Host.Platform.CurrentPage);
            Assert.Single(Host.Native.OpenedUrls, u => u.Contains("details?id="));

            // On the next visit no prompt appears, and the link count stays at one.
            Assert.True(Host.Back());
            OpenSettings();
            Host.Run(TimeSpan.FromSeconds(0.5));
            Assert.IsType<PageSettings>(Host.Platform.CurrentPage);
            Assert.Single(Host.Native.OpenedUrls, u => u.Contains("details?id="));
        }

        [Fact]
        public void AboutShowsTheCompanyAndOpensItsContacts()
        {
            TestApp.Start();
            TapMenu(ResStrings.X_AboutUs);
            var page = (WrapContent) Host.Platform.CurrentPage;
            var about = Assert.IsType<ContentAboutUs>(page.GetContent());

            Assert.StartsWith("resource://NorvoNia.Forms.Images.Brand.logoabout.jpg", ((UriImageSource) about.FindByName<ImageResponsive>("imgLogo").Source).Uri.ToString(), StringComparison.OrdinalIgnoreCase);
            Assert.Equal(ResStrings.OfflineCompanyDesc, about.FindByName<CollapsedLabel>("cCollapsedLabel").Text);

            var icons = All(about.FindByName<IconsRow>("IconsList")).OfType<IconsRow.MySel>().ToList();
            Assert.Equal(new[] {"tel", "url", "mail", "facebook", "vk", "instagram"}, icons.Select(i => i.Tag));
            // The first icon dials instead of opening a link, so it is tapped separately below;
            // each tap gets half a second for its link to open.
            foreach (var icon in icons.Skip(1))
            {
                Tap(icon);
                Host.Run(TimeSpan.FromSeconds(0.5));
            }
            Assert.Equal(new[] {"http://demostudio.example", "mailto:info@demostudio.example", "https://www.facebook.com/demostudio",
                "https://www.vk.com/public00000000", "https://www.instagram.com/demostudio"}, Host.Native.OpenedUrls);

            var dialled = Printed(() =>
            {
                Tap(icons[0]);
                Host.Run(TimeSpan.FromSeconds(0.5));
                TapNavIcon(page, "hsRightIcon1");
                Host.Run(TimeSpan.FromSeconds(1));
            });
            // The first icon and the nav bar's right icon each dial once, so the same dial line is
            // printed twice.
            Assert.Equal(2, dialled.Split('\n').Count(l => l == "[dial] +1 (555) 010 00 00"));

            // a tapped contact row is highlighted
            var row = All(about.FindByName<NiftyIconedList>("NiftyList")).OfType<NiftyIconedList.MySel>().ElementAt(1);
            Tap(row);
            Host.Run(TimeSpan.FromSeconds(0.5));
            // A tapped row takes the accent colour at 15% alpha.
            Assert.Equal(AppColorsBase.Accent.MultiplyAlpha(0.15), row.Color);
        }

        [Fact]
        public void NewsOpensTheNewsPageKeepsItsHostsAndReloads()
        {
            TestApp.Start();
            TapMenu(ResStrings.X_OurNews);
            var page = (ViewWebNews) Host.Platform.CurrentPage;
            var browser = page.FindByName<XamWebView>("ControlBrowser");
            // Attaching gives the test the view's link handling and the list of pages it loaded.
            var web = HostWebView.Attach(browser);
            const string news = "https://newsportal.example/category/novosti/";
            Assert.Equal(news, browser.Url);
            Assert.False(page.ShowLoaderOverlay);

            // A link on the news host is followed inside the view and becomes its URL.
            Host.Do(() => Assert.True(web.FollowLink("https://newsportal.example/2021/05/film/")));
            Assert.Equal("https://newsportal.example/2021/05/film/", browser.Url);
            // a new size, as on rotation, keeps the article
            Host.Do(() => browser.Layout(new Rectangle(0, 0, browser.Width, browser.Height - 50)));
            Assert.Equal("https://newsportal.example/2021/05/film/", browser.Url);

            // another host stays out of the page; a Facebook link goes to the system
            Host.Do(() => Assert.False(web.FollowLink("https://elsewhere.example/")));
            // Links off the news host return false and leave the view's URL alone; the social link
            // is also passed to the system, which records it as opened.
            Host.Do(() => Assert.False(web.FollowLink("https://www.facebook.com/demostudio/posts/1")));
            Assert.Equal(new[] {"https://www.facebook.com/demostudio/posts/1"}, Host.Native.OpenedUrls);
            Assert.Equal("https://newsportal.example/2021/05/film/", browser.Url);

            TapNavIcon(page, "hsRightIcon1");
            Assert.True(Host.RunUntil(() => browser.Url == news));
            // Reloading adds a third load of the start page after the article.
            Assert.Equal(new[] {news, "https://newsportal.example/2021/05/film/", news}, web.Loaded);
        }
    }
}
