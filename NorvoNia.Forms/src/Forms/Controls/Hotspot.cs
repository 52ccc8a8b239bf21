/*
 * An invisible touch area laid over other views. While pressed it dims the view named by
 * TransformView (or itself when none is named), and restores it on release.
 */
using NorvoNia.Touch;
using Xamarin.Forms;

namespace NorvoNia.Forms.Controls
{
    public class Hotspot : NorvoNia.Touch.ContentView
    {
        public static readonly BindableProperty TransformViewProperty = BindableProperty.Create(
            nameof(TransformView), typeof(View), typeof(Hotspot), null);

        public View TransformView
        {
            get => (View)GetValue(TransformViewProperty);
            set => SetValue(TransformViewProperty, value);
        }

        double _savedOpacity = 1;

        public Hotspot()
        {
            Down += OnDown;
            Up += OnUp;
        }

        private void OnDown(object sender, DownUpEventArgs e)
        {
            var view = TransformView ?? this;
            if (view.Opacity != _savedOpacity * 0.5)
                _savedOpacity = view.Opacity;
            view.Opacity = _savedOpacity * 0.5;
        }

        private void OnUp(object sender, DownUpEventArgs e)
        {
            (TransformView ?? this).Opacity = _savedOpacity;
        }
    }
}
