/*
 * A ContentView subtype that adds no members of its own.
 */
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public class SliderShadow : ContentView
    {
    }
}
