/*
 * Extends XamWebView with custom navigated and navigating events that outside code fires through
 * the public Raise methods. Raising one with no subscribers does nothing.
 */
using System;
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public class FacebookWidgetWebView : XamWebView
    {
        public event EventHandler<WebNavigatedEventArgs>
            CustomNavigated;
        public event EventHandler<WebNavigatingEventArgs> CustomNavigating;

        public void RaiseCustomNavigated(WebNavigatedEventArgs e)
        {
            CustomNavigated?.Invoke(this, e);
        }

        public void RaiseCustomNavigating(WebNavigatingEventArgs e)
        {
            CustomNavigating?.Invoke(this, e);
        }
    }
}
