/*
 * Shows a Forms tabbed page on Android with its tab strip at the bottom, and styles each tab as an
 * icon glyph with an optional title. OnElementChanged subscribes to the page's skin-update event
 * and stores the TabLayout and ViewPager found among the renderer's children. SetupSkin fills the
 * colour fields from the dark or light skin, and UpdateIcons applies those colours and fills each
 * tab's custom view. UpdateIcons runs from many lifecycle hooks and on tab selection, so it must
 * be repeatable: it inflates a custom view only once per tab and otherwise only restyles. Tab
 * selections and reselections are passed by position to Notify.TabBarClicked.
 */
using System;
using Android.App;
using Android.Content.Res;
using Android.Content;
using Android.Util;
using Android.Views;
using AndroidX.ViewPager.Widget;
using NorvoNia.Droid.Native;
using NorvoNia.Specials;
using NorvoNia.Xam.Android;
using static NorvoNia.Xam.Messager;
using Google.Android.Material.Tabs;
using TwinTechs.Droid.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Core = NorvoNia.Core;
using Resource = NorvoNia.Droid.Resource;
using Xamarin.Forms.Platform.Android.AppCompat;
using System.Linq;
using NorvoNia.Models;
using NorvoNia.Tenant;
using Android.Widget;
using System.Reflection;
using Android.Graphics;
using Color = Xamarin.Forms.Color;
using View = Android.Views.View;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.NiftyTabbedPage), typeof(NorvoNia.Droid.NiftyTabbedPageRenderer))]
namespace NorvoNia.Droid
{
    public class NiftyTabbedPageRenderer : TabbedPageRenderer, TabLayout.IOnTabSelectedListener
    {
        /// <summary>
        /// Starts at -100 so it can never equal a real tab position before the first UpdateIcons,
        /// which overwrites it with the current selection on every call.
        /// </summary>
        private int LastSelected { get; set; } = -100;
        public NiftyTabbedPageRenderer(Context context) : base(context)
        {
            // Lets Android save and restore this view's state, which leads to
            // OnRestoreInstanceState restyling the icons.
            SaveEnabled = true;
        }

        private bool once_handler = false;
        /// <summary>
        /// Found among the renderer's children in OnElementChanged; UpdateIcons returns early while
        /// this or PagerLayout is null.
        /// </summary>
        private TabLayout TabsLayout { get; set; }
        private ViewPager PagerLayout { get; set; }
        private NiftyTabbedPage FormsControl { get; set; }

        /// <summary>
        /// Used by UpdateIcons to inflate each tab's custom view; if it is null, tabs keep their
        /// default views and take the tinted-drawable path.
        /// </summary>
        private LayoutInflater inflater = Android.App.Application.Context.GetSystemService(
            Context.LayoutInflaterService) as LayoutInflater;


        public Typeface IconFont => DroidCoreBase.FontTabbedBar;
        public Typeface IconFontSelected => DroidCoreBase.FontIconsSelected;
        /// <summary>
        /// Falls back to MainFont when no interface font is set; supplies the title typeface,
        /// padding and size and position adjustments.
        /// </summary>
        protected FontAndroid TextFont => DroidCoreBase.InterfaceFont != null
            ? DroidCoreBase.InterfaceFont
            : DroidCoreBase.MainFont;


