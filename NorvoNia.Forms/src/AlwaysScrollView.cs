/*
 * Subclasses ScrollView with an empty constructor and adds no behavior of its own.
 */
using Xamarin.Forms;

namespace NorvoNia
{
    public class AlwaysScrollView : ScrollView
    {
        public AlwaysScrollView()
        {
        }
    }
}
