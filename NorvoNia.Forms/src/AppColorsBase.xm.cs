/*
 * Derives the app's colour palette from a few tenant-supplied hex strings in TenantOptions, plus
 * fixed greys, whites, blacks and some layout heights. String members hold hex colours, shifted
 * with the MakeDarker and MakeLighter extensions. Color members wrap those strings with
 * Color.FromHex and often scale transparency with MultiplyAlpha. Most members are getters that
 * recompute on every read, so they follow whatever TenantOptions returns at that moment. A few
 * static fields are evaluated once at type initialization and keep the values seen then. Many
 * members chain others, so a change to a base string such as primary or accent flows into every
 * shade built from it.
 */
using NorvoNia.Specials;
using NorvoNia.Specials.Extensions;
using NorvoNia.Tenant;
using NorvoNia.Xam;
using Xamarin.Forms;

namespace NorvoNia
{
    /// <summary>
    /// Every member is static, so the class is used through its type name and keeps no per-instance
    /// state.
    /// </summary>
    public class AppColorsBase
    {
        /// <summary>
        /// Each ColorPrimary_ getter passes a fixed amount to MakeDarker or MakeLighter on
        /// TenantOptions.ColorPrimary. The amounts 25, 50, 25, 85 and 93, and the 61 step for
        /// icons, match the primary_ family below, so each pair yields the same string.
        /// </summary>
        public static string ColorPrimary_dark
        {
            get { return TenantOptions.ColorPrimary.MakeDarker(25); }
        }

        public static string ColorPrimary_darkest
        {
            get { return TenantOptions.ColorPrimary.MakeDarker(50); }
        }

        public static string ColorPrimary_light
        {
            get { return TenantOptions.ColorPrimary.MakeLighter(25); }
        }

        public static string ColorPrimary_lightest
        {
            get { return TenantOptions.ColorPrimary.MakeLighter(85); }
        }

        public static string ColorPrimary_icons
        {
            // Two steps: the base is first lightened by 85 through ColorPrimary_lightest, and that
            // result is then darkened by 61, so the output is not a single shift of the base
            // colour.
            get { return ColorPrimary_lightest.MakeDarker(61); }
        }

        public static string ColorPrimary_highlight
        {
            get { return TenantOptions.ColorPrimary.MakeLighter(93); }
        }

        /// <summary>
        /// Accent counterparts read TenantOptions.ColorAccent directly; ColorAccent_lightest
        /// lightens by 85 while accent_lightest below uses 60, so these two give different strings.
        /// </summary>
        public static string ColorAccent_dark
        {
            get { return TenantOptions.ColorAccent.MakeDarker(25); }
        }

        public static string ColorAccent_lightest
        {
            get { return TenantOptions.ColorAccent.MakeLighter(85); }
        }

        /// <summary>
        /// Fixed opaque black that does not read TenantOptions; the Text property wraps it as a
        /// Color.
        /// </summary>
        public static string text
        {
            get { return "#000000";
            }
        }

        /// <summary>
        /// Read by the Icons field below, which evaluates it only once.
        /// </summary>
        public static string icons
        {
            get { return TenantOptions.ColorIcons; }
        }

        public static string navigation
        {
            get { return TenantOptions.ColorNavigation; }
        }

        public static string primary
        {
            get { return TenantOptions.ColorPrimary; }
        }

        /// <summary>
        /// Fixed white string behind Cards; CardsBack further down builds the same colour from its
        /// own literal.
        /// </summary>
        public static string cards
        {
            get { return "#ffffff"; }
        }

        /// <summary>
        /// Passes TenantOptions.Cards2Back through unchanged; Cards2 parses it on every read.
        /// </summary>
        public static string cards2
        {
            get
            {
                return TenantOptions.Cards2Back;
            }
        }


        /// <summary>
        /// The primary_ family works from the primary getter rather than TenantOptions directly;
        /// the darkening grows with the suffix: dark 25, darkest 50, darkestest 80.
        /// </summary>
        public static string primary_dark
        {
            get { return primary.MakeDarker(25); }
        }

        /// <summary>
        /// SetAlpha(50) is applied to the already darkened string, so the result carries both the
        /// 25 darkening and the alpha change.
        /// </summary>
        public static string primary_dark_trans
        {
            get { return primary_dark.SetAlpha(50); }
        }

