/*
 * Grid from the touch library that, on iOS only, starts with one default column definition added
 * by its constructor.
 */
using NorvoNia.Touch;
using NorvoNia.Xam;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace NorvoNia.UI
{
    public class GesturesGrid : Touch.Grid
    {
        public GesturesGrid()
        {
            if (CoreBase.IsIOS)
            {
                ColumnDefinitions.Add(new ColumnDefinition());
            }
        }
    }
}
