/*
 * Lets a ScrollingDataStack freeze its drawing and stop scrolling on request. The element raises
 * RendererCommand and passes the command string as the sender; "StopScrolling" halts the current
 * scroll. While LockRendering is set, OnDraw returns early and DrawChild skips every child. When
 * no element is bound, drawing falls through to ScrollViewRenderer.
 */
using System;
using NorvoNia.Xam;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Content;
using Android.Graphics;
using Android.Content.Res;
using Android.Runtime;
using Android.Gestures;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Util;
using String = System.String;
using View = Android.Views.View;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.Xam.ScrollingDataStack), typeof(NorvoNia.Droid.ScrollingDataStackRenderer))]
namespace NorvoNia.Droid
{
    public class ScrollingDataStackRenderer : ScrollViewRenderer
    {
        public ScrollingDataStackRenderer(Context context) : base(context)
        {
        }

        protected NorvoNia.Xam.ScrollingDataStack FormsControl { get; private set; }

   

        void OnRendererCommand(object sender, EventArgs e)
        {
       
            // The command arrives as the sender object, not in the event arguments, so any other
            // sender type or text is ignored.
            if (sender is string)
            {
                string command = (string) sender;
                if (command == "StopScrolling")
                {
                    // A fling with zero velocity stops the running scroll at its current position.
                    this.Fling(0);

                }
            }
       
        }

        protected override void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
            base.OnScrollChanged(l, t, oldl, oldt);
        }

        protected override void Dispose(bool disposing)
        {
            // The catch lets disposal still reach base.Dispose when FormsControl was never set.
            try
            { 
                FormsControl.RendererCommand -= OnRendererCommand;
            }
            catch (Exception)
            {
            }
            

            base.Dispose(disposing);
        }

        protected override void OnDraw(Canvas canvas)
        {
            if (FormsControl != null)
            {
                if (FormsControl.LockRendering)
                {
                    return;
                }
            }
            base.OnDraw(canvas);
            
            
        }

        protected override bool DrawChild(Canvas canvas, View child, long drawingTime)
        {
            
            if (FormsControl != null)
            {
                if (FormsControl.LockRendering)
                {
                    // Unlike the cell renderer, a locked child returns true, which reports an
                    // invalidate for that child even though nothing was drawn.
                    return true;
                }
                
                bool ret = base.DrawChild(canvas, child, drawingTime);

             
     
                return ret;

            }
     
            return  base.DrawChild(canvas, child, drawingTime);
        }

        protected override void OnElementChanged(VisualElementChangedEventArgs e)
        {
            base.OnElementChanged(e);

            if (Element == null)
            {
                return;
            }

            // The handler is detached from an old element; FormsControl is bound to the new one.
            if (e.OldElement != null)
            {
                var element = (NorvoNia.Xam.ScrollingDataStack) e.OldElement;
                element.RendererCommand -= OnRendererCommand;
            }

            FormsControl = (NorvoNia.Xam.ScrollingDataStack) Element;
            FormsControl.RendererCommand += OnRendererCommand;

        }
    }
}
