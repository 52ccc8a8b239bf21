/*
 * Event data that carries one string, set through the constructor and read-only to other classes.
 */
using System;

namespace NorvoNia.Forms.Controls.Skia
{
    public class ContentLoadedEventArgs:EventArgs
    {
        public ContentLoadedEventArgs(string content)
        {
            Content = content;
        }

        public string Content { get; private set; }
    }
}
