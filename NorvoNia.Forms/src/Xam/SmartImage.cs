/*
 * Extends Image with four events and plain load metadata. Each event fires only when its matching
 * public On method is called, with this image as sender and null args. Loaded, OriginalWidth and
 * OriginalHeight change only when assigned and raise no notification.
 */
using System;
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public class SmartImage : Image
    {
        public event EventHandler Success;

        public event EventHandler Error;

        public event EventHandler Changed;

        public event EventHandler Cleared;

        public bool Loaded { get; set; }

        public int OriginalHeight { get; set; }

        public int OriginalWidth { get; set; }

        public void OnCleared()
        {
            Cleared?.Invoke(this, null);
        }

        public void OnChanged()
        {
            Changed?.Invoke(this, null);
        }

        public void OnError()
        {
            Error?.Invoke(this, null);
        }

        public void OnSuccess()
        {
            Success?.Invoke(this, null);
        }
    }
}
