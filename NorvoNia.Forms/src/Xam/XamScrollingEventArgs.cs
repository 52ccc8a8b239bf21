/*
 * Carries scroll event data: a fast-scrolling flag, a position and an element position.
 */
using System;

namespace NorvoNia.Xam
{
    public class XamScrollingEventArgs: EventArgs
    {
        public bool FastScrolling { get; set; }

        public double Pos { get; set; }
        public int ElementPos { get; set; }
    }
}
