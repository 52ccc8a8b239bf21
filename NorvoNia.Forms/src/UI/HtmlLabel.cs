/*
 * Plain Label subclass whose constructor adds no behavior of its own.
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace NorvoNia.UI
{
    public class HtmlLabel : Label
    {
        public HtmlLabel()
        {
           
        }
    }
}
