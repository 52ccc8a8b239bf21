/*
 * Declares the same three bindable properties as NiftyRoundedLabel on a Touch label, with the same
 * names and defaults: corner radius 12, Color.Default background and an empty Tag. It adds no
 * behaviour; each wrapper only calls GetValue or SetValue on its field.
 */
using NorvoNia.Touch;
using Xamarin.Forms;

namespace NorvoNia.Nifty {
    public class NiftyTest : NorvoNia.Touch.Label {
        private const string nameTag = "Tag";

        /// <summary>
        /// These fields are distinct BindableProperty instances from NiftyRoundedLabel's, so a
        /// value stored through one is not visible through the other.
        /// </summary>
        public static readonly BindableProperty CurvedCornerRadiusProperty = BindableProperty.Create("CurvedCornerRadius", typeof(double), typeof(NiftyRoundedLabel), 12.00);
        public static readonly BindableProperty CurvedBackgroundColorProperty = BindableProperty.Create("CurvedBackgroundColor", typeof(Color), typeof(NiftyRoundedLabel), Color.Default);
        public static readonly BindableProperty TagProperty = BindableProperty.Create("Tag", typeof(string), typeof(NiftyIconedList), string.Empty);

        public double CurvedCornerRadius {
            get { return (double) GetValue(CurvedCornerRadiusProperty); }
            set { SetValue(CurvedCornerRadiusProperty, value); }
        }

        public Color CurvedBackgroundColor {
            get { return (Color) GetValue(CurvedBackgroundColorProperty); }
            set { SetValue(CurvedBackgroundColorProperty, value); }
        }

        public string Tag {
            get { return (string) GetValue(TagProperty); }
            set { SetValue(TagProperty, value); }
        }
    }
}