        public static string primary_darkest
        {
            get { return primary.MakeDarker(50); }
        }

        public static string primary_darkestest
        {
            get { return primary.MakeDarker(80); }
        }

        public static string primary_light
        {
            get { return primary.MakeLighter(25); }
        }

        public static string primary_lightest
        {
            get { return primary.MakeLighter(85); }
        }

        /// <summary>
        /// Only lightens by 95, the largest lightening in the primary family; this getter sets no
        /// alpha itself.
        /// </summary>
        public static string primary_transparent
        {
            get { return primary.MakeLighter(95); }
        }

        public static string primary_icons
        {
            get { return primary_lightest.MakeDarker(61); }
        }

        public static string primary_highlight
        {
            get { return primary.MakeLighter(93); }
        }


        /// <summary>
        /// Layout heights rather than colours, returned as fixed doubles. The _small, _big and _Tab
        /// variants are independent constants; for example, the category height is 110 here and 250
        /// in the _Tab set.
        /// </summary>
        public static double interface_prodcat_h
        {
            get { return 110; }
        }

        public static double interface_prodcat_h_small
        {
            get { return 92; }
        }


        public static double interface_product_h_small
        {
            get { return 250; }
        }

        public static double interface_product_h_big
        {
            get { return 350; }
        }


        public static double interface_prodcat_h_Tab
        {
            get { return 250; }
        }

        public static double interface_prodcat_h_small_Tab
        {
            get { return 190; }
        }


        public static double interface_product_h_small_Tab
        {
            get { return 250; }
        }

        public static double interface_product_h_big_Tab
        {
            get { return 350; }
        }


        /// <summary>
        /// Converts at read time, so each access parses TenantOptions.ProgressBar again.
        /// </summary>
        public static Color ProgressBar
        {
            get { return Color.FromHex(TenantOptions.ProgressBar); }
        }

        public static string accent
        {
            get { return TenantOptions.ColorAccent; }
        }

        /// <summary>
        /// All accent shades measure from the same accent string: 10 for darker and lighter, 25 for
        /// dark and light, 50 for darkest, 60 for lightest and 93 for highlight.
        /// </summary>
        public static string accent_darker
        {
            get { return accent.MakeDarker(10); }
        }

        public static string accent_dark
        {
            get { return accent.MakeDarker(25); }
        }

        public static string accent_darkest
        {
            get { return accent.MakeDarker(50); }
        }

        public static string accent_lighter
        {
            get { return accent.MakeLighter(10); }
        }

        public static string accent_light
        {
            get { return accent.MakeLighter(25); }
        }

        public static string accent_lightest
        {
            get { return accent.MakeLighter(60); }
        }

        public static string accent_highlight
        {
            get { return accent.MakeLighter(93); }
        }

        /// <summary>
        /// Chained: the accent is darkened by 25 and that result is then lightened by 60, so it
        /// never starts from the raw accent.
        /// </summary>
        public static string accent_dark_desat
        {
            get { return accent_dark.MakeLighter(60); }
        }

        /// <summary>
        /// Fixed literal that does not read TenantOptions; AccentHM wraps it as a Color.
        /// </summary>
        public static string accent_highlight_manual
        {
            get { return "#f5f3ee"; }
        }

        public static Color AccentHM
        {
            get { return Color.FromHex(accent_highlight_manual); }
        }

        public static Color ColoredIcons
        {
            get { return Color.FromHex(TenantOptions.ColoredIcons); }
        }

        /// <summary>
        /// A static field, not a getter. Its initializer runs once during type initialization and
        /// captures TenantOptions.ColorIcons at that moment, so later reads return that same Color.
        /// </summary>
        public static Color Icons = Color.FromHex(icons);

        /// <summary>
        /// Field initializers run in textual order, so Icons is already set here. Color is a
        /// struct, so this copies its value and does not follow later assignments to Icons.
        /// </summary>
        public static Color IconsNavRight = Icons;

        public static string site_panelgrey
        {
            get { return "#484848"; }
        }

