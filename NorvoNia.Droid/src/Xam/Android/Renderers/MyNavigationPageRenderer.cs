/*
 * Custom Xamarin.Forms Android renderers. A generic base renderer sends drawing through an
 * overridable OnRender hook and tracks invalidation with a flag. The navigation renderer colors
 * itself from its first page and applies a black background tint when it is first attached. The
 * page renderer attaches a MyLayoutListener to its view group so the NiftyPage hears about
 * keyboard height. On its first draw, it applies the page's HideStatusBar setting to the activity
 * window. Both renderers set a Rendered flag once, on their first qualifying draw.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using NorvoNia.Xam.Android;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
using FormsApp = Xamarin.Forms.Application;
using Rect = Android.Graphics.Rect;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.NavigationPage), typeof(NorvoNia.Xam.Android.Renderers.XamNaviPageRenderer))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.NiftyPage), typeof(NorvoNia.Xam.Android.Renderers.XamPageRenderer))]
namespace NorvoNia.Xam.Android.Renderers
{
    /// <summary>
    /// Children are drawn onto whatever canvas Render returns whenever an invalidation is pending
    /// or cacheCanvas is null.
    /// </summary>
    public class BaseVisualElementRenderer<T> : VisualElementRenderer<T>
        where T : VisualElement
    {

        /// <summary>
        /// Set by InvalidateDrawable and cleared at the next DispatchDraw, so each invalidation
        /// causes one pass through Render.
        /// </summary>
        protected bool needUpdate = false;
        protected Canvas cacheCanvas = null;
        public BaseVisualElementRenderer(Context context) : base(context)
        {
        }
        /// <summary>
        /// The default returns the canvas unchanged; an override may draw on it first or return a
        /// different canvas for the children.
        /// </summary>
        protected virtual Canvas OnRender(Canvas canvas)
        {
            return canvas;
        }
        public Canvas Render(Canvas canvas)
        {
            return OnRender(canvas);
        }

        public override void InvalidateDrawable(global::Android.Graphics.Drawables.Drawable drawable)
        {
            base.InvalidateDrawable(drawable);
            needUpdate = true;
        }
        protected override void DispatchDraw(Canvas canvas)
        {
            // With no pending invalidation and cacheCanvas set, children draw onto cacheCanvas
            // instead of the canvas the system supplied.
            if (needUpdate || cacheCanvas == null)
            {
                needUpdate = false;
                base.DispatchDraw(Render(canvas));
            }
            else
                base.DispatchDraw(cacheCanvas);
        }

    }

    public class XamNaviPageRenderer : NavigationPageRenderer
    {
        Xamarin.Forms.NavigationPage FormsControl { get; set; }

        public XamNaviPageRenderer(Context context) : base(context)
        {
            
        }


        public bool Rendered { get; private set; }

        protected override void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
        {
            base.OnElementChanged(e);

            // Setup runs only on a first attach: it is skipped when an old element is being
            // replaced or the element was cleared.
            if (e.OldElement != null || Element == null)
            {
                return;
            }
            try
            {
                this.FormsControl = base.Element;

                // First throws when the stack has no pages; the catch below swallows it, so the
                // background and tint are then left unset.
                Xamarin.Forms.Page page = FormsControl.Pages.First();
                this.SetBackgroundColor(page.BackgroundColor.ToAndroid());
                // One state set paired with one color, so black is the only tint in the list.
                int[][] states = new int[][] {
                    new int[1]
                };

                int[] colors = new int[]
                {
                    global::Android.Graphics.Color.Black
                };

                this.BackgroundTintList = new global::Android.Content.Res.ColorStateList(states, colors);
                

            }
            catch (System.Exception ex)
            {

            }
        }

        /// <summary>
        /// Rendered becomes true on the first draw after an element is attached and never resets.
        /// </summary>
        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            if (!Rendered)
            {
                if (this.FormsControl != null)
                {
                    Rendered = true;
                }
            }
        }


        protected override Task<bool> OnPushAsync(Xamarin.Forms.Page view, bool animated)
        {
           
            return base.OnPushAsync(view, animated);
        }

    }

    public class XamPageRenderer : PageRenderer
    {

        /// <summary>
        /// Null means no layout listener is registered; keeping the reference lets it be removed
        /// exactly once.
        /// </summary>
        private MyLayoutListener _keyboardShowObserver;

        public XamPageRenderer(Context context) : base(context)
        {
        }

        ViewGroup Control { get; set; }
        /// <summary>
        /// Unregistration runs before registration, and RegisterForKeyboardNotifications does
        /// nothing while an observer already exists.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                UnregisterForKeyboardNotifications();
            }

            if (e.NewElement != null)
            {
                Control = this.ViewGroup;
                // The element must be a NiftyPage, because the listener is built with a cast that
                // throws for any other page type.
                RegisterForKeyboardNotifications();
            }

        }


        /// <summary>
        /// Removing the listener here keeps the view tree observer from calling into a page whose
        /// view has left the window.
        /// </summary>
        protected override void OnDetachedFromWindow()
        {
            UnregisterForKeyboardNotifications();
            base.OnDetachedFromWindow();
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            RegisterForKeyboardNotifications();
        }
        /// <summary>
        /// Reports the keyboard height in dp to the NiftyPage; Element must be a NiftyPage or the
        /// cast throws.
        /// </summary>
        public void OnGlobalLayout()
        {
            if (Element != null && Control != null)
            {
                var el = ((NiftyPage) Element);
                el.KeyboardResized(KeyboardSize(Control));
            }

        }

        /// <summary>
        /// Compares the view's bottom with the bottom of the visible window frame. At density 2.5
        /// with Bottom 2000 and a visible bottom of 1200, the difference is 800 px, above the 250
        /// px threshold, so the result is 320 dp. A difference of 200 px returns 0. Division
        /// truncates toward zero.
        /// </summary>
        int KeyboardSize(global::Android.Views.View rootView)
        {

            int MinKeyboardHeightDP = 100;
            Rect r = new Rect();
            try
            {
                rootView.GetWindowVisibleDisplayFrame(r);
                global::Android.Util.DisplayMetrics metrics = rootView.Resources.DisplayMetrics;
                int heightDiff = rootView.Bottom - r.Bottom;
                /* Threshold size: dp to pixels, multiply with display density */
                if (heightDiff > (float)MinKeyboardHeightDP * metrics.Density)
                {
                    return (int)(heightDiff / metrics.Density);
                }
                return 0;

            }
            catch (System.Exception e) { }
            return 0;

        }
        private void RegisterForKeyboardNotifications()
        {
            if (Element != null && Control != null && _keyboardShowObserver==null)
            {
                _keyboardShowObserver = new MyLayoutListener(Control, (NiftyPage)Element);
            }
        }

        private void UnregisterForKeyboardNotifications()
        {
            if (_keyboardShowObserver != null)
            {
                _keyboardShowObserver.Release();
                _keyboardShowObserver = null;
            }

        }

        public bool Rendered { get; private set; }
        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            var pageControl = Element as NiftyPage;
            // The status bar flag is applied once per renderer, so later changes to HideStatusBar
            // are not picked up.
            if (!Rendered && pageControl != null)
            {
                // When Context is not an Activity, no window flags change, but Rendered is still
                // set, so no later attempt is made.
                var activity = Context as global::Android.App.Activity;

                if (activity != null)
                {
                    if (pageControl.HideStatusBar)
                        activity.Window.AddFlags(WindowManagerFlags.Fullscreen);
                    else
                        activity.Window.ClearFlags(WindowManagerFlags.Fullscreen);
                }
                Rendered = true;

            }
        }

    }
}
