using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace NorvoNia.Droid.Helpers
{
    public static class NativeViewExtensions
    {
        /// <summary>
        /// The Android view that renders a Forms view, or null while the view has no renderer.
        /// </summary>
        public static global::Android.Views.View GetNativeView(this VisualElement element)
        {
            var renderer = global::Xamarin.Forms.Platform.Android.Platform.GetRenderer(element);

            return renderer?.View;
        }
    }
}