        /// <summary>
        /// Same grey as Site_TitleGrey with alpha scaled by 0.6; the opaque #484848 therefore ends
        /// at alpha 0.6.
        /// </summary>
        public static Color Site_Panel
        {
            get { return Color.FromHex(site_panelgrey).MultiplyAlpha(0.6f); }
        }

        public static Color Site_PanelHider
        {
            get { return Color.Black.MultiplyAlpha(0.9f); }
        }


        /// <summary>
        /// Same grey at alpha 0.5, between Site_Panel's 0.6 and Site_PanelXX's 0.25.
        /// </summary>
        public static Color Site_PanelX
        {
            get { return Color.FromHex(site_panelgrey).MultiplyAlpha(0.5); }
        }

        /// <summary>
        /// Field computed once at type initialization; its inputs are literals, so the value
        /// matches what a getter would return.
        /// </summary>
        public static Color Site_PanelXX = Color.FromHex(site_panelgrey).MultiplyAlpha(0.25);

        public static Color Site_TitleGrey
        {
            get { return Color.FromHex(site_panelgrey); }
        }

        /// <summary>
        /// Parses the tenant's wallpaper background string on every read.
        /// </summary>
        public static Color WallpaperBackground
        {
            get { return Color.FromHex(TenantOptions.WallpaperBAckground); }
        }


        /// <summary>
        /// White base for the bw_ greys below. Each grey darkens it by a larger amount: 25, 47, 70,
        /// 80, 89, and finally 100 for bw_black.
        /// </summary>
        public static string bw_highlight
        {
            get { return "#ffffff"; }
        }

        public static string bw_white_almost
        {
            get { return "#fefefe"; }
        }

        public static string bw_grey_lightest
        {
            get { return bw_highlight.MakeDarker(25); }
        }

        public static string bw_grey_light
        {
            get { return bw_highlight.MakeDarker(47); }
        }

        public static string bw_grey
        {
            get { return bw_highlight.MakeDarker(70); }
        }

        public static string bw_grey_dark
        {
            get { return bw_highlight.MakeDarker(80); }
        }

        public static string bw_darkest
        {
            get { return bw_highlight.MakeDarker(89); }
        }

        public static string bw_black
        {
            get { return bw_highlight.MakeDarker(100); }
        }

        /// <summary>
        /// Fixed light grey; Footer parses it into a Color.
        /// </summary>
        public static string bw_footer
        {
            get { return "#f6f6f6"; }
        }

        public static Color Footer
        {
            get { return Color.FromHex(bw_footer); }
        }


        public static string txt_disabled_muted
        {
            get { return "#9ab1b3"; }
        }

        /// <summary>
        /// FromHex reads an eight-digit string as #AARRGGBB, so the leading 77 is the alpha applied
        /// to black.
        /// </summary>
        public static Color _TransBlack
        {
            get { return Color.FromHex("#77000000"); }
        }

        public static Color White
        {
            get { return Color.White; }
        }

        public static Color WhiteAlmost
        {
            get { return Color.FromHex(bw_white_almost); }
        }

        /// <summary>
        /// Tenant-supplied menu background, parsed on each access.
        /// </summary>
        public static Color MenuBack
        {
            get { return Color.FromHex(TenantOptions.MenuBack); }
        }

        public static Color TabsIcons
        {
            get
            {
                return Color.FromHex(TenantOptions.TabsIcons);
            }
        }

        /// <summary>
        /// Fixed mid-grey that does not depend on the tenant.
        /// </summary>
        public static Color Divider
        {
            get { return Color.FromHex("#888888"); }
        }

        public static Color CardsHeaderText
        {
            get { return Color.FromHex(TenantOptions.CardsHeaderText); }
        }
        /// <summary>
        /// Refers to PrimaryDark, which is declared further down. That works because getters run
        /// only when read. The result is the dark primary with its alpha halved.
        /// </summary>
        public static Color Shadow
        {
            get { return PrimaryDark.MultiplyAlpha(0.5); }
        }

        /// <summary>
        /// White overlays scale opaque white, so each factor becomes the final alpha: 0.33 here,
        /// then 0.55, 0.65, 0.6, 0.85 and 0.98 below.
        /// </summary>
        public static Color WhiteSemiVisible
        {
            get { return Color.White.MultiplyAlpha(0.33f); }
        }

        public static Color WallpaperWhite
        {
            get { return Color.White.MultiplyAlpha(0.55f); }
        }