        /// <summary>
        /// Apply Elevation to menus if available (Sdk >= 21)
        /// </summary>
        private void UpdateElevation()
        {
            // Elevation exists only from API 21, so older devices keep a flat bar.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
            {
                Elevation = 8;
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TabbedPage> e)
        {
            base.OnElementChanged(e);

            // Detaching from the old page stops a replaced page from reskinning this renderer.
            if (e.OldElement != null)
            {
                var vOldelement = (NiftyTabbedPage)e.OldElement;
                vOldelement.RendererNeedUpdate -= OnUpdateSkin;
            }

            if (e.NewElement != null)
            {
                FormsControl = (NiftyTabbedPage)e.NewElement;
                var vElement = FormsControl;
                vElement.RendererNeedUpdate += OnUpdateSkin;
            }
            else
            {
                // With no new element, FormsControl keeps the old page, so Dispose can still
                // detach from it.
                FormsControl = (NiftyTabbedPage)e.OldElement;
            }

            if (FormsControl != null)
            {
                FormsControl.BackgroundColor = AppColorsBase.Primary;
            }

            DroidCore.CurrentTabbedPage = FormsControl;

            // Colours must be set before any UpdateIcons call, because UpdateIcons only reads the
            // colour fields.
            SetupSkin();

            // By this point base.OnElementChanged has added the tab strip and pager as children.
            for (int i = 0; i < ChildCount; i++)
            {
                View child = GetChildAt(i);
                if (child is TabLayout tabLayout)
                {
                    TabsLayout = tabLayout;
                }
                else if (child is ViewPager viewPager)
                {
                    PagerLayout = viewPager;
                }
            }

            // Disable Swipe
            if (PagerLayout != null && FormsControl.DisableSwipe)
            {
                // The pager's runtime type is searched by name for an EnableGesture property,
                // which is set to false so swiping no longer changes pages.
                var vProp = PagerLayout.GetType().GetProperty("EnableGesture");
                vProp.SetValue(PagerLayout, false);
            }
        }
        

        /// <summary>
        /// Detaches the skin handler from the page in FormsControl before the base renderer
        /// disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            var vElement = FormsControl;
            vElement.RendererNeedUpdate -= OnUpdateSkin;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Colours are recomputed first because UpdateIcons reads the colour fields.
        /// </summary>
        void OnUpdateSkin(object sender, EventArgs e)
        {
            SetupSkin();
            UpdateIcons();
        }

        /// <summary>
        /// Tapping the selected tab is reported like a new selection, using the zero-based
        /// position; icons are not restyled because the selection did not change.
        /// </summary>
        void TabLayout.IOnTabSelectedListener.OnTabReselected(TabLayout.Tab tab)
        {
            Notify.TabBarClicked(tab.Position);
        }

        void TabLayout.IOnTabSelectedListener.OnTabSelected(TabLayout.Tab tab)
        {
            // Restyling comes before the notification so the newly selected glyph is already drawn
            // in the selected colour.
            UpdateIcons();
            Notify.TabBarClicked(tab.Position);
        }


        /// <summary>
        /// The tab losing selection is restyled by the UpdateIcons call in OnTabSelected.
        /// </summary>
        public void OnTabUnselected(TabLayout.Tab tab)
        {

        }

        /// <summary>
        /// Flipping the whole group moves the strip, laid out at the top, to the bottom; flipping
        /// the strip and pager a second time turns their content upright. The pager is then shifted
        /// by the strip's measured height, which is 0 before the first measure.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            // Rotate ViewGroup, TabLayout and ViewPager so tabs will be on the Bottom
            ViewGroup.ScaleY = -1;
            if (PagerLayout != null && TabsLayout != null)
            {
                TabsLayout.ScaleY = PagerLayout.ScaleY = -1;
                PagerLayout.SetPadding(0, -TabsLayout.MeasuredHeight, 0, 0);
            }

            // Exceptions from the base layout are written to the console, so layout continues.
            try
            {
                base.OnLayout(changed, l, t, r, b);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            float height;
            // The styled attributes are disposed and recycled after the action bar size is read.
            using (var attrs = Context.Theme.ObtainStyledAttributes(new[] { Android.Resource.Attribute.ActionBarSize }))
            {
                height = attrs.GetDimension(0, 0);
                attrs.Recycle();
            }

            // The renderer now has a window, so its Activity context and child views can be
            // styled.
            UpdateIcons();
        }

        protected override void OnVisibilityChanged(View changedView, ViewStates visibility)
        {
            base.OnVisibilityChanged(changedView, visibility);
            // Becoming visible restyles the tabs. Because UpdateIcons is repeatable, the hooks
            // below can all call it freely.
            if (visibility == ViewStates.Visible) UpdateIcons();
        }

        public override void OnWindowFocusChanged(bool hasWindowFocus)
        {
            base.OnWindowFocusChanged(hasWindowFocus);
            if (hasWindowFocus)
                UpdateIcons();
        }

        protected override void OnDisplayHint(int hint)
        {
            base.OnDisplayHint(hint);
            UpdateIcons();
        }

        protected override void OnRestoreInstanceState(Android.OS.IParcelable state)
        {
            base.OnRestoreInstanceState(state);
            UpdateIcons();
        }

        protected bool needUpdate = false;
        /// <summary>
        /// Runs when pressed or focused states change, and restyles after the base has updated its
        /// drawables.
        /// </summary>
        protected override void DrawableStateChanged()
        {
            needUpdate = true;
            base.DrawableStateChanged();
           UpdateIcons();
        }





        /// <summary>
        /// Set by SetupSkin and read by UpdateIcons; they hold default colours until SetupSkin
        /// first runs.
        /// </summary>
        Color colorBar { get; set; }
        Color colorIcon { get; set; }
        Color colorText { get; set; }

        Color colorTextSel { get; set; }
        Color colorIconSel { get; set; }
        Color colorIndicator { get; set; }
        Color colorBack { get; set; }
        bool showText { get; set; }

        public void SetupSkin()
        {
            if (Core.AndroidAPI >= 21)
            {
                // SetNavigationBarColor exists only from API 21, and a null MainWindow skips the
                // call.
                DroidCore.MainWindow?.SetNavigationBarColor(Color.Black.ToAndroid());
            }

            // Both skins share the unselected text and icon colours and a transparent indicator,
            // which hides the underline. They differ in bar colour and in the alpha of the
            // selected colour. Selected text always uses the selected icon colour.
            if (TenantOptions.DarkSkin)
            {
                colorIndicator = Color.Transparent;
                colorBar = Color.Black;
                colorText = Color.FromHex(AppColorsBase.ColorTabsTextUnselected).MultiplyAlpha(AppColorsBase.tabs_unselected_a);
                colorIcon = Color.FromHex(AppColorsBase.ColorTabsIconUnselected).MultiplyAlpha(AppColorsBase.tabs_unselected_a);
                colorIconSel = Color.FromHex(AppColorsBase.ios_tabs_selected_notxt).MultiplyAlpha(AppColorsBase.tabs_selected);
                colorTextSel = colorIconSel;
            }
            else
            {
                colorIndicator = Color.Transparent;
                colorBar = Color.FromHex(AppColorsBase.ios_tabs_background_notxt);
                colorText = Color.FromHex(AppColorsBase.ColorTabsTextUnselected).MultiplyAlpha(AppColorsBase.tabs_unselected_a);
                colorIcon = Color.FromHex(AppColorsBase.ColorTabsIconUnselected).MultiplyAlpha(AppColorsBase.tabs_unselected_a);
                colorIconSel = Color.FromHex(AppColorsBase.ios_tabs_selected_notxt).MultiplyAlpha(AppColorsBase.ios_tabs_selected_notxt_a);
                colorTextSel = colorIconSel;
            }
        }

        void UpdateIcons()
        {

            var activity = Context as Activity;
            var pageContainer = Element;
            // Needs an Activity context and a Forms element, and later both child views.
            if (pageContainer == null || activity == null)
            {
                return;
            }

            if (TabsLayout == null || PagerLayout == null)
            {
                return;
            }

            var currentItem = TabsLayout.SelectedTabPosition;
            var lastSelected = LastSelected;
            LastSelected = TabsLayout.SelectedTabPosition;

            // Bar colours are set on the Forms page so the base renderer applies them too.
            pageContainer.BarBackgroundColor = colorBar;
            pageContainer.BarTextColor = colorText;

            TabsLayout.SetSelectedTabIndicatorColor(colorIndicator.ToAndroid());

            var tabCount = TabsLayout.TabCount;
            // Lets the custom views draw outside their tab bounds when their negative margins lift
            // them.
            TabsLayout.SetClipChildren(false);

            // Converts the reclaimed dp to negative pixels. For example, 4 at density 2.75 gives
            // (int)-11.0 = -11 px. The value becomes the strip's bottom padding and the top margin
            // of new custom views.
            var moveup = (int)(-FormsControl.AndroidReclaimVerticalSpace * Core.DisplayDensity);

            var vPadding = TextFont.Padding();
            // Lowers the title's bottom padding by 2 dp in pixels, for example 2 × 3.0 = 6 px.
            vPadding.Bottom -= (int)(2f * Core.DisplayDensity);
         
            TabsLayout.SetPaddingRelative(0, 0, 0, moveup);

            // Tabs are styled only when the strip and the page list have the same count, so
            // nothing changes while they disagree.
            if (tabCount > 0 && tabCount == pageContainer.Children.Count)
            {
                for (int i = 0; i < pageContainer.Children.Count; i++)
                {
                    var tab = (i < tabCount) ? TabsLayout.GetTabAt(i) : null;
                    var CurrentPage = pageContainer.Children[i];
                    var resourceId = 0;

                    var color = colorIcon.ToAndroid();

                    if (tab != null)
                    {
                        bool IsSelected = false;
                        // A page is matched to its menu item by Id equal to StyleId. With no
                        // match, return ends the whole pass, so later tabs stay unstyled.
                        var tabitem = FormsControl.TabbedMenuItems.FirstOrDefault(x => x.Id == CurrentPage.StyleId);
                        if (tabitem == null)
                            return;
                        // A custom view is inflated only the first time, so the margins below are
                        // set once per tab.
                        if (tab.CustomView == null && inflater != null)
                        {
                            var customView = inflater.Inflate(Resource.Layout.TabbedPageLayout, null);

                            tab.SetCustomView(customView);

                            // A negative AdjustYPos lowers the view by its size in dp. For
                            // example, moveup -11, AdjustYPos -2 and density 2.75 give (int)(-11 +
                            // 5.5) = -5.
                            if(TextFont.Info.AdjustYPos < 0)
                                tab.CustomView.GetMargins().TopMargin = (int)(moveup - TextFont.Info.AdjustYPos * Core.DisplayDensity);
                            else
                                tab.CustomView.GetMargins().TopMargin = (moveup);
                            // A weight of 0 keeps the custom view from taking a share of the tab's
                            // spare space.
                            tab.CustomView.GeLayoutParams().Weight = 0;

                            int vMargin = (int)(3f * Core.DisplayDensity);
                            tab.CustomView.GetMargins().LeftMargin = vMargin;
                            tab.CustomView.GetMargins().RightMargin = vMargin;
                        }

                        // The icon file name minus .jpg or .png must match a Resource.Drawable
                        // field name. For example, "home.png" maps to home, and to home_sel when
                        // selected.
                        string icon = CurrentPage.Icon?.File;
                        if (!string.IsNullOrEmpty(icon))
                        {
                            icon = icon.Replace(".jpg", "").Replace(".png", "");
                        }

                        // With SelectionOff, every tab is drawn as unselected.
                        if (TabsLayout.SelectedTabPosition == i && !FormsControl.SelectionOff)
                        {
                            IsSelected = true;
                            color = colorIconSel.ToAndroid();
                            if (!string.IsNullOrEmpty(icon))
                            {
                                resourceId = (int)typeof(Resource.Drawable).GetField(icon + "_sel").GetValue(null);
                            }
                        }
                        else
                        {
                            color = colorIcon.ToAndroid();
                            if (!string.IsNullOrEmpty(icon))
                            {
                                resourceId = (int)typeof(Resource.Drawable).GetField(icon).GetValue(null);
                            }
                        }

                        // Clearing the built-in text leaves only the custom view's labels visible.
                        tab.SetText("");

                        if (tab.CustomView == null)
                        {
                            tab.SetText("");
                            if (resourceId != 0)
                                tab.SetIcon(resourceId);
                            // SrcIn keeps the drawable's shape but replaces its colours with the
                            // chosen tint.
                            TabsLayout.GetTabAt(i).Icon.SetColorFilter(color, PorterDuff.Mode.SrcIn);
                        }
                        else
                        {
                            TextView lblIcon = (TextView)tab.CustomView.FindViewById(Resource.Id.tabIcon);
                            TextView lblText = (TextView)tab.CustomView.FindViewById(Resource.Id.tabText);

                            float iconFontSize = TenantOptions.AndroidTabsIconsFontSize;
                            float iconFontSizeSel = TenantOptions.AndroidTabsIconsFontSize;

                            // Without titles, the glyph is enlarged by 7 or 5 dp and lifted 2 dp
                            // to fill the space.
                            if (!Globals.Values.iShowTabsText)
                            {
                                lblText.Visibility = ViewStates.Gone;
                                iconFontSize += 7;
                                iconFontSizeSel += 5;
                                lblIcon.GetMargins().TopMargin = (int)(-2 * Core.DisplayDensity);
                            }
                            else
                            {
                                lblText.Visibility = ViewStates.Visible;
                            }

                            // The per-item scale multiplies both sizes, for example 20 dp × 1.2 =
                            // 24 dp.
                            if (tabitem != null && tabitem.IconSourceAjustScale > 0)
                            {
                                iconFontSize *= (float)tabitem.IconSourceAjustScale;
                                iconFontSizeSel *= (float)tabitem.IconSourceAjustScale;
                            }

                            var fontIcon = tabitem?.IconString;
                            var size = lblIcon.TextSize;
                            double mag = 1;
                            // This is the selected colour for the selected tab and the unselected
                            // icon colour otherwise, as chosen above.
                            Android.Graphics.Color selColor = color;
                            if (IsSelected)
                            {
                                lblIcon.SetTextSize(ComplexUnitType.Dip, iconFontSize);
                                lblIcon.Typeface = IconFontSelected;
                                lblIcon.ScaleX = 0.92f;
                                lblIcon.ScaleY = 0.92f;
                                lblText.SetTextColor(color);

                            }
                            else
                            {
                                lblIcon.SetTextSize(ComplexUnitType.Dip, iconFontSizeSel);
                                lblIcon.Typeface = IconFont;
                                lblIcon.ScaleX = 0.92f;
                                lblIcon.ScaleY = 0.92f;
                                lblText.SetTextColor(colorText.ToAndroid());
                            }

                            size = lblIcon.TextSize;
                            lblIcon.SetTextColor(selColor);
                            lblIcon.Text = fontIcon;

                            var text = CurrentPage.Title;

                            lblText.SetTypeface(TextFont.Bold, Android.Graphics.TypefaceStyle.Bold);
                            lblText.Text = text;

                            float textSize = TenantOptions.AndroidTabsTextFontSize;
                            // The font's size adjustment is added to the tenant size, for example
                            // 10 + 1.5 = 11.5 dp.
                            float vFinalTextSize = (float)(textSize + TextFont.Info.AdjustSize);

                            lblText.SetTextSize(ComplexUnitType.Dip, vFinalTextSize);

                            try
                            {
                                // Titles are tightened when there are more than four tabs. Any
                                // exception is only logged.
                                if (pageContainer.Children.Count > 4) lblText.LetterSpacing = (float) -0.05;
                            }
                            catch(Exception e)
                            {
                                Console.WriteLine(e);
                            }

                            lblText.SetPaddingRelative(vPadding.Left, vPadding.Top, vPadding.Right, vPadding.Bottom);

                            if (Globals.Values.iShowTabsText)
                            {
                                lblText.Text = text;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The first OnDraw raises FormsControl.OnRendered exactly once; later draws skip it.
        /// </summary>
        public bool Rendered { get; private set; }
        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            if (!Rendered)
            {
                Rendered = true;
                FormsControl.OnRendered();
            }
        }
    }
}
