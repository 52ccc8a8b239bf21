/*
 * Drives the calculator tabs through the headless host as a user would: it taps keys, pickers and
 * toggles, types into entries and sets wheel selections, then reads back the labels the pages
 * show. Each test calls TestApp.Start first, in some tests with an action that writes stored
 * settings, and finds pages by tab index and controls by their XAML names. A popup is the last
 * page of the platform's modal stack. Waits go through Host.RunUntil, whose result is asserted so
 * that a wait that gives up fails the test. View changes run inside Host.Do or are posted to
 * Host.Loop.
 */
using System;
using System.Linq;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Forms.Controls.Input;
using NorvoNia.Headless;
using NorvoNia.Main;
using NorvoNia.Pages;
using NorvoNia.Touch;
using NorvoNia.UI;
using NorvoNia.WheelsForms;
using NorvoNia.Xam;
using Xamarin.Forms;
using Xunit;
using static NorvoNia.Tests.TestApp;
using Label = Xamarin.Forms.Label;

namespace NorvoNia.Tests
{
    /// <summary>The calculator tabs: time calculator, its options and timer, reciprocity, bellows, 35mm, developer.</summary>
    public class CalculatorTests
    {
        // What typing does: the entry's text changes and the platform's entry reports the edit.
        static void Type(UnderlinedEntry entry, string text) => Host.Do(() =>
        {
            // The first EntryCentered inside the underlined entry is the one edited, and First
            // throws if there is none. Text is set before OnEditing so the reported edit sees the
            // new value.
            var inner = All(entry).OfType<EntryCentered>().First();
            inner.Text = text;
            inner.OnEditing();
        });

        /// <summary>
        /// FindByName gives null for a name it doesn't know, so a misspelt name fails here with a
        /// NullReferenceException rather than with an assertion.
        /// </summary>
        static string Text(Element content, string name) => content.FindByName<Label>(name).Text;

        /// <summary>
        /// Null while no modal page is open; otherwise the newest modal page, which is the popup on
        /// top.
        /// </summary>
        static Page Top => Host.Platform.ModalStack.LastOrDefault();

        static void WaitForPopup() => Assert.True(Host.RunUntil(() => Top != null));

        /// <summary>
        /// Expects the help popup to show exactly this message and closes it through its first
        /// touchable control. It then waits until the modal stack is empty, so the next step starts
        /// with no popup open.
        /// </summary>
        static void CloseHelp(string text)
        {
            WaitForPopup();
            var help = Assert.IsType<PopupResultView>(Top);
            Assert.Equal(text, help.FindByName<Label>("cMessage").Text);
            Tap(All(help).OfType<IWithTouch>().First());
            Assert.True(Host.RunUntil(() => Top == null));
        }

        /// <summary>
        /// Each tab must be a NavigationPage, or the cast throws; the nav bar is searched for in
        /// the page the tab currently shows.
        /// </summary>
        static NavBar NavBar(Page tab) => All(((NavigationPage) tab).CurrentPage).OfType<NavBar>().First();

        static TimeCalculator Calculator() => TestApp.Content<ContentTimeCalculator>(0).FindByName<TimeCalculator>("cTimeCalculator");

        // Presses the calculator's keys: digits, "." and the operators + - x / % = C T.
        static void Keys(TimeCalculator calculator, string keys)
        {
            var buttons = All(calculator).OfType<CalcButton>().ToList();
            foreach (var key in keys)
            {
                // Maps each key to its button caption: 'x' to ×, '/' to ÷, '.' to the localized
                // decimal point, and any other character to itself. For example "1.5" taps 1, the
                // decimal point and 5. A key with no matching button makes First throw.
                var text = key == 'x' ? "×" : key == '/' ? "÷" : key == '.' ? ResStrings.NumericDoubleDot : key.ToString();
                Tap(buttons.First(b => b.Text == text));
            }
        }

