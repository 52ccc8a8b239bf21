/*
 * Adds a bindable CornerRadius to BoxView, defaulting to 0.0; this code only stores the value
 * through its property wrapper.
 */
using Xamarin.Forms;

namespace NorvoNia.UI
{
    public class RoundBoxView : BoxView
    {
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(
            "CornerRadius", typeof(double), typeof(RoundBoxView), 0.0);

        public double CornerRadius
        {
            get { return (double) GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
    }
}
