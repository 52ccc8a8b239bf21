/*
 * The renderer of NorvoNia.Xam.XamWebView: a Forms WebView whose client is MyWebViewClient (load
 * errors are kept inside the client), whose background is the element's WebViewColor, and which
 * obeys the element's RendererCommand requests: Update (the colour), EnableZoom and DisableZoom
 * (pinch zoom without the zoom buttons).
 */
using System;
using System.ComponentModel;
using Android.Content;
using NorvoNia.Xam;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.Xam.XamWebView), typeof(NorvoNia.Droid.Renderers.XamWebViewRenderer))]
namespace NorvoNia.Droid.Renderers
{
    /// <summary>
    /// Keeps the one element it currently serves, so that it can unhook that element's
    /// RendererCommand when the element changes or the renderer is disposed. Without the unhook,
    /// the old element would keep calling into a renderer that no longer shows it.
    /// </summary>
    public class XamWebViewRenderer : WebViewRenderer
    {
        protected XamWebView FormsControl { get; private set; }

        public XamWebViewRenderer(Context context) : base(context)
        {
        }

        protected override Android.Webkit.WebViewClient GetWebViewClient()
        {
            // The client is given this renderer so that it can call back into it.
            return new MyWebViewClient(this);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);

            // The previous element is unhooked first, so a reused renderer answers only the new
            // element's commands.
            if (FormsControl != null)
            {
                FormsControl.RendererCommand -= OnRendererCommand;
                FormsControl = null;
            }

            if (e.NewElement is XamWebView control)
            {
                FormsControl = control;
                FormsControl.RendererCommand += OnRendererCommand;
                // Colour and zoom are applied at once, because commands only report changes made
                // later.
                UpdateColor();
                UpdateZoom();
            }
        }

        void OnRendererCommand(object sender, EventArgs e)
        {
            if (Control == null || FormsControl == null)
                return;

            // The command name arrives as the sender; any other name, or a sender that is not a
            // string, is ignored.
            switch (sender as string)
            {
                case "Update":
                    UpdateColor();
                    break;
                case "EnableZoom":
                // Both commands re-read ZoomEnabled, so the element must set that property before
                // raising either one. The command name alone does not choose on or off.
                case "DisableZoom":
                    UpdateZoom();
                    break;
            }
        }

        void UpdateColor()
        {
            Control?.SetBackgroundColor(FormsControl.WebViewColor.ToAndroid());
        }

        void UpdateZoom()
        {
            if (Control == null)
                return;
            Control.Settings.SetSupportZoom(FormsControl.ZoomEnabled);
            Control.Settings.BuiltInZoomControls = FormsControl.ZoomEnabled;
            // Pinch zoom follows ZoomEnabled, while the on-screen zoom buttons stay hidden even
            // when zoom is on.
            Control.Settings.DisplayZoomControls = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Unhooking here drops the element's reference to this renderer through the event.
            if (disposing && FormsControl != null)
            {
                FormsControl.RendererCommand -= OnRendererCommand;
                FormsControl = null;
            }
            base.Dispose(disposing);
        }
    }
}
