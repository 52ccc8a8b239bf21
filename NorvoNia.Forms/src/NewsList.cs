/*
 * Holds a single private NewsItem field for the selected item.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace NorvoNia
{
    public class NewsList
    {
        NewsItem selectedItem;
    }
}
