/*
 * A list view that starts with its Tag set to "Menu", which callers may overwrite.
 */
using Xamarin.Forms;

using NorvoNia.Specials;

namespace NorvoNia.UI
{
    public class MenuListView : ListView
    {
        public string Tag { get; set; }
        public MenuListView()
        {
            Tag = "Menu";
        }
    }
}
