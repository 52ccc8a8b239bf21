/*
 * Holds two two-way bindable values on a ContentView: Tag, which defaults to an empty string, and
 * NativeWidth, which defaults to -1. The view has no change handling of its own, so anything that
 * reacts to these values must bind to them or observe them.
 */
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public class SliderTitle : ContentView
    {
        public static readonly BindableProperty TagProperty = BindableProperty.Create(nameTag, typeof(string), typeof(SliderTitle), string.Empty, BindingMode.TwoWay);
        public static readonly BindableProperty NativeWidthProperty = BindableProperty.Create(nameNativeWidth, typeof(double), typeof(SliderTitle), -1d, BindingMode.TwoWay);
        private const string nameTag = "Tag";
        private const string nameNativeWidth = "NativeWidth";


        public string Tag
        {
            get { return (string)GetValue(TagProperty); }
            set { SetValue(TagProperty, value); }
        }

        public double NativeWidth
        {
            get { return (double)GetValue(NativeWidthProperty); }
            set { SetValue(NativeWidthProperty, value); }
        }
    }
}
