/*
 * A WebView subclass that adds bindable color, HTML, URL and click-command properties, and passes
 * control requests to whatever subscribes to RendererCommand. Each request is raised with the
 * command name as the sender and null event args, so a subscriber tells commands apart by that
 * string: Update after WebViewColor changes, then ResumePlay, PausePlay, EnableZoom and
 * DisableZoom. ZoomEnabled is updated before the zoom commands fire, so a subscriber that reads it
 * sees the new state.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public class XamWebView : WebView
    {
        public XamWebView()
        {

        }

        public bool ZoomEnabled { get; set; }

        protected void OnSourceChanged(object sender, EventArgs e)
        {

        }

        #region ColorRendererStuff

        /// <summary>
        /// Defaults to white. A change reaches the renderer only through the name check in
        /// OnPropertyChanged below.
        /// </summary>
        public static readonly BindableProperty WebViewColorProperty =
            BindableProperty.Create(nameof(WebViewColor), typeof(Color),
                typeof(XamWebView), Color.White);

        public Color WebViewColor
        {
            get => (Color)GetValue(WebViewColorProperty);
            set => SetValue(WebViewColorProperty, value);
        }

        /// <summary>
        /// Must equal the property's name, because OnPropertyChanged compares the raised name
        /// against this string.
        /// </summary>
        private const string nameWebViewColor = "WebViewColor";

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            // The base call runs first, so normal change notification happens before the renderer
            // is asked to refresh. No other property is forwarded.
            if (propertyName== nameWebViewColor)
                RendererCommand?.Invoke("Update",null);
        }
        #endregion

        #region HtmlProperty
        public static readonly BindableProperty HtmlProperty =
            BindableProperty.Create(nameof(Html), typeof(string),
                typeof(XamWebView), String.Empty);

        public string Html
        {
            get => (string)GetValue(HtmlProperty);
            set => SetValue(HtmlProperty, value);
        }
        private const string nameHtml = "Html";
        #endregion

        #region URL SOURCE
        public static readonly BindableProperty UrlProperty =
            BindableProperty.Create(nameof(Url), typeof(string),
                typeof(XamWebView), String.Empty);

        public string Url
        {
            get => (string)GetValue(UrlProperty);
            set => SetValue(UrlProperty, value);
        }
        private const string nameUrl = "Url";
        #endregion

        #region Event

        public event EventHandler<ClickEventArgs> Clicked;

        public static readonly BindableProperty ClickCommandProperty =
            BindableProperty.Create(nameof(ClickCommand), typeof(ICommand),
                typeof(XamWebView), default(ICommand));

        public ICommand ClickCommand
        {
            get => (ICommand)GetValue(ClickCommandProperty);
            set => SetValue(ClickCommandProperty, value);
        }

        public class ClickEventArgs : EventArgs
        {
            public string Element { get; set; }
        }
        #endregion

        public event EventHandler RendererCommand;

        public void ResumePlay()
        {
            RendererCommand?.Invoke("ResumePlay", null);
        }

        public void PausePlay()
        {
            RendererCommand?.Invoke("PausePlay", null);
        }

        /// <summary>
        /// The flag is set before the command is raised, so a subscriber already sees true. With no
        /// subscriber, only the flag changes.
        /// </summary>
        public void EnableZoom()
        {
            ZoomEnabled = true;
            RendererCommand?.Invoke("EnableZoom", null);
        }

        public void DisableZoom()
        {
            ZoomEnabled = false;
            RendererCommand?.Invoke("DisableZoom", null);
        }

    }
}
