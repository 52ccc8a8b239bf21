/*
 * A horizontal scroll view over a NiftyDataStack; its SliderCells report their appearing and
 * disappearing to that stack.
 */
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public class NiftySlider : ScrollView
    {
        public NiftyDataStack ControlDataStack { get; } = new NiftyDataStack { Orientation = StackOrientation.Horizontal };

        public NiftySlider()
        {
            Orientation = ScrollOrientation.Horizontal;
            Content = ControlDataStack;
        }
    }
}