        public static Color WhiteTransparent
        {
            get { return Color.White.MultiplyAlpha(0.65f); }
        }

        public static Color ColorLoadingMask
        {
            get { return Color.White.MultiplyAlpha(0.6f); }
        }

        /// <summary>
        /// Goes through the White property rather than Color.White; the result is the same.
        /// </summary>
        public static Color WhiteTrans
        {
            get { return White.MultiplyAlpha(0.85); }
        }

        public static Color WhiteMaybeTrans
        {
            get { return White.MultiplyAlpha(0.98); }
        }

        /// <summary>
        /// Black overlays scale opaque black, so the factor is the final alpha; for example,
        /// Overlay is black at 0.12 and BlackNav is black at 0.9.
        /// </summary>
        public static Color BlackTransparentDarker
        {
            get { return Color.Black.MultiplyAlpha(0.1f); }
        }

        public static Color Overlay
        {
            get { return Color.Black.MultiplyAlpha(0.12f); }
        }

        /// <summary>
        /// Wallpaper and WallpaperNav compute the same colour, black at 0.2.
        /// </summary>
        public static Color Wallpaper
        {
            get { return Color.Black.MultiplyAlpha(0.2); }
        }
        public static Color WallpaperNav
        {
            get { return Color.Black.MultiplyAlpha(0.2); }
        }

        public static Color WallpaperA
        {
            get { return Color.Black.MultiplyAlpha(0.5); }
        }

        public static Color BlackTransparent
        {
            get { return Color.Black.MultiplyAlpha(0.085f); }
        }

        public static Color BlackProduct
        {
            get { return Color.Black.MultiplyAlpha(0.15f); }
        }

        public static Color PopupDarken
        {
            get { return Color.Black.MultiplyAlpha(0.5); }
        }

        public static Color OverlayBtns
        {
            get { return Color.Black.MultiplyAlpha(0.2f); }
        }
        public static Color BlackTransparent2
        {
            get { return Color.Black.MultiplyAlpha(0.75); }
        }
        public static Color BlackNav
        {
            get { return Color.Black.MultiplyAlpha(0.9f); }
        }

        //Theme
        public static Color Text
        {
            // Theme colours: each one parses one of the hex strings above with FromHex on every
            // read, so a changed tenant string shows up on the next access.
            get { return Color.FromHex(text); }
        }

        public static Color Cards
        {
            get { return Color.FromHex(cards); }
        }

        public static Color Cards2
        {
            get
            {
                return Color.FromHex(cards2);
            }
        }

        public static Color Navigation
        {
            get { return Color.FromHex(navigation); }
        }

        public static Color Primary
        {
            get { return Color.FromHex(primary); }
        }

        /// <summary>
        /// Feeds Shadow and DividerNav, and through DividerNav also TitleBarDivider.
        /// </summary>
        public static Color PrimaryDark
        {
            get { return Color.FromHex(primary_dark); }
        }

        /// <summary>
        /// Same computation as PrimaryDark75 below: primary_dark with its alpha scaled by 0.75.
        /// </summary>
        public static Color PrimaryDarkTransparent
        {
            get { return Color.FromHex(primary_dark).MultiplyAlpha(0.75); }
        }

        public static Color PrimaryDarkTransparent50
        {
            get { return Color.FromHex(primary_dark).MultiplyAlpha(0.5); }
        }

        public static Color PrimaryIcons
        {
            get { return Color.FromHex(primary_icons); }
        }

        public static Color PrimaryDarkest
        {
            get { return Color.FromHex(primary_darkest); }
        }

        public static Color PrimaryLight
        {
            get { return Color.FromHex(primary_light); }
        }

        public static Color PrimaryLightest
        {
            get { return Color.FromHex(primary_lightest); }
        }

        public static Color PrimaryTransparent
        {
            get { return Color.FromHex(primary_transparent); }
        }

        public static Color PrimaryHighlight
        {
            get { return Color.FromHex(primary_highlight); }
        }

        public static Color PrimaryDark75
        {
            get { return Color.FromHex(primary_dark).MultiplyAlpha(0.75); }
        }

        public static Color PrimaryTrans
        {
            get { return Color.FromHex(primary).MultiplyAlpha(0.65f); }
        }

