/*
 * Keeps a Hotspot placed correctly when its content is rotated to match the sensor. Three bindable
 * properties hold the sensor rotation and the alignment wanted before rotation. Update turns them
 * into Rotation, HorizontalOptions, VerticalOptions and translation, remapping alignment for
 * exactly 90, 180 and 270 degrees. OnPropertyChanged reruns Update when the parent or any of the
 * three properties changes. Layout options set directly on the control are overwritten on the next
 * run.
 */
using NorvoNia.Forms.Controls;
using Xamarin.Forms;

namespace NorvoNia.Forms.Content.Camera.Controls
{
    /// <summary>
	/// Hot spot for rotating in camera page
	/// </summary>
    public class RotatedHotspot : Hotspot
    {
        /// <summary>
        /// Degrees; only the exact values 90, 180 and 270 remap alignment, while other angles
        /// rotate the view but keep the requested alignment.
        /// </summary>
        public static readonly BindableProperty SensorRotationProperty = BindableProperty.Create(
            nameof(SensorRotation),
            typeof(double),
            typeof(RotatedHotspot),
            0.0,
            BindingMode.TwoWay, propertyChanged: null);

        /// <summary>
        /// Alignment requested as if unrotated; Update derives the real HorizontalOptions from this
        /// and RotatedVerticalOptions.
        /// </summary>
        public static readonly BindableProperty RotatedHorizontalOptionsProperty = BindableProperty.Create(
            nameof(RotatedHorizontalOptions),
            typeof(LayoutOptions),
            typeof(RotatedHotspot),
            LayoutOptions.Start,
            BindingMode.TwoWay, propertyChanged: null);

        public static readonly BindableProperty RotatedVerticalOptionsProperty = BindableProperty.Create(
            nameof(RotatedVerticalOptions),
            typeof(LayoutOptions),
            typeof(RotatedHotspot),
            LayoutOptions.Start,
            BindingMode.TwoWay, propertyChanged: null);

        /// <summary>
        /// Compared with propertyName in OnPropertyChanged; nameof gives the same names that the
        /// bindable properties were registered under.
        /// </summary>
        const string nameSensorRotation = nameof(SensorRotation);
        const string nameRotatedHorizontalOptions = nameof(RotatedHorizontalOptions);
        const string nameRotatedVerticalOptions = nameof(RotatedVerticalOptions);

        public double SensorRotation
        {
            set { SetValue(SensorRotationProperty, value); }
            get { return (double)GetValue(SensorRotationProperty); }
        }

        public LayoutOptions RotatedHorizontalOptions
        {
            set { SetValue(RotatedHorizontalOptionsProperty, value); }
            get { return (LayoutOptions)GetValue(RotatedHorizontalOptionsProperty); }
        }

        public LayoutOptions RotatedVerticalOptions
        {
            set { SetValue(RotatedVerticalOptionsProperty, value); }
            get { return (LayoutOptions)GetValue(RotatedVerticalOptionsProperty); }
        }

        public void Update()
        {
           // Copies of the requested options; any angle without a matching branch, such as 0,
           // passes them through unchanged.
           var horiz = new LayoutOptions(RotatedHorizontalOptions.Alignment,RotatedHorizontalOptions.Expands);
            var vert = new LayoutOptions(RotatedVerticalOptions.Alignment, RotatedVerticalOptions.Expands);

            var _translationX = 0d;
            var _translationY = 0d;

            // Rotation is taken from SensorRotation only when the parent is a View; otherwise the
            // branches below use whatever Rotation already holds.
            var root = this.Parent as Xamarin.Forms.View;

            if (root != null)
            {
                // Pivoting on the top-left corner turns the view out of its slot, which is why the
                // 270 case translates it back by its size.
                AnchorX = 0;
                AnchorY = 0;

                Rotation = SensorRotation;
            }

            // Example at 270 with horizontal Start: vertical becomes End and TranslationY = Height
            // + Margin.Top - Margin.Left, so Height 40, top 10 and left 5 give 45.
            if (Rotation == 270)
            {
                if (RotatedHorizontalOptions.Alignment == LayoutAlignment.Start)
                {
                    vert.Alignment = LayoutAlignment.End;
                    _translationY = Height + Margin.Top - Margin.Left; 
                }
                else if (RotatedHorizontalOptions.Alignment == LayoutAlignment.End)
                {
                    horiz.Alignment = LayoutAlignment.Start;
                    _translationY = -Margin.Top + Margin.Right + Width;
                }

                // The requested vertical alignment overrides the horizontal alignment set just
                // above when it is Start or End, so the End branch's Start can be replaced.
                if (RotatedVerticalOptions.Alignment == LayoutAlignment.Start)
                {
                    horiz.Alignment = LayoutAlignment.Start;
                }
                else if (RotatedVerticalOptions.Alignment == LayoutAlignment.End)
                {
                    horiz.Alignment = LayoutAlignment.End;
                }
            } else 
            if (Rotation == 90)
            {
                // At 90 only alignment changes and no translation is applied; a requested vertical
                // Start or End again decides the final horizontal alignment.
                if (RotatedHorizontalOptions.Alignment == LayoutAlignment.Start)
                {
                    horiz.Alignment = LayoutAlignment.End; 
                }
                else if (RotatedHorizontalOptions.Alignment == LayoutAlignment.End)
                {
                    vert.Alignment = LayoutAlignment.End;
                }

                if (RotatedVerticalOptions.Alignment == LayoutAlignment.Start)
                {
                    horiz.Alignment = LayoutAlignment.End;
                }
                else if (RotatedVerticalOptions.Alignment == LayoutAlignment.End)
                {
                    horiz.Alignment = LayoutAlignment.Start;
                }
            } else if (Rotation == 180)
            {
                // At 180 horizontal Start and End are swapped, and vertical alignment and Center
                // or Fill values stay as requested.
                if (RotatedHorizontalOptions.Alignment == LayoutAlignment.Start)
                {
                    horiz.Alignment = LayoutAlignment.End; 
                }
                else if (RotatedHorizontalOptions.Alignment == LayoutAlignment.End)
                {
                    horiz.Alignment = LayoutAlignment.Start;
                }
            }

            HorizontalOptions = horiz;
            VerticalOptions = vert;

            // No branch sets _translationX, so every run clears any horizontal translation.
            TranslationX = _translationX;
            TranslationY = _translationY;
        }

        /// <summary>
        /// Width and Height changes do not rerun Update, so the 270-degree offsets use the size the
        /// view had at the last trigger. The properties Update sets are not in the watched list, so
        /// it does not retrigger itself.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == "Parent" || propertyName == nameSensorRotation ||
                propertyName == nameRotatedHorizontalOptions || propertyName == nameRotatedVerticalOptions)
            {
                Update();
                return;
            }
        }
    }
}