        /// <summary>
        /// Joins the hours, minutes and seconds entries with colons, so a total of 1 minute 30
        /// seconds reads 00:01:30.
        /// </summary>
        static string Display(TimeCalculator c) => string.Join(":", new[] {"cHH", "cMM", "cSS"}.Select(n => c.FindByName<CalcTimeEntry>(n).Text));

        [Fact]
        public void TimeCalculatorAddsTimesOnTheRunningTotal()
        {
            TestApp.Start();
            var c = Calculator();

            // Digits fill the time from the right, so 130 is 1 min 30 s. The sum is 90 + 45 + 15 =
            // 150 s, which is the 150000 ms on the secondary display.
            Keys(c, "130+45+15=");

            Assert.Equal("00:02:30", Display(c));
            Assert.Equal("00:02:30", Text(c, "cTotalMini"));
            Assert.Equal("= 150000 " + ResStrings.Millisecs, Text(c, "cSecondaryDisplay"));
            // The history lists each operand with its operator and the total last; the first line
            // has a space where an operator would stand.
            Assert.Equal(new[] {" 00:01:30", "+ 00:00:45", "+ 00:00:15", "= 00:02:30"},
                All(c.FindByName<NiftyDataStack>("cHistoryList")).OfType<Label>().Select(l => l.Text));
        }

        [Fact]
        public void TimeCalculatorKeypadAndNumberEntry()
        {
            TestApp.Start();
            var c = Calculator();

            Keys(c, "1005.");
            Assert.Equal("00:10:05", Display(c)); // the point is refused in time mode
            Keys(c, "CC12345");
            Assert.Equal("00:12:34", Display(c)); // hours input is off: the fifth digit is ignored

            // 100 is one minute, and 60 s × 0.05 = 3 s: the point is taken in a multiplier even
            // though it is refused in a time.
            Keys(c, "CC100x0.05=");
            Assert.Equal("00:00:03", Display(c));
            // After /, the % makes 50 a percentage: 60 s / 0.5 = 120 s.
            Keys(c, "CC100/%50=");
            Assert.Equal("00:02:00", Display(c));
            // 60 s plus 10 % of it is 66 s, which shows as 00:01:06.
            Keys(c, "CC100+%10=");
            Assert.Equal("00:01:06", Display(c));
            // half a second below zero still shows the minus sign
            Keys(c, "CC1-%150=");
            Assert.True(c.FindByName<VisualElement>("cSign").IsVisible);
        }

        [Fact]
        public void TimeCalculatorOverflowLocksTheKeysUntilClear()
        {
            TestApp.Start();
            var c = Calculator();

            // 9999 is entered as 99 min 99 s = 6039 s, and × 100 gives 603900 s = 167 h 45 min;
            // the mini total reports it as OVERFLOW.
            Keys(c, "9999x100=");
            Assert.Equal("OVERFLOW 167:45:00", Text(c, "cTotalMini"));
            // While the calculator is in overflow, further keys leave the mini total unchanged.
            Keys(c, "5+");
            Assert.Equal("OVERFLOW 167:45:00", Text(c, "cTotalMini"));

            // C ends the overflow: the next digit starts a fresh entry of 5 s, and the total is
            // back to zero.
            Keys(c, "C5");
            Assert.Equal("00:00:05", Display(c));
            Assert.Equal("00:00:00", Text(c, "cTotalMini"));
        }

