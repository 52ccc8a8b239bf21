/*
 * Android renderers that change how Xamarin.Forms views are drawn. The label renderers look up a
 * FontAndroid in DroidCoreBase by the element's FontFamily and apply its spacing, size adjustment,
 * padding and typeface. One of them also attaches a layout listener that binary-searches the
 * largest text size that fits the view. The other renderers tint progress bars and switches with
 * AppColorsBase colors, fill a rounded rectangle with a box's background color, and turn off
 * scroll bars and overscroll. The image renderer sends load failures back to the Forms element on
 * the main thread. Setup happens in OnElementChanged after the base call has created Control,
 * except for images, whose custom native view must be installed before that call.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Webkit;
using Android.Widget;
using NorvoNia.Droid.Native;
using NorvoNia.Specials;
using NorvoNia.UI;
using NorvoNia.Xam;
using NorvoNia.Xam.Android;
using AndroidX.AppCompat.Widget;
using FFImageLoading;
using FFImageLoading.Work;
using SkiaSharp;
using SkiaSharp.Views.Android;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Xamarin.Forms.Application;
using Color = Xamarin.Forms.Color;
// ReSharper disable MemberCanBePrivate.Global
// ReSharper disable UnusedAutoPropertyAccessor.Local
// ReSharper disable UnusedMember.Global
using String = Java.Lang.String;
using Switch = Xamarin.Forms.Switch;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.Xam.ExtLabel), typeof(NorvoNia.Droid.Renderers.AnyLabelRenderer))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.Xam.LabelAlwaysFit), typeof(NorvoNia.Droid.Renderers.LabelAutoSizeRenderer))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.ProgressBar), typeof(NorvoNia.Droid.Renderers.CustomProgressBarRenderer))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.UI.RoundBoxView), typeof(NorvoNia.Droid.Renderers.RoundBoxViewRender))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.Xam.SolidScrollView), typeof(NorvoNia.Droid.Renderers.Scrollbardisabledrenderer))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.Xam.SmartImage), typeof(NorvoNia.Droid.Renderers.SmartImageRenderer))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.ScrollView), typeof(NorvoNia.Droid.Renderers.MyScrollViewRenderer))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Switch), typeof(NorvoNia.Droid.Renderers.CustomSwitchRendererDroid))]
namespace NorvoNia.Droid.Renderers
{
    /// <summary>
    /// The base class still handles every load error, but any exception its handler throws is
    /// caught and dropped, so none leaves this callback.
    /// </summary>
    public class MyWebViewClient : FormsWebViewClient
    {
        public MyWebViewClient(WebViewRenderer renderer) : base(renderer)
        {
        }
        public override void OnReceivedError(Android.Webkit.WebView view, IWebResourceRequest request, WebResourceError error)
        {
            try
            {
                base.OnReceivedError(view, request, error);
            }
            catch (Exception exception)
            {
                // igrone
            }
        }
    }

    /// <summary>
    /// Base for the label renderers: it holds the Forms label and decides which app font applies to
    /// it. Subclasses set FormsControl in OnElementChanged; until they do, TextFont returns
    /// DroidCoreBase.MainFont.
    /// </summary>
    public class AMLabelRenderer : LabelRenderer
    {
        protected Label FormsControl { get; set; }
        /// <summary>
        /// Lookup order: family "ui" returns InterfaceFont when that is set; otherwise the font
        /// registered under the label's FontFamily; otherwise MainFont. For example, "ui" with no
        /// interface font falls through to a registered lookup of "ui", and then to MainFont.
        /// </summary>
        protected FontAndroid TextFont
        {
            get
            {
                if (FormsControl != null)
                {

                    if (FormsControl.FontFamily == "ui" && DroidCoreBase.InterfaceFont != null)
                    {
                        return DroidCoreBase.InterfaceFont;
                    }
                    var font = DroidCoreBase.GetRegisteredFont(FormsControl.FontFamily);
                    if(font!=null)
                        return font;
                }

                return DroidCoreBase.MainFont;
            }
        }

        public AMLabelRenderer(Context context) : base(context)
        {
          
        }
    }

    public class AnyLabelRenderer : AMLabelRenderer
    {
        public AnyLabelRenderer(Context context) : base(context)
        {

        }
        /// <summary>
        /// Applies the resolved font to the native TextView and then lays it out again. Letter and
        /// line spacing come from the ExtLabel itself when the element is one, and from the font
        /// info otherwise; both are set only on API 21 or later. FormsControl must already be set,
        /// because the size step reads its FontSize.
        /// </summary>
        protected void Setup() 
        {
            if ((int) Build.VERSION.SdkInt >= 21)
            {
                if (FormsControl is ExtLabel lbl)
                {
                    Control.LetterSpacing = lbl.LetterSpacing;
                    // SetLineSpacing takes an added amount and a multiplier, so this adds 1 pixel
                    // and multiplies by the configured LineSpacing.
                    Control.SetLineSpacing(1,lbl.LineSpacing);
                }
                else
                {
                    Control.LetterSpacing = TextFont.Info.LetterSpacing;
                    Control.SetLineSpacing(1,TextFont.Info.LineSpacing);
                }
            }
            // instant size
            var typeface = TextFont.Normal;
            var info = TextFont.Info;
            if (info != null)
            {
                // The font's AdjustSize is added to the Forms size: FontSize 14 with AdjustSize 2
                // gives 16. The TextSize setter takes scaled pixels (sp).
                var finalSize = (float) (FormsControl.FontSize + info.AdjustSize);
                Control.TextSize = finalSize;
                // Relative padding puts Left at the start edge and Right at the end edge, so it
                // mirrors in right-to-left layouts.
                var pad = TextFont.Padding();
                Control.SetPaddingRelative(pad.Left,pad.Top,pad.Right,pad.Bottom);
            }

            // Bold switches to the bold face only when the font has one; otherwise the regular
            // face stays.
            if (FormsControl?.FontAttributes == FontAttributes.Bold&& TextFont.Bold!=null)
            {
                typeface = TextFont.Bold;
            }

            // A null typeface leaves the TextView's current typeface in place.
            if (typeface != null)
            {
                Control.Typeface = typeface;
            }

            UpdateLayout();
        }

        /// <summary>
        /// FormsControl is taken from each new element; Setup runs on every element change.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            
            var str = Control.Text;
            if (e.NewElement != null)
            {
                FormsControl = Element;
            }

            Setup();
        }

    }
    /// <summary>
    /// Applies the same font settings as AnyLabelRenderer, except that spacing always comes from
    /// the font info. It then shrinks the text to fit its view on every layout pass.
    /// </summary>
    public class LabelAutoSizeRenderer : AMLabelRenderer
    {
        private ShrinkTextOnLayoutChangeListener listener;
        private ShrinkTextOnLayoutChangeListener _listener;

   
        public LabelAutoSizeRenderer(Context context) : base(context)
        {
            
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                FormsControl = Element;
            }

            // instant size
            if ((int) Build.VERSION.SdkInt >= 21)
            {
                Control.LetterSpacing = TextFont.Info.LetterSpacing;
                Control.SetLineSpacing(1,TextFont.Info.LineSpacing);
            }
            var typeface = TextFont.Normal;
            var info = TextFont.Info;
            if (info != null)
            {
                var finalSize = (float) (FormsControl.FontSize + info.AdjustSize);
                Control.TextSize = finalSize;
                var pad = TextFont.Padding();
                Control.SetPaddingRelative(pad.Left,pad.Top,pad.Right,pad.Bottom);
            }

            if (FormsControl?.FontAttributes == FontAttributes.Bold&& TextFont.Bold!=null)
            {
                typeface = TextFont.Bold;
            }

            if (typeface != null)
            {
                Control.Typeface = typeface;
            }
            if (_listener != null)
                Control.RemoveOnLayoutChangeListener(_listener);
            // The listener is created after the font size has been set, so the first size it reads
            // becomes its upper bound and its remembered original size.
            _listener = new ShrinkTextOnLayoutChangeListener(Control,FormsControl);
            
            Control.AddOnLayoutChangeListener(listener = _listener);

            UpdateLayout();
        }

        /// <summary>
        /// Removes the shrink listener from the TextView before the base renderer releases it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Control.RemoveOnLayoutChangeListener(listener = _listener);
            base.Dispose(disposing);
        }

        /// <summary>
        /// After each layout, sets the TextView to the largest size at which its text fits. Each
        /// pass searches only at or below the current size, so a label that has shrunk does not
        /// grow again when it gets more room.
        /// </summary>
        class ShrinkTextOnLayoutChangeListener : Java.Lang.Object, Android.Views.View.IOnLayoutChangeListener
        {
            /// <summary>
            /// Pixel size from the first layout with a non-empty view; 0 means it has not been
            /// recorded yet.
            /// </summary>
            private float _originalSize { get; set; }
            /// <summary>
            /// Every Latin letter, so the measured height covers both ascenders and descenders
            /// whatever the actual text is.
            /// </summary>
            private const string textMeasure = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            /// <summary>
            /// The search stops once the bracket is narrower than half a pixel. The same margin
            /// decides whether the result differs from the original size.
            /// </summary>
            private const float threshold = 0.5f;
            private readonly TextView textView;
            private readonly Label FormsControl;
            public ShrinkTextOnLayoutChangeListener(TextView textView, Label formsControl)
            {
                this.textView = textView;
                FormsControl = formsControl;
            }
            public void OnLayoutChange(Android.Views.View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
            {
                // Views with zero size are skipped, because no text size could pass the strict
                // less-than-width test.
                if (textView.Width <= 0 || textView.Height <= 0)
                    return;

                // The TextSize getter returns pixels, and converting with the Px unit returns the
                // value unchanged.
                var textSize = ConvertSpToPixels(textView.TextSize, textView.Context);

                if (_originalSize == 0)
                {
                    _originalSize = textSize;
                }

                // Binary search between 1 px and the current size. A midpoint that fits both the
                // text width and the sample height raises min; otherwise it lowers the upper
                // bound. Example: current 40, text fits up to 25. The midpoints are 20.5 fit,
                // 30.25 fail, 25.375 fail, 22.94 fit, 24.16 fit, 24.77 fit, 25.07 fail; the gap is
                // then 0.3, so min ends at 24.77.
                var min = 1.0f;

                // The probe uses a copy of the view's Paint, so trying sizes never changes the
                // TextView's own paint.
                using (var paint = new Paint(textView.Paint))
                {
                    var testBounds = new Android.Graphics.Rect();
                    // When the current size already fits, it is kept and no search is needed.
                    paint.TextSize = textSize;
                    paint.GetTextBounds(textMeasure, 0, textMeasure.Length, testBounds);
                    if (paint.MeasureText(textView.Text) < textView.Width && testBounds.Height() < textView.Height)
                        min = textSize;
                    while (textSize - min > threshold)
                    {
                        var size = (textSize + min) / 2;
                        paint.TextSize = size;
                        paint.GetTextBounds(textMeasure, 0, textMeasure.Length, testBounds);
                        // The whole text is measured as one line, so wrapping is not considered,
                        // and it must be strictly narrower than the view.
                        var width = paint.MeasureText(textView.Text);
                        if (width < textView.Width && testBounds.Height() < textView.Height)
                            min = size;
                        else
                            textSize = size;
                    }

                    // A result more than half a pixel above the original is set back to the
                    // original; for example, original 20 and min 23 give 20. Smaller results are
                    // kept.
                    var delta = _originalSize - min;
                    if (Math.Abs(delta) > threshold)
                    {
                        if(!(delta>0))
                            min = _originalSize;
                    }

                }

                // Centered Forms text is centered in both directions. Any other alignment gets
                // vertical centering only, with no horizontal flag.
                if (FormsControl.HorizontalTextAlignment == Xamarin.Forms.TextAlignment.Center)
                    textView.Gravity = GravityFlags.Center;
                else
                    textView.Gravity = GravityFlags.CenterVertical;

                // The size is set in pixels, so the value found by the pixel-based search is used
                // exactly, without sp scaling.
                textView.SetTextSize(ComplexUnitType.Px, min);
            }

            private static float ConvertSpToPixels(float sp, Context context)
            {
                var px = TypedValue.ApplyDimension(ComplexUnitType.Px, sp, context.Resources.DisplayMetrics);
                return px;
            }
        }

    }
    /// <summary>
    /// SrcIn replaces the progress drawable's color with the app's progress color but keeps its
    /// shape and alpha. ScaleY then draws the bar at 75% of its height around its pivot.
    /// </summary>
    public class CustomProgressBarRenderer : ProgressBarRenderer
    {
        public CustomProgressBarRenderer(Context context) : base(context)
        {
        }
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.ProgressBar> e)
        {
            base.OnElementChanged(e);
            Control.ProgressDrawable.SetColorFilter(AppColorsBase.ProgressBar.ToAndroid(), PorterDuff.Mode.SrcIn);
            Control.ScaleY = 0.75f;
        }
    }

    
    /// <summary>
    /// Replaces the default box drawing with a rounded rectangle filled with the element's
    /// background color. The element must be a RoundBoxView, because the cast throws otherwise. The
    /// corner radius is converted once per element change, and the path is rebuilt when the size
    /// changes.
    /// </summary>
    public class RoundBoxViewRender:Xamarin.Forms.Platform.Android.BoxRenderer
    {
        private float _cornerRadius;
        private Android.Graphics.RectF _bounds;
        private Path _path;
        public RoundBoxViewRender(Context context) : base(context)
        {
        }
        RoundBoxView FormsControl { get; set; }
        protected override void OnElementChanged(ElementChangedEventArgs<BoxView> e)
        {
            base.OnElementChanged(e);
            if (Element == null) return;
            var boxView = (RoundBoxView)Element;
            // CornerRadius is in device-independent units: 8 on a density-2 screen gives 16 px.
            _cornerRadius= Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip,(float)boxView.CornerRadius, Context.Resources.DisplayMetrics);            
            FormsControl = boxView;
        }
        /// <summary>
        /// The current activity from Xamarin.Essentials, used as the context for pixel conversion
        /// instead of the renderer's own Context.
        /// </summary>
        public Context SoftContext
        {
            get
            {
                return Xamarin.Essentials.Platform.CurrentActivity;
            }
        }
        /// <summary>
        /// Builds a new round-rect path at the given size on every draw and fills it with the Forms
        /// background color. The paint, path and rect are disposed afterwards. The radius argument
        /// is already in pixels and is used as is.
        /// </summary>
        void DrawOutline(Android.Graphics.Canvas canvas, int width, int height, float cornerRadius)
        {
            using (var paint = new Android.Graphics.Paint { AntiAlias = true })
            using (var path = new Android.Graphics.Path())
            using (var direction = Android.Graphics.Path.Direction.Cw)
            using (var style = Android.Graphics.Paint.Style.FillAndStroke)
            using (var rect = new Android.Graphics.RectF(0, 0, width, height))
            {
                path.AddRoundRect(rect, cornerRadius, cornerRadius, direction);
                // A stroke width of 0 is Android's one-pixel hairline, so the shape is in effect
                // just its filled area.
                paint.StrokeWidth = 0;
                paint.SetStyle(style);
                paint.AntiAlias = true;
                paint.Color = FormsControl.BackgroundColor.ToAndroid();
                canvas.DrawPath(path, paint);
            }
        }
        /// <summary>
        /// New bounds are created whenever width or height differs from before, as on the
        /// first layout from 0x0. Until bounds exist, no path is built.
        /// </summary>
        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            if (w != oldw || h != oldh)
                _bounds = new Android.Graphics.RectF(0, 0, w, h);
            if (_bounds == null) return;
            _path = new Path();
            _path.Reset();
            _path.AddRoundRect(_bounds, _cornerRadius, _cornerRadius, Path.Direction.Cw);
            _path.Close();
        }
        /// <summary>
        /// The base Draw is not called, so the view's own background and the default BoxView
        /// drawing are skipped. Nothing is drawn until OnSizeChanged has built a path.
        /// </summary>
        public override void Draw(Android.Graphics.Canvas canvas)
        {
            if (_path != null)
            {
                DrawOutline(canvas, (int)_bounds.Width(), (int)_bounds.Height(), _cornerRadius);                
                return;
            }
        }
    }

    /// <summary>
    /// On first attach, moves the scroll position to the top-left and turns off smooth scrolling
    /// and the overscroll effect. The horizontal scroll bar is turned off whenever a property of
    /// the element changes.
    /// </summary>
    public class Scrollbardisabledrenderer : ScrollViewRenderer
    {
        public Scrollbardisabledrenderer(Android.Content.Context context)
            : base(context)
        {

        }

        Xamarin.Forms.ScrollView CurrentScrollView { get; set; }
       
        protected override void OnElementChanged(VisualElementChangedEventArgs e)
        {
            base.OnElementChanged(e);
            // Returns on detaches; on a swap the old element's handler is removed and the new one
            // is subscribed and set up.
            if (Element == null) return;
            if (e.OldElement != null)
            {
                e.OldElement.PropertyChanged -= OnElementPropertyChanged;
            }

            // Scroll bars are turned off in the property-change handler, not here. Dispose later
            // removes this handler through the stored CurrentScrollView.
            e.NewElement.PropertyChanged += OnElementPropertyChanged;
            CurrentScrollView = (Xamarin.Forms.ScrollView) e.NewElement;
            CurrentScrollView.SetScrolledPosition(0, 0);
            SmoothScrollingEnabled = false;
            OverScrollMode = OverScrollMode.Never;
        }
        protected override void Dispose(bool disposing)
        {
            CurrentScrollView.PropertyChanged -= OnElementPropertyChanged;
            base.Dispose(disposing);
        }
        protected void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Element == null) return;
            // Turns off the horizontal bar on this view and on its first child view, when there is
            // one.
            HorizontalScrollBarEnabled = false;
            if (ChildCount > 0)
            {
                GetChildAt(0).HorizontalScrollBarEnabled = false;
            }
        }
    }

    /// <summary>
    /// Hosts a CustomImageView and reports failed image loads to the SmartImage element. Element
    /// must be a SmartImage, because the cast throws otherwise.
    /// </summary>
    public class SmartImageRenderer : ImageRenderer
    {
        protected Context _context;

        public SmartImageRenderer(Context context) : base(context)
        {
            _context = context;
        }

        protected SmartImage FormsControl { get; set; }
        
        protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
        {
            // The custom view must be set before base.OnElementChanged, so the base renderer uses
            // it instead of creating its own ImageView.
            if (e.OldElement == null)
            {
                var imgView = new CustomImageView(_context);
                imgView.FormsControl = (SmartImage) Element;
                FormsControl = imgView.FormsControl;
                // The pre-draw listener removes itself on its first call, so it runs once.
                PreDrawListener listener = new PreDrawListener(imgView);
                imgView.ViewTreeObserver.AddOnPreDrawListener(listener);
                SetNativeControl(imgView);
            }
            base.OnElementChanged(e);
        }
        
        /// <summary>
        /// Any exception from loading becomes an error notification on the SmartImage. The loading
        /// flag is cleared in every case, so a failed load does not leave the element marked as
        /// loading.
        /// </summary>
        protected override async Task TryUpdateBitmap(Image previous = null)
        {
            try
            {
                await base.UpdateBitmap(previous);
            }
            catch (Exception)
            {
                this.OnImageLoadingError();
            }
            finally
            {
                ((IImageController)Element)?.SetIsLoading(false);
            }
        }

        /// <summary>
        /// OnError is always called on the main thread, whichever thread caught the failure.
        /// </summary>
        protected void OnImageLoadingError()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                FormsControl.OnError();
            });
        }

        /// <summary>
        /// Always returns true, so the pending draw goes ahead.
        /// </summary>
        public class PreDrawListener : Java.Lang.Object, ViewTreeObserver.IOnPreDrawListener
        {
            protected CustomImageView _view;

            public PreDrawListener(CustomImageView view)
            {
                _view = view;
            }

            public PreDrawListener()
            {

            }

            public new void Dispose()
            {
            }

            public new IntPtr Handle { get; }

            public bool OnPreDraw()
            {
                try
                {
                    Android.Graphics.Rect orig = _view.Drawable?.Current?.Bounds;
                    return true;
                }
                finally
                {
                    // Removing the listener in finally keeps it to one call even if reading the
                    // drawable throws.
                    _view.ViewTreeObserver.RemoveOnPreDrawListener(this);
                }
            }

        }
    }


    /// <summary>
    /// ImageView that holds a reference to its SmartImage element. The image setters only call the
    /// base, so they draw exactly as ImageView does.
    /// </summary>
    public class CustomImageView : ImageView
    {
        public SmartImage FormsControl { get; set; }
        
        public override void SetImageURI(Android.Net.Uri uri)
        {
            base.SetImageURI(uri);
        }

        public override void SetImageBitmap(Bitmap bm)
        {
            base.SetImageBitmap(bm);
        }

        public override void SetImageDrawable(Drawable drawable)
        {
            base.SetImageDrawable(drawable);
        }

        public override void SetImageResource(int resId)
        {
            base.SetImageResource(resId);
        }

        public CustomImageView(Context context) : base(context)
        {
        }
    }

    /// <summary>
    /// After each property change of its element, turns off both scroll bars on this view and on
    /// its first child. The handler is subscribed only on the first attach.
    /// </summary>
    public class MyScrollViewRenderer : ScrollViewRenderer
    {
        public MyScrollViewRenderer(Android.Content.Context context)
            : base(context)
        {

        }

        protected override void OnElementChanged(VisualElementChangedEventArgs e)
        {
            base.OnElementChanged(e);
            if (Element == null) return;
            if (e.OldElement != null)
            {
                e.OldElement.PropertyChanged -= OnElementPropertyChanged;
            }

            e.NewElement.PropertyChanged += OnElementPropertyChanged;
        }
        protected void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Element == null) return;
            HorizontalScrollBarEnabled = false;
            VerticalScrollBarEnabled = false;
            if (ChildCount > 0)
            {
                GetChildAt(0).HorizontalScrollBarEnabled = false;
                GetChildAt(0).VerticalScrollBarEnabled = false;
            }
        }
    }

    /// <summary>
    /// The track is tinted with the accent color in both states. The thumb gets the accent color
    /// when on; when off, it gets a fully transparent SrcAtop filter, which leaves the thumb's own
    /// colors unchanged.
    /// </summary>
    public class CustomSwitchRendererDroid : SwitchRenderer
    {
        public CustomSwitchRendererDroid(Android.Content.Context context)
            : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Switch> e)
        {
            base.OnElementChanged(e);

            // The first tint follows the checked state the switch has when it attaches.
            if(Control.Checked)
            {
                Control.ThumbDrawable.SetColorFilter(AppColorsBase.Accent.ToAndroid(), PorterDuff.Mode.SrcAtop);
                Control.TrackDrawable.SetColorFilter(AppColorsBase.Accent.ToAndroid(), PorterDuff.Mode.SrcAtop);
            }
            else
            {
                Control.ThumbDrawable.SetColorFilter(Xamarin.Forms.Color.Transparent.ToAndroid(), PorterDuff.Mode.SrcAtop);
                Control.TrackDrawable.SetColorFilter(AppColorsBase.Accent.ToAndroid(), PorterDuff.Mode.SrcAtop);
            }

            // Each native toggle writes the new state to IsToggled through SetValueFromRenderer
            // and then applies the tint for that state.
            if (e.OldElement == null)
            Control.CheckedChange += delegate (object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs e2)
            {
                ((IElementController)Element).SetValueFromRenderer(Switch.IsToggledProperty, Control.Checked);

                if (Control.Checked)
                {
                    Control.ThumbDrawable.SetColorFilter(AppColorsBase.Accent.ToAndroid(), PorterDuff.Mode.SrcAtop);
                    Control.TrackDrawable.SetColorFilter(AppColorsBase.Accent.ToAndroid(), PorterDuff.Mode.SrcAtop);
                }
                else
                {
                    Control.ThumbDrawable.SetColorFilter(Xamarin.Forms.Color.Transparent.ToAndroid(), PorterDuff.Mode.SrcAtop);
                    Control.TrackDrawable.SetColorFilter(AppColorsBase.Accent.ToAndroid(), PorterDuff.Mode.SrcAtop);
                }
            };
        }
    }
}
