/*
 * Lets a NiftyCell pause its own drawing. OnElementChanged binds the cell and subscribes to
 * RendererCommand. While the cell's ShouldRender is false, both OnDraw and DrawChild skip their
 * work; after each child that is drawn, the cell's OnRendered is called. When no cell is bound,
 * drawing falls through to the base renderer unchanged.
 */
using System;
using NorvoNia.Xam;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Content;
using Android.Graphics;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;
using Java.Util;
using Double = System.Double;
using View = Android.Views.View;
[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.Xam.NiftyCell), typeof(NorvoNia.Droid.NiftyCellRenderer))]
namespace NorvoNia.Droid
{
    public class NiftyCellRenderer : VisualElementRenderer<ContentView>
    {
        public NiftyCellRenderer(Context context) : base(context)
        {
        }

        protected NorvoNia.Xam.NiftyCell FormsControl { get; private set; }

   

        protected void Init()
        {

        }


        protected override void Dispose(bool disposing)
        {
            // The catch lets disposal continue if detaching throws, for example when FormsControl
            // was never set.
            try
            { 
                FormsControl.RendererCommand -= OnRendererCommand;
            }
            catch (Exception)
            {
            }

            base.Dispose(disposing);
        }



        void OnRendererCommand(object sender, EventArgs e)
        {
        }

        public bool Rendered { get; private set; }

        /// <summary>
        /// DrawChild runs once per child, so OnRendered fires once for each child drawn in a pass:
        /// three times for three children.
        /// </summary>
        protected override bool DrawChild(Canvas canvas, global::Android.Views.View child, long drawingTime)
        {
            if (FormsControl != null)
            {
                if (!FormsControl.ShouldRender)
                {
                    // Returning false skips the child and reports that no invalidate was issued
                    // for it.
                    return false;
                }

                bool ret = base.DrawChild(canvas, child, drawingTime);

                FormsControl?.OnRendered();
                return ret;

            }
     
           return  base.DrawChild(canvas, child, drawingTime);
        }

        protected override void OnDraw(Canvas canvas)
        {
            if (FormsControl != null)
            {
                if (!FormsControl.ShouldRender)
                {
                    return;
                }
            }
            base.OnDraw(canvas);
            
            
        }



        protected override void OnElementChanged(ElementChangedEventArgs<ContentView> e)
        {
            base.OnElementChanged(e);

            if (Element == null)
            {
                return;
            }

            // The handler is detached from an old element; FormsControl is bound to the new one,
            // and Init is called.
            if (e.OldElement != null)
            {
                var element = (NorvoNia.Xam.NiftyCell) e.OldElement;
                element.RendererCommand -= OnRendererCommand;
            }

            FormsControl = (NorvoNia.Xam.NiftyCell) Element;
            FormsControl.RendererCommand += OnRendererCommand;

            Init();

        }
    }
}
