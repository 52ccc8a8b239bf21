/*
 * Paints a ContentView's background as a rounded two-color linear gradient. UpdateSkin copies the
 * element's colors and corner radius into renderer properties, sets needUpdate and invalidates the
 * view. OnRender later draws from those copies, so a change on the element shows only after
 * RendererNeedUpdate is raised and UpdateSkin runs. OnElementChanged binds the element, subscribes
 * to that event and runs UpdateSkin once.
 */
using System;
using NorvoNia.Xam;
using NorvoNia.Xam.Android.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Rect = Android.Graphics.Rect;
using LinearGradient = Android.Graphics.LinearGradient;
using Paint = Android.Graphics.Paint;
using RectF = Android.Graphics.RectF;
using Shader = Android.Graphics.Shader;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.Xam.GradientView), typeof(NorvoNia.Droid.GradientViewRenderer))]
namespace NorvoNia.Droid
{
    public class GradientViewRenderer : BaseVisualElementRenderer<ContentView>
    {
        public GradientViewRenderer(Android.Content.Context context) : base(context)
        {
        }

        /// <summary>
        /// These are the cached copies that OnRender draws with. They keep their defaults until
        /// UpdateSkin copies values in.
        /// </summary>
        Color StartColor { get; set; }
        Color EndColor { get; set; }
        float CornerRadius { get; set; }

        protected NorvoNia.Xam.GradientView FormsControl { get; private set; }


        void UpdateSkin()
        {
            if (FormsControl == null)
            {
                return;
            }

            // When the element says it uses its binding context, the update waits until one is set
            // and keeps the earlier cached values meanwhile.
            if (FormsControl.UsesBindingContex && FormsControl.BindingContext == null)
            {
                return;
            }

            // A throwing read is swallowed. Values copied before it stay updated, the rest keep
            // their old values, and the invalidate still runs.
            try
            {
                StartColor = FormsControl.StartColor;
                EndColor = FormsControl.EndColor;
                CornerRadius = FormsControl.CornerRadius;

            }
            catch (Exception)
            {
            }
   


            needUpdate = true;

          
            this.Invalidate();



        }

        void OnRendererNeedUpdate(object sender, EventArgs e)
        {
            UpdateSkin();
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                FormsControl.RendererNeedUpdate -= OnRendererNeedUpdate;
            }
            catch (Exception)
            {
            }

            base.Dispose(disposing);
        }

        protected override Android.Graphics.Canvas OnRender(Android.Graphics.Canvas canvas)
        {
            if (FormsControl == null)
            {
                return canvas;
            }
            
            // Forms reports a size of -1 before layout, so nothing is drawn until the element has
            // been measured.
            if (FormsControl.Width < 0 || FormsControl.Height < 0)
            {
                return canvas;
            }



            LinearGradient gradient = null;
            // The geometry matches the BoxView renderer: the gradient spans 0 to Width when
            // horizontal and 0 to Height otherwise, with colors taken from the cached properties.
            if (FormsControl.GradientOrientation==StackOrientation.Horizontal)
            {
                gradient = new LinearGradient(0, 0, Width, 0,
                    StartColor.ToAndroid(), EndColor.ToAndroid(), Shader.TileMode.Mirror);
            }
            else
            {
                gradient = new LinearGradient(0, 0, 0, Height,
                    StartColor.ToAndroid(), EndColor.ToAndroid(), Shader.TileMode.Mirror);
                
            }

            Paint p = new Paint { Dither = true };
            p.SetShader(gradient);


            Rect bounds = new Rect();
            canvas.GetClipBounds(bounds);
            RectF rect = new RectF();
            rect.Set(bounds);


            // The radius is scaled by display density, so a radius of 10 at density 3 gives 30
            // pixels.
            canvas.DrawRoundRect(rect, CornerRadius*Core.DisplayDensity, CornerRadius*Core.DisplayDensity, p);

            return canvas;
        }



        protected override void OnElementChanged(ElementChangedEventArgs<ContentView> e)
        {
            base.OnElementChanged(e);

            if (Element == null)
            {
                return;
            }

            // The handler is detached from an old element, then the new one is bound, subscribed
            // and skinned.
            if (e.OldElement != null)
            {
                var element = (NorvoNia.Xam.GradientView) e.OldElement;
                element.RendererNeedUpdate -= OnRendererNeedUpdate;
            }

            FormsControl = (NorvoNia.Xam.GradientView) Element;
            FormsControl.RendererNeedUpdate += OnRendererNeedUpdate;

            UpdateSkin();
        }
    }
}
