/*
 * Holds one tenant's branding constants and its mutable colour, font and size settings, and
 * applies a light or dark theme to the app's shared colour holders and resource dictionary. Init
 * stores the OpenLastTab preference and then runs PrepareStyles. PrepareStyles rebuilds the theme
 * list and picks the saved theme, falling back to the first one. It writes that choice back to
 * Settings, sets fonts and branch-specific colours, and finally copies a subset into
 * Application.Current.Resources. Expression-bodied getters read current field values on every
 * access. Fields initialised from other fields copy only their values at type initialisation.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using NorvoNia.Extensions;
using NorvoNia.Services;
using NorvoNia.Specials.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using NorvoNia.Xam;
using static NorvoNia.Xam.Fonts;
using NorvoNia.Forms.Common.ResX;
using Color = Xamarin.Forms.Color;


namespace NorvoNia.Tenant
{
    public class TenantOptions
    {
        /// <summary>
        /// Starts true and is overwritten by PrepareStyles to match the selected theme.
        /// </summary>
        public static bool DarkSkin = true;

        public static string ColorAccent = "#fefefe"; // alt accent
        public static string Cards2Back = "#f6f6f6"; // alt back
        public static string TabsIcons = "#888888";
        public static string TabsText = "#888888";
        /// <summary>
        /// The hex string has eight digits, with the alpha value first, so this is a partly
        /// transparent white.
        /// </summary>
        public static string ProgressBar = "#ccffffff";


        public const string AppName = @"Art of Foto"; // <appname>
        public const string TenantKey = "main";
        public const string PackageName = "com.norvonia.artoffoto"; // <packagename>
        public const string SecureStoreName = "hartoffotoma7Kw8"; // <securestore>
        public const bool EnableTutorial = false;
        public static string ColorPrimary = "#000000"; // <color1>
        /// <summary>
        /// The value is copied once when the type initialises, so later changes to ColorPrimary do
        /// not reach this field.
        /// </summary>
        public static string ColorIcons = ColorPrimary;

        public const string ColorText = "#000000"; // <color1>
        public const string CardsBack = "#ffffff";
        public const string ColorDivider = "#888888"; // <color1>
        /// <summary>
        /// This is built from ColorAccent once, at type initialisation, which works because
        /// ColorAccent is declared above it.
        /// </summary>
        public static Xamarin.Forms.Color ColorToolbarIcons = Xamarin.Forms.Color.FromHex(ColorAccent);


        public static string ColoredIcons = @"#322b21"; // <color2>

        public static string MenuTextUnselected = @"#949494"; // <color3>


        /// <summary>
        /// This is only the starting value, since each branch of PrepareStyles assigns its own tab
        /// background.
        /// </summary>
        public static string TabsBack = ColorPrimary;


        /// <summary>
        /// PrepareStyles later overwrites this with a theme-specific selected colour.
        /// </summary>
        public static string TabsIconsSel = ColorAccent;
        /// <summary>
        /// Read through the TabsIconsUnsel property below.
        /// </summary>
        public static string TabsTIconsUnsel = "#909090";


        public static string AppleNavBarFont = "AppleSDGothicNeo-Bold";
        /// <summary>
        /// PrepareStyles lowers this to 15, and lowers the tabs size below to 8.
        /// </summary>
        public static float AppleNavBarFontSize = 18;

        public static string AppleTabsFont = "AppleSDGothicNeo-Bold";
        public static float AppleTabsFontSize = 9;

        public static bool UseNativeSplashImage = true;

        public const string Auth_Native_Scope = "password";
        public const string OneSignalId = @"";

        public static bool NavBarFontBold = false;

        
        /// <summary>
        /// The order matters here, and PrepareStyles writes to Application.Current.Resources, so
        /// this needs a running Application.
        /// </summary>
        public static void Init()
        {
            Settings.Current.AddOrUpdateValue("OpenLastTab", true);
            PrepareStyles();
        }

        //backgrounds and other
        public static string WallpaperBAckground => ColorPrimary;
        /// <summary>
        /// Each of these getters is re-evaluated on every read, so it tracks whatever the
        /// underlying fields hold at that moment.
        /// </summary>
        public static string CardsHeader => CardsBack;
        public static string ColorNavigation => CardsBack;
        public static string CardsHeaderText => ColoredIcons;
        /// <summary>
        /// Both button colours are derived from ColorAccent on each read, so changing ColorAccent
        /// changes them too.
        /// </summary>
        public static string ColorButtonsBack => ColorAccent.MakeLighter(20);
        public static string ColorButtonsOutline => ColorAccent.MakeDarker(20);
        public static string ColorButtonsTxt => ColorIcons;
        public static string MenuBack => CardsBack;
        public static string TabsIconsUnsel => TabsTIconsUnsel;
        public static string TabsTBack => ColorPrimary;
        public static string TabsTIconsSel => ColorAccent;

        /// <summary>
        /// Every calculator font and button size scales linearly with this value; for example, at
        /// 1.5 FontSizeCalcEntry is 72 and ButtonSizeCalc is 75.
        /// </summary>
        public static double ScaleCalc = 1;
        public static double FontSizeCalcSecondaryDisplay => 16 * ScaleCalc;
        public static double FontSizeCalcOperatorIndicator => 30 * ScaleCalc;
        public static double FontSizeCalcHistory => 24 * ScaleCalc;
        public static double FontSizeCalcSeparator => 28 * ScaleCalc;
        public static double FontSizeCalcEntry => 48 * ScaleCalc;

        public static double ButtonSizeCalc => 50 * ScaleCalc;

        public static float AndroidTabsIconsFontSize = 22;
        public static float AndroidTabsTextFontSize = 9;

        public static void PrepareStyles()
        {
            // The list is cleared first so that repeated calls do not duplicate entries, which
            // leaves "dark" at index 0 as the fallback theme.
            Core.Current.Themes.Clear();
            Core.Current.Themes.AddRange(new List<TaggedTitle>
            {
                new TaggedTitle
                {
                    Tag = @"dark",
                    Title = ResStrings.X_ThemeDark
                },
                new TaggedTitle
                {
                    Tag = @"light",
                    Title = ResStrings.X_ThemeLight
                }
            }, NotifyCollectionChangedAction.Add);

            var maybeTheme = Settings.Current.VisualTheme;
            // An empty saved value, or a tag that matches no entry (for example "blue"), falls
            // back to Themes[0], the dark theme.
            if (string.IsNullOrEmpty(maybeTheme))
            {
                Core.Current.Themes.Selected = Core.Current.Themes[0];
            }
            else
            {
                var t = Core.Current.Themes.FirstOrDefault(x => x.Tag == maybeTheme);
                if (t == null)
                {
                    Core.Current.Themes.Selected = Core.Current.Themes[0];
                }
                else
                {
                    Core.Current.Themes.Selected = t;
                }
            }

            // The resolved tag is written back so Settings always holds a valid tag, which the
            // branch test below relies on.
            Settings.Current.VisualTheme = Core.Current.Themes.Selected.Tag;

            AppUI.InactiveIconsTransparency = 0.6;

            // The spacing is set on the font before it is handed to SetMainFont.
            AvenirNextCyr.LetterSpacing = 0;
            AvenirNextCyr.LineSpacing = 0.9f;
            Core.Current.SetMainFont(AvenirNextCyr);


            // This copies the accent colour as it stands at this moment, not as a live link.
            BackColors.Spinner = AppColorsBase.Accent;

            AppUI.NavbarIconSize = 25;
            AppleNavBarFontSize = 15;
            AppleTabsFontSize = 8;

            // This is taken from ColorAccent whichever theme is active.
            AppColorsBase.IconsNavRight = Xamarin.Forms.Color.FromHex(ColorAccent);

            // Only the exact tag "light" takes this branch, and every other tag, "dark" included,
            // gets the dark settings.
            if (Settings.Current.VisualTheme== "light")
            {
                DarkSkin = false;
                AppColorsBase.DividerNavTabs = Color.FromHex("20000000");
                PageOptions.FadeWallpaper = CoreBase.IsAndroid ? 0.95 : 0.95;
                PageOptions.RightIconsOpacity = 0.55;

                //icons
                AppColorsBase.Icons = Color.FromHex("#2A2A2A"); //black

                BackColors.Page = Color.FromHex("#fefefe");
                BackColors.GradientPageFaderStart = Color.FromHex("#22ffffff");
                BackColors.GradientPageFaderStartEnd = Color.FromHex("#aaffffff");
                BackColors.GradientStartNav = Color.FromHex(CardsBack);
                BackColors.GradientEndNav = Color.FromHex("#A7A7A7");

                BackColors.PopupPageBackground = Xamarin.Forms.Color.FromHex("#88000000");
                BackColors.PopupPageBackgroundDark = Xamarin.Forms.Color.FromHex("#CC000000"); // Use for popup boxes


                //text
                TextColors.Title = Color.Black;
                TextColors.Link = Color.FromHex("#555555");
                TextColors.Standart = Color.FromHex("#4C4C4C");

                BackColors.Button = Color.White;
                // The outline is derived from the button colour, so the button colour must be set
                // first.
                BackColors.Outline = BackColors.Button.MakeDarker(33);

                TextColors.ButtonText = Color.FromHex("#222222");

                TextColors.Result = Color.Black;
                TextColors.Entry = Color.Black;
                // The placeholder is derived from Result, which is why Result is assigned on the
                // line above.
                TextColors.Placeholder = TextColors.Result.MakeLighter(10);
                TextColors.EntryDesc = Color.DimGray;
                TextColors.PlaceholderActive = Xamarin.Forms.Color.FromHex(ColorText);

                BackColors.CalculatorButtonDefault = Color.FromHex("#BCBCBC");
                BackColors.CalculatorButtonOperator = Color.FromHex("#EE7600");
                BackColors.CalculatorButtonOther = Color.FromHex("#A2A2A2");
                BackColors.CalculatorButtonDanger = Color.FromHex("#86A2E0");

                // These tab values replace the field initialisers and are read when the tabs are
                // styled.
                TabsBack = "#E9E9E9";
                TabsIcons = "#929292";
                TabsText = TabsIcons;
                TabsIconsSel = "#545454";
            }
            else
            {
                DarkSkin = true;
                AppColorsBase.DividerNavTabs = Color.FromHex("33000000");
                AppColorsBase.Icons = Color.Black;
                PageOptions.FadeWallpaper = 0.85;
                PageOptions.RightIconsOpacity = 0.2;

                BackColors.Page = Color.Black;
                BackColors.GradientPageFaderStart = Color.FromHex("#22000000");
                BackColors.GradientPageFaderStartEnd = Color.FromHex("#aa000000");
                BackColors.PopupPageBackground = Xamarin.Forms.Color.FromHex("#88000000");
                BackColors.PopupPageBackgroundDark = Xamarin.Forms.Color.FromHex("#CC000000"); // Use for popup boxes
                BackColors.GradientStartNav = Color.FromHex(ColorAccent);
                // The dark navigation gradient runs from the accent to a lightened copy of the
                // primary colour.
                BackColors.GradientEndNav = Color.FromHex(ColorPrimary).MakeLighter(15);

                //text
                TextColors.Title = Color.White;
                TextColors.Link = Color.FromHex("#555555");
                TextColors.Standart = Color.FromHex("#222222");




                //backs
                BackColors.Button = Color.Black;
                // In dark mode the outline follows the accent colour rather than the button
                // colour.
                BackColors.Outline = AppColorsBase.Accent.MakeDarker(40);


                TextColors.ButtonText = Color.FromHex(CardsBack);

                TextColors.Entry = Color.White;
                TextColors.Result = Color.White;
                // The dark placeholder is darkened from Result, mirroring the light branch, which
                // lightens it.
                TextColors.Placeholder = TextColors.Result.MakeDarker(10);
                TextColors.EntryDesc = AppColorsBase.Accent.MakeDarker(40);
                TextColors.PlaceholderActive = AppColorsBase.Accent;

                BackColors.CalculatorButtonDefault = Color.FromHex("#2e2e2e");
                BackColors.CalculatorButtonOperator = Color.FromHex("#EE7600");
                BackColors.CalculatorButtonOther = Color.FromHex("#808080");
                BackColors.CalculatorButtonDanger = Color.FromHex("#304060");

                // The tab background gets ColorText, and the icons and text get ColorDivider.
                TabsBack = ColorText;
                TabsIcons = ColorDivider;
                TabsText = TabsIcons;
                TabsIconsSel = "#fefefe";
            }

            // Each key is overwritten on every call, so calling again after a theme change
            // replaces these entries.
            Application.Current.Resources["ColorPaperCard"] = BackColors.Page;
            Application.Current.Resources["ColorPaper"] = BackColors.PopupPageBackground;  // Use for root pages
            Application.Current.Resources["ColorPaperSecondary"] = BackColors.PopupPageBackgroundDark;

            Application.Current.Resources["ColorPrimary"] = Xamarin.Forms.Color.FromHex(ColorPrimary);
            Application.Current.Resources["ColorPrimaryLight"] = TextColors.Title;
            Application.Current.Resources["ColorPrimaryDark"] = TextColors.Link;
            // The app-wide accent resource is the calculator operator colour, which is the same in
            // both themes.
            Application.Current.Resources["ColorAccent"] = BackColors.CalculatorButtonOperator;
            Application.Current.Resources["ColorAccentLight"] = Xamarin.Forms.Color.FromHex(ColorPrimary);



            // These gradients are set after the theme branch and are the same for both themes, and
            // GradientEnd is derived from GradientStart.
            BackColors.GradientStart = Color.FromHex(ColorPrimary);
            BackColors.GradientEnd = BackColors.GradientStart.MakeLighter(15);
            BackColors.GradientStartLine = AppColorsBase.AccentDark;
            BackColors.GradientEndLine = AppColorsBase.AccentDark75;
        }
    }
}
