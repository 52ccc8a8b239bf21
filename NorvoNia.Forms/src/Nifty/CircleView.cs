/*
 * A BoxView whose CircleSize bindable property is copied into both WidthRequest and HeightRequest
 * each time it changes, keeping the box square.
 */
using Xamarin.Forms;

namespace NorvoNia.Nifty {
    public class CircleView : BoxView {
        #region static properties

        public static readonly BindableProperty CircleSizeProperty = BindableProperty.Create("CircleSize", typeof(int), typeof(CircleView), 14);

        #endregion

        #region editor properties

        private const string nameCircleSize = "CircleSize";

        #endregion

        public CircleView() {
        }

        public int CircleSize {
            get { return (int) GetValue(CircleSizeProperty); }
            set { SetValue(CircleSizeProperty, value); }
        }

        protected override void OnPropertyChanged(string propertyName = null) {
            base.OnPropertyChanged(propertyName);

            // Must match the name registered in BindableProperty.Create. The default of 14 is
            // never copied, because no change fires until CircleSize is set to a different value.
            if (propertyName == nameCircleSize) {
                WidthRequest = CircleSize;
                HeightRequest = CircleSize;
            }
        }
    }
}