        [Fact]
        public void TimeCalculatorOptionsTurnSoundOffAndHoursInputOn()
        {
            TestApp.Start();
            var c = Calculator();
            // Hours input starts off, so the hours entry is disabled.
            Assert.False(c.FindByName<CalcTimeEntry>("cHH").Enabled);

            // The second right icon of the first tab's nav bar opens the options as a
            // multi-selection list.
            Tap(NavBar(TestApp.Tabs.Children[0]).FindByName<NorvoNia.Touch.Grid>("hsRightIcon2"));
            WaitForPopup();
            Assert.IsType<MultiSelectionListView>(Top);
            Choose(ResStrings.X_EnableSound);
            Choose(ResStrings.X_EnableHoursInput);
            Tap(All(Top).OfType<GesturesGrid>().Skip(1).First()); // beside the list: closes it
            // Waits until ShowInputHours is true instead of checking it at once, and only then
            // checks the sound flag and the hours entry.
            Assert.True(Host.RunUntil(() => Settings.Current.ShowInputHours));

            Assert.False(Settings.Current.EnableSound);
            Assert.True(c.FindByName<CalcTimeEntry>("cHH").Enabled);
            // With hours input on, six digits fill hours, minutes and seconds: 123456 reads
            // 12:34:56.
            Keys(c, "123456");
            Assert.Equal("12:34:56", Display(c));
        }

        [Fact]
        public void TimerKeyCountsTheTimeDown()
        {
            TestApp.Start();
            var c = Calculator();
            Keys(c, "3");

            // the key is pressed; the popup shows before the countdown starts a second later
            Host.Loop.Post(() => Press(All(c).OfType<CalcButton>().First(b => b.Text == "T")));
            // 300 ms is enough for the popup to open but shorter than the one-second delay, so the
            // countdown still shows the full 00:00:03.
            Host.Run(TimeSpan.FromMilliseconds(300));
            var timer = Assert.IsType<PopupTimer>(Top);
            Assert.Equal("00:00:03", Text(timer, "cCountdown"));
            Assert.Equal(string.Format(ResStrings.X_TimerStartedAt, "00:00:03"), Text(timer, "cMessage"));
            // The screen is kept on while the timer runs and is released once its popup closes.
            Assert.True(Host.Native.KeepScreenOn);

            var finished = string.Format(ResStrings.X_TimerFinishedFor, "00:00:03");
            // Waits for both the finish message and at least one sound played through the native
            // host.
            Assert.True(Host.RunUntil(() => Text(timer, "cMessage") == finished && Host.Native.SoundsPlayed > 0));
            Assert.Equal("00:00:00", Text(timer, "cCountdown"));

            // Tapping the timer's first touch frame closes the popup.
            Tap(All(timer).OfType<NorvoNia.Touch.Frame>().First());
            Assert.True(Host.RunUntil(() => Top == null));
            Assert.False(Host.Native.KeepScreenOn);
        }

        static void Pick(Element page, string picker, string title)
        {
            var control = page.FindByName<GesturesContentView>(picker);
            Assert.True(Host.RunUntil(() => !control.InputTransparent)); // taps are refused for 1.5 s after one
            Tap(control);
            WaitForPopup();
            Choose(title);
            // The pick is done when the popup is gone and some label on the page shows the chosen
            // title.
            Assert.True(Host.RunUntil(() => Top == null && All(page).OfType<Label>().Any(l => l.Text == title)));
        }

        [Fact]
        public void ReciprocityCorrectsTheMeteredTimeOfTheChosenFilm()
        {
            TestApp.Start();
            var tabs = TestApp.Tabs;
            var page = TestApp.Content<ContentReciprocity>(1);
            // Showing the reciprocity tab brings up its help, which has to be closed before the
            // picker can be used.
            Host.Do(() => tabs.CurrentPage = tabs.Children[1]);
            CloseHelp(ResStrings.X_ReciprocityHelp); // shown on the first visit only

            Pick(page, "ControlPickerFilm", "ILFORD HP5 plus");
            var seconds = All(page).OfType<Wheels>().Last();
            Host.Do(() => seconds.SelectedItemsIndex = new IntegerList {23}); // 10 s

            // HP5 plus turns the metered 10 s into a corrected 20 s.
            Assert.Equal("20" + ResStrings.TimeCalculator_Sec, All(page).OfType<LabelAlwaysFit>().Single().Text);
            var timerIcon = page.FindByName<View>("BtnTimer");
            Assert.True(timerIcon.IsVisible);

            // The tap goes through the icon's first gesture recognizer and is posted, so the loop
            // can run 300 ms and the timer be checked before it counts. The timer starts at the
            // corrected 20 s, not the metered 10 s.
            Host.Loop.Post(() => ((TapGestureRecognizer) timerIcon.GestureRecognizers[0]).SendTapped(timerIcon));
            Host.Run(TimeSpan.FromMilliseconds(300));
            Assert.Equal("00:00:20", Text(Assert.IsType<PopupTimer>(Top), "cCountdown"));
        }

