/*
 * Holds named background colours and a placeholder colour string, all assigned in one static
 * constructor that runs before BackColors is first used. Several values are derived from others:
 * gradient ends are lightened from their starts, and outlines are faded from button colours.
 * Because of this, the assignment order inside the constructor matters. The fields are public and
 * writable, but each holds its own copy, so reassigning one later does not update the fields
 * derived from it.
 */
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public static class BackColors
    {
        public static Color NavigationPopup;
        public static Color GridLines;
        public static Color CalculatorButtonDefault;
        public static Color CalculatorButtonOperator;
        public static Color CalculatorButtonOther; 
        public static Color CalculatorButtonDanger;
        public static Color Page;
        public static Color CardsHeader;
        public static Color WaitingPopup;
        public static Color Spinner;
        public static Color Placeholder;
        public static Color GradientStart;
        public static Color GradientEnd;
        public static Color GradientStartNav;
        public static Color GradientEndNav;
        public static Color GradientStartLine;
        public static Color GradientEndLine;
        public static Color GradientPageFaderStart;
        public static Color GradientPageFaderStartEnd;
        public static Color WaitingPopupFrame;
        public static Color Standart;
        public static Color Button;
        public static Color Outline;
        public static Color ProgressGradientStart;
        public static Color ProgressGradientEnd;
        public static Color ProgressBack;
        public static Color PopupPageBackgroundLight;
        public static Color PopupPageBackground;
        public static Color PopupPageBackgroundDark;
        public static Color PopupHeaderBackground;
        public static Color PopupListBackground;
        public static Color PopupHeaderText;
        public static Color PopupListText;
        public static Color PopupListDivider;
        public static Color OptionLine;
        public static Color Selected;
        public static Color OptionSeparator;
        public static string PlaceholderRemoteImages;
        public static Color NavBarDropShadow;
        /// <summary>
        /// Assignments run in sequence. Each derived colour must come after the colour it reads, or
        /// it would copy that field's unset default value.
        /// </summary>
        static BackColors()
        {
            NavigationPopup = Color.FromHex("#66ffffff");

            GridLines = Color.FromHex("#D3d3d3");

            CalculatorButtonDefault = Color.FromHex("#2e2e2e");
            CalculatorButtonOperator = Color.FromHex("#EE7600");
            CalculatorButtonOther = Color.FromHex("#808080");
            CalculatorButtonDanger = Color.FromHex("#304060");
            Page = Color.Transparent;
            CardsHeader = Color.Transparent;
            WaitingPopup = Color.Transparent;

            Spinner = AppColorsBase.Accent;
            Placeholder = Color.FromHex("#C2C2C2");

            GradientStart = AppColorsBase.Primary;
            // Derived from GradientStart, so this line must stay after it. The lightening is done
            // by MakeLighter with an amount of 15.
            GradientEnd = GradientStart.MakeLighter(15);

            // The navigation bar, line and progress gradients reuse the main gradient pair by
            // copying it.
            GradientStartNav = GradientStart;
            GradientEndNav = GradientEnd;
            GradientStartLine = GradientStart;
            GradientEndLine = GradientEnd;

            GradientPageFaderStart = Color.FromHex("#22000000");
            GradientPageFaderStartEnd = Color.FromHex("#aa000000");
            // MultiplyAlpha scales the alpha channel, so opaque black becomes black at 0.6 alpha.
            WaitingPopupFrame = Color.Black.MultiplyAlpha(0.6);

            Standart = Color.Black;
            Button = AppColorsBase.Primary;
            // An opaque Button colour ends up with alpha 0.75 here; a Button colour already at
            // alpha 0.8 would become 0.6.
            Outline = Button.MultiplyAlpha(0.75);
            ProgressGradientStart = GradientStart;
            ProgressGradientEnd = GradientEnd;
            ProgressBack = Color.Transparent;

            // Three strengths of the same dimming overlay, differing only in their alpha byte.
            PopupPageBackgroundLight = Color.FromHex("#33000000"); //light
            PopupPageBackground = Color.FromHex("#88000000"); //normal
            PopupPageBackgroundDark = Color.FromHex("#cc000000"); //dark

            PopupHeaderBackground = Color.FromHex("#E5000000");
            PopupListBackground = Color.FromHex("#Bf000000");

            PopupHeaderText = Color.FromHex("#F9ffffff");
            PopupListText = Color.FromHex("#Ffffff");
            PopupListDivider = Color.FromHex("#26000000");

            OptionLine = Color.White.MultiplyAlpha(0.85);
            Selected = AppColorsBase.Accent;
            OptionSeparator = Color.LightGray;

            // Kept as a hex string rather than a Color, so code that uses it must convert it or
            // pass it on itself.
            PlaceholderRemoteImages = "#f0f0f0";

            NavBarDropShadow = Color.DimGray;
        }
    }
}