        public static Color DarkPrimaryPanel
        {
            get { return Color.FromHex(primary_dark).MultiplyAlpha(0.65f); }
        }

        /// <summary>
        /// Starts from the deepest primary shade, darkened by 80, then scales alpha by 0.75.
        /// </summary>
        public static Color DarkenWallpaper
        {
            get { return Color.FromHex(primary_darkestest).MultiplyAlpha(0.75); }
        }

        public static Color AccentHighlight
        {
            get { return Color.FromHex(accent_highlight); }
        }

        public static Color AccentLightest
        {
            get { return Color.FromHex(accent_lightest); }
        }

        public static Color AccentLight
        {
            get { return Color.FromHex(accent_light); }
        }

        public static Color AccentLighter
        {
            get { return Color.FromHex(accent_lighter); }
        }

        public static Color Accent
        {
            get { return Color.FromHex(accent); }
        }

        public static Color AccentDarker
        {
            get { return Color.FromHex(accent_darker); }
        }

        public static Color AccentDark
        {
            get { return Color.FromHex(accent_dark); }
        }

        public static Color AccentDarkest
        {
            get { return Color.FromHex(accent_darkest); }
        }

        /// <summary>
        /// Starts from the Accent Color rather than the string, so accent is parsed first and its
        /// alpha is then halved.
        /// </summary>
        public static Color AccentTrans
        {
            get { return Accent.MultiplyAlpha(0.5); }
        }

        public static Color AccentTrans75
        {
            get { return Accent.MultiplyAlpha(0.75); }
        }

        /// <summary>
        /// Scales AccentDark's alpha by 0.6; HexAccentDark75 turns this result back into a string.
        /// </summary>
        public static Color AccentDark75
        {
            get { return AccentDark.MultiplyAlpha(0.6); }
        }

        public static Color AccentDark90
        {
            get { return AccentDark.MultiplyAlpha(0.9); }
        }


        /// <summary>
        /// Round trip: hex string to Color through AccentDark, then the alpha change, then
        /// GetHexString back to text for callers that need hex.
        /// </summary>
        public static string HexAccentDark75
        {
            get { return AccentDark75.GetHexString(); }
        }

        public static Color BwHighlight
        {
            get { return Color.FromHex(bw_highlight); }
        }



        public static Color BwDarkest
        {
            get { return Color.FromHex(bw_darkest); }
        }
        public static Color BwBlack
        {
            get { return Color.FromHex(bw_black); }
        }
        public static Color BwGrey
        {
            get { return Color.FromHex(bw_grey); }
        }
        public static Color BwGreyDark
        {
            get { return Color.FromHex(bw_grey_dark); }
        }


        public static Color BwGreyLight
        {
            get { return Color.FromHex(bw_grey_light); }
        }

        public static Color BwGreyLightest
        {
            get { return Color.FromHex(bw_grey_lightest); }
        }

        /// <summary>
        /// The leading 50 byte is alpha, since FromHex reads eight digits as #AARRGGBB.
        /// </summary>
        public static Color PopupPageBackground
        {
            get { return Color.FromHex("#50000000"); }
        }

        /// <summary>
        /// Popup colours reuse other members rather than literals. PopupHeaderBackground follows
        /// BlackNav, PopupListBackground follows PrimaryDark75, and PopupListDivider follows
        /// BlackProduct.
        /// </summary>
        public static Color PopupHeaderBackground
        {
            get { return BlackNav; }
        }

        public static Color PopupListBackground
        {
            get { return PrimaryDark75; }
        }

        public static Color PopupHeaderText
        {
            // Uses the navigation background colour, BackgroundNav, as the header text colour.
            get { return BackgroundNav; }
        }

        public static Color PopupListText
        {
            get { return BwHighlight; }
        }

        public static Color PopupListDivider
        {
            get { return BlackProduct; }
        }

        public static Color CardsBack
        {
            get { return Color.FromHex("#ffffff"); }
        }

        public static Color Accent90
        {
            get { return Accent.MultiplyAlpha(0.9); }
        }

        public static Color Primary90
        {
            get { return Primary.MultiplyAlpha(0.9); }
        }

