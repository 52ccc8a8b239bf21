/*
 * Paints a BoxView as a rounded rectangle filled with a two-color linear gradient.
 * OnElementChanged binds the renderer to a GradientBox and subscribes to its RendererNeedUpdate
 * event, and each time that event is raised the view is invalidated. The next DispatchDraw then
 * paints the gradient through Render before the base class draws any children. Colors, orientation
 * and corner radius are read from the element on every draw, so nothing is cached between frames.
 */
using System;
using NorvoNia.Xam;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Content;
using Android.Graphics;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using ColorExtensions = Xamarin.Forms.Platform.Android.ColorExtensions;
using Rect = Android.Graphics.Rect;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.Xam.GradientBox), typeof(NorvoNia.Droid.GradientBoxRenderer))]
namespace NorvoNia.Droid
{
    public class GradientBoxRenderer : VisualElementRenderer<BoxView>
    {
        public GradientBoxRenderer(Context context) : base(context)
        {
        }

        protected NorvoNia.Xam.GradientBox FormsControl { get; private set; }
   

        /// <summary>
        /// Render paints onto the canvas and returns that same canvas, so the base pass draws on
        /// top of the gradient.
        /// </summary>
        protected override void DispatchDraw(Canvas canvas)
        {
            base.DispatchDraw(Render(canvas));
        }
        
        /// <summary>
        /// Invalidating is enough here because Render reads every value fresh from FormsControl.
        /// </summary>
        void UpdateSkin()
        {

            Invalidate();
        }

        void OnRendererNeedUpdate(object sender, EventArgs e)
        {
            UpdateSkin();
        }

        protected override void Dispose(bool disposing)
        {
            // The catch lets disposal still reach base.Dispose if detaching throws, for example
            // when FormsControl was never set.
            try
            {
                FormsControl.RendererNeedUpdate -= OnRendererNeedUpdate;
            }
            catch (Exception)
            {
            }

            base.Dispose(disposing);
        }


        protected Canvas Render(Canvas canvas)
        {
            if (FormsControl == null)
            {
                return canvas;
            }

            LinearGradient gradient = null;
            // With Horizontal orientation the gradient runs from x 0 to Width; with any other
            // orientation it runs from y 0 to Height.
            if (FormsControl.GradientOrientation==StackOrientation.Horizontal)
            {
                gradient = new LinearGradient(0, 0, Width, 0,
                    FormsControl.StartColor.ToAndroid(), FormsControl.EndColor.ToAndroid(), Shader.TileMode.Mirror);
            }
            else
            {
                gradient = new LinearGradient(0, 0, 0, Height,
                    FormsControl.StartColor.ToAndroid(), FormsControl.EndColor.ToAndroid(), Shader.TileMode.Mirror);
                
            }

            Paint p = new Paint { Dither = true };
            p.SetShader(gradient);


            Rect bounds = new Rect();
            canvas.GetClipBounds(bounds);
            RectF rect = new RectF();
            rect.Set(bounds);


            // The radius is scaled by Core.DisplayDensity, so a CornerRadius of 8 at density 2.5
            // becomes 20 pixels on both axes.
            canvas.DrawRoundRect(rect, FormsControl.CornerRadius*Core.DisplayDensity, FormsControl.CornerRadius*Core.DisplayDensity, p);

            return canvas;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<BoxView> e)
        {
            base.OnElementChanged(e);
            
            


            if (Element == null)
            {
                return;
            }

            // The handler is detached from an old element; FormsControl is bound to the new one,
            // which is subscribed.
            if (e.OldElement != null)
            {
                var element = (NorvoNia.Xam.GradientBox) e.OldElement;
                element.RendererNeedUpdate -= OnRendererNeedUpdate;
            }

            FormsControl = (NorvoNia.Xam.GradientBox) Element;
            FormsControl.RendererNeedUpdate += OnRendererNeedUpdate;

            UpdateSkin();

        }
    }
}
