/*
 * Gives a stack layout fixed press feedback, with none of TouchGrid's reaction choices. On Down it
 * saves the opacity, applies DownOpacity and shrinks the layout to 0.985. On Up it restores scale
 * 1.0 and the saved opacity.
 */
using NorvoNia.Touch;
using Xamarin.Forms;

namespace NorvoNia.Forms.Controls
{
    public class TouchStackLayout : NorvoNia.Touch.StackLayout
    {
        public TouchStackLayout()
        {
            Down += OnDown;
            Up += OnUp;
        }


        private const string nameDownOpacity = "DownOpacity";

        public static readonly BindableProperty DownOpacityProperty =
            BindableProperty.Create(nameDownOpacity, typeof(double), typeof(TouchStackLayout), 0.75);

        public double DownOpacity
        {
            get => (double) GetValue(DownOpacityProperty);
            set => SetValue(DownOpacityProperty, value);
        }

        private double _savedOpacity;

        private bool _TouchDown;
        /// <summary>
        /// A plain property rather than a bindable one; it raises PropertyChanged only when the
        /// value actually changes, so a repeated Down does not notify twice.
        /// </summary>
        public bool TouchDown
        {
            get => _TouchDown;
            set
            {
                if (_TouchDown != value)
                {
                    _TouchDown = value;
                
                    OnPropertyChanged(nameof(TouchDown));
                }
            }
        }

        private void OnUp(object sender, DownUpEventArgs e)
        {
            Scale = 1.0;
            Opacity = _savedOpacity;
            TouchDown = false;
        }

        private void OnDown(object sender, DownUpEventArgs e)
        {
            // Saved only at the start of a press, so a repeated Down cannot record the faded
            // opacity as the value to restore.
            if (!TouchDown)
                _savedOpacity = Opacity;

            Opacity = DownOpacity;
            Scale = 0.985;
            TouchDown = true;
        }
    }
}