        public static Color LoadingBack
        {
            // Derived from the bw_grey_light string (white darkened by 47), with alpha scaled by
            // 0.66.
            get { return BwGreyLight.MultiplyAlpha(0.66); }
        }

        public static Color BackgroundNav
        {
            // The tenant navigation colour at alpha 0.98. TitleBarBackground returns it unchanged,
            // and the DividerNavTabs field darkens it.
            get { return Color.FromHex(navigation).MultiplyAlpha(0.98); }
        }

        public static Color DividerNav
        {
            get { return PrimaryDark; }
        }

        public static Color TitleBarBackground
        {
            get { return BackgroundNav; }
        }
        public static Color StatusBarBackground
        {
            get { return Color.Black; }
        }

        public static Color TitleBarDivider
        {
            // Chains through DividerNav to PrimaryDark, so the title bar divider follows the
            // primary colour.
            get { return DividerNav; }
        }

        public static Color TitleBarBackgroundA
        {
            get { return Color.FromHex("#fafafa").MultiplyAlpha(0.55); }
        }


        public static string ios_tabs_background
        {
            // The tab bar strings pass TenantOptions values through. The _txt variants simply
            // return their non-text counterparts, so they always match.
            get { return TenantOptions.TabsBack; }
        }

        public static string ios_tabs_selected
        {
            get { return TenantOptions.TabsIconsSel; }
        }

        public static string ios_tabs_selected_txt
        {
            get { return ios_tabs_selected; }
        }

        public static string ios_tabs_unselected
        {
            get { return TenantOptions.TabsIcons; }
        }

        public static string ios_tabs_unselected_txt
        {
            get { return ios_tabs_unselected; }
        }

        public static string ios_tabs_font_sel
        {
            get { return ""; }
        }


        /// <summary>
        /// Plain mutable static fields, unlike the getters; any code that assigns them changes what
        /// every later reader sees.
        /// </summary>
        public static bool ios_tabs_showtext = true;
        public static bool ios_tabs_showtextshadow = false;

        public static float ios_statusbar_a = 0.7f;


        public static string ios_tabs_background_notxt
        {
            get { return TenantOptions.TabsBack; }
        }

        public static string ios_tabs_background_img = "";

        public static float ios_tabs_background_img_a = 0.1f;


        public static string ColorTabsIconUnselected
        {
            get
            {
                return TenantOptions.TabsIcons;
            }
        }

        public static string ColorTabsTextUnselected
        {
            get
            {
                return TenantOptions.TabsText;
            }
        }


        public static string ios_tabs_selected_img = "";

        public static float ios_tabs_selected_img_a = 0.15f;

        public static Color TabsBackgroud
        {
            // Parses ios_tabs_background_notxt, which reads the same TenantOptions.TabsBack as
            // ios_tabs_background.
            get { return Color.FromHex(ios_tabs_background_notxt); }
        }

        public static string ios_tabs_selected_notxt
        {
            get { return TenantOptions.TabsIconsSel; }
        }

        /// <summary>
        /// TabsSelected and TabsUnselected read these alpha factors on each access, so a new value
        /// takes effect on the next read.
        /// </summary>
        public static float ios_tabs_selected_notxt_a = 0.85f;

        public static float ios_tabs_unselected_notxt_a = 0.85f;

        /// <summary>
        /// Evaluated once at type initialization. It calls the BackgroundNav getter at that moment,
        /// reading TenantOptions.ColorNavigation then, and darkens the resulting Color by 33 with
        /// the Color form of MakeDarker.
        /// </summary>
        public static Color DividerNavTabs = BackgroundNav.MakeDarker(33);

        public static Color TabsUnselected
        {
            // Icon colour from TenantOptions.TabsIcons with alpha scaled by
            // ios_tabs_unselected_notxt_a. With the default 0.85, an opaque colour ends at alpha
            // 0.85.
            get { return Color.FromHex(ColorTabsIconUnselected).MultiplyAlpha(ios_tabs_unselected_notxt_a); }
        }

        public static Color TabsSelected
        {
            get { return Color.FromHex(ios_tabs_selected_notxt).MultiplyAlpha(ios_tabs_selected_notxt_a); }
        }

        public static float tabs_unselected_a = 0.95f;

        public static float tabs_selected = 1f;
    }
}
