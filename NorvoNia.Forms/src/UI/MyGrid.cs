/*
 * Standard grid that adds one default column definition at construction when running on iOS.
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace NorvoNia.UI
{
    public class MyGrid : Grid
    {
        public MyGrid()
        {
            if (Xam.CoreBase.IsIOS)
            {
                ColumnDefinitions.Add(new ColumnDefinition());
            }
        }
    }
}
