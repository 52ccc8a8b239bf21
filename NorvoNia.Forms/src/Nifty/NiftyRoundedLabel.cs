/*
 * Adds three bindable properties to the Touch label: CurvedCornerRadius with a default of 12,
 * CurvedBackgroundColor with a default of Color.Default, and a Tag string with an empty default.
 * Each CLR property only reads or writes its bindable property through GetValue and SetValue.
 * Nothing in this class draws with these values.
 */
using NorvoNia.Touch;
using Xamarin.Forms;

namespace NorvoNia.Nifty {
    public class NiftyRoundedLabel : NorvoNia.Touch.Label {
        #region properties

        private const string nameTag = "Tag";

        #endregion

        #region static properties

        public static readonly BindableProperty CurvedCornerRadiusProperty = BindableProperty.Create("CurvedCornerRadius", typeof(double), typeof(NiftyRoundedLabel), 12.00);
        public static readonly BindableProperty TagProperty = BindableProperty.Create("Tag", typeof(string), typeof(NiftyIconedList), string.Empty);
        public static readonly BindableProperty CurvedBackgroundColorProperty = BindableProperty.Create("CurvedBackgroundColor", typeof(Color), typeof(NiftyRoundedLabel), Color.Default);

        #endregion

        public double CurvedCornerRadius {
            get { return (double) GetValue(CurvedCornerRadiusProperty); }
            set { SetValue(CurvedCornerRadiusProperty, value); }
        }

        public string Tag {
            get { return (string) GetValue(TagProperty); }
            set { SetValue(TagProperty, value); }
        }

        public Color CurvedBackgroundColor {
            get { return (Color) GetValue(CurvedBackgroundColorProperty); }
            set { SetValue(CurvedBackgroundColorProperty, value); }
        }
    }
}
