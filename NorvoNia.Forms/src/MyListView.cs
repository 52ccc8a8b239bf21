/*
 * Declares a ListView subclass that adds nothing to ListView yet.
 */
using Xamarin.Forms;

namespace NorvoNia
{
    public class MyListView : ListView
    {
        public MyListView()
        {
        }
    }
}