        [Fact]
        public void ReciprocityRangeFollowsTheFilteredTimeAndNotesShow()
        {
            TestApp.Start();
            TestApp.Start(); // a second page: the seconds wheel keeps its 73 items
            var page = TestApp.Content<ContentReciprocity>(1);
            var seconds = All(page).OfType<Wheels>().Last();
            Assert.Equal(73, seconds.ItemsSourceMulti[0].Count);

            Pick(page, "ControlPickerFilm", "FUJI PROVIA 100");
            Pick(page, "ControlPickerFilter", "ND6 1.8 6.0 stops 64x");
            Host.Do(() => seconds.SelectedItemsIndex = new IntegerList {15}); // 2 s: 128 s behind the filter
            // 128^1.0425 ≈ 157 s, which shows as 2m 37s: the correction is applied to the filtered
            // time, not to the 2 s chosen on the wheel.
            Assert.Equal("2m 37s", All(page).OfType<LabelAlwaysFit>().Single().Text); // PROVIA 100: t^1.0425

            // The title has to match the picker's entry exactly, both spaces included.
            Pick(page, "ControlPickerFilm", "KODAK  TRI-X 400");
            Pick(page, "ControlPickerFilter", ResStrings.X_NoFilter);
            Host.Do(() => seconds.SelectedItemsIndex = new IntegerList {23});
            // With TRI-X chosen and no filter, the Kodak notes label is visible.
            Assert.Contains(All(page).OfType<Label>(), l => l.IsVisible && l.Text == ResStrings.FilmNotes_Kodak);
        }

        [Fact]
        public void BellowsGivesTheCorrectionInStops()
        {
            TestApp.Start();
            var page = TestApp.Content<ContentMeh>(2);
            Assert.Equal(ResStrings.UnitsKeyMm, Text(page, "cDesc1")); // the stored unit is the one compared
            Assert.Equal(ResStrings.UnitsKeyMm, Text(page, "cDesc2"));

            // For 150 mm focal length and 200 mm bellows, log2((200/150)²) = 0.83 stops, which
            // shows to the nearest quarter as ¾.
            Type(page.FindByName<UnderlinedEntry>("EntryFocal"), "150");
            Type(page.FindByName<UnderlinedEntry>("EntryBellows"), "200");
            Assert.Equal("¾", Text(page, "cOutput")); // 0.83 stops in quarters
            // The help text is formatted with the quartered value 0.75, not with 0.83.
            Assert.StartsWith(string.Format(ResStrings.X_BellowsResultDesc, 0.75), Text(page, "cHelp"));

            // Tapping every toggle on the page turns both units to inches.
            foreach (var toggle in All(page).OfType<NorvoNia.Touch.BoxView>())
                Tap(toggle);
            Assert.Equal(ResStrings.UnitsKeyInches, Text(page, "cDesc1"));
            Assert.Equal(ResStrings.UnitsKeyInches, Text(page, "cDesc2"));
            // 8 / 6 is the same 4:3 ratio as 200 / 150, so the result is again ¾.
            Type(page.FindByName<UnderlinedEntry>("EntryFocal"), "6");
            Type(page.FindByName<UnderlinedEntry>("EntryBellows"), "8");
            Assert.Equal("¾", Text(page, "cOutput"));

            // A bellows length equal to the focal length needs no correction: 0 stops.
            Type(page.FindByName<UnderlinedEntry>("EntryBellows"), "6");
            Assert.Equal("0", Text(page, "cOutput"));
        }

