using System;

namespace NorvoNia.Xam
{
    /// <summary>
    /// Arguments of the Tapped event of GesturesFrame and GesturesContentView.
    /// </summary>
    public class XamTapEventArgs : EventArgs
    {
    }
}