        [Fact]
        public void ThirtyFiveMmEquivalentFromTheMenu()
        {
            TestApp.Start();
            TapMenu(ResStrings.X_35mmFull);
            var page = TestApp.Content<Content35mm>(0);

            Type(page.FindByName<UnderlinedEntry>("EntryFocal"), "80");
            // The format cell is matched by the Title of its binding context, which is read
            // dynamically.
            Tap(All(page).OfType<Cell35mmDataGrid>().First(g => ((dynamic) g.BindingContext).Title == "6x6"));
            // 80 mm on 6x6, with the crop factor of 1.8 that the help text shows, is about 44 mm.
            Assert.Equal("44", Text(page, "cOutput"));
            Assert.StartsWith(string.Format(ResStrings.X_35mmResultDesc, 1.8, 79, ""), Text(page, "cHelp"));

            Tap(All(page).OfType<NorvoNia.Touch.BoxView>().First()); // the result's unit
            // The same 44 mm in inches: 44 / 25.4 = 1.73.
            Assert.Equal("1.73", Text(page, "cOutput"));
            Assert.Equal(ResStrings.UnitsKeyInches, Text(page, "cUnitsResult"));
        }

        [Fact]
        public void DeveloperGivesTheVolumesInBothModes()
        {
            // Stores 0 for EntrySolutionB1 before the pages load; the second mode later shows this
            // as question marks.
            TestApp.Start(() => Settings.Current.AddOrUpdateValue("EntrySolutionB1", "0"));
            var page = TestApp.Content<ContentDevelop>(3);
            // Reads the four outputs as one string: solution A, solution B, water and the
            // developer total.
            string Outputs() => string.Join(" ", new[] {"cSolutionAOut", "cSolutionBOut", "cWaterOut", "cDeveloperOut"}.Select(n => Text(page, n)));

            // Each total is the sum of the other three: 20 + 10 + 1000 = 1030, and after 250 is
            // typed, 6 + 3 + 300 = 309.
            Assert.Equal("20 10 1000 1030", Outputs());
            Type(page.FindByName<UnderlinedEntry>("EntryDeveloper"), "250");
            Assert.Equal("6 3 300 309", Outputs());

            // The first two gesture views are the mode switches, in order.
            var modes = All(page).OfType<GesturesContentView>().ToList();
            Tap(modes[1]);
            Assert.Equal("? ? ? ?", Outputs()); // B saved as 0
            Tap(modes[0]);
            Tap(All(page).OfType<NorvoNia.Touch.BoxView>().First()); // A: 2 -> 0
            Type(page.FindByName<UnderlinedEntry>("EntryWater"), "10");
            Type(page.FindByName<UnderlinedEntry>("EntryDeveloper"), "1000");
            // 0 + 100 + 1000 = 1100.
            Assert.Equal("0 100 1000 1100", Outputs());
        }

        [Fact]
        public void HelpIconsShowEachPagesHelp()
        {
            // Marks the reciprocity hint as seen, so showing that tab opens no help of its own and
            // only the icon's help appears.
            TestApp.Start(() => Settings.Current.AddOrUpdateValue("ReciprocityHintShown", true));
            var tabs = TestApp.Tabs;
            var helps = new[] {ResStrings.HelpCalculator, ResStrings.X_ReciprocityHelp, ResStrings.X_BellowsHelp, ResStrings.X_DeveloperHelp};
            // For each of the four tabs: show the tab, tap the first right icon in its nav bar,
            // and expect that tab's help text.
            for (var i = 0; i < helps.Length; i++)
            {
                Host.Do(() => tabs.CurrentPage = tabs.Children[i]);
                Tap(NavBar(tabs.Children[i]).FindByName<NorvoNia.Touch.Grid>("hsRightIcon1"));
                CloseHelp(helps[i]);
            }
        }
    }
}
