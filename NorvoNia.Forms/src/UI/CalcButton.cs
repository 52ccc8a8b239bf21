/*
 * Round keypad button whose constructor sizes it square from ButtonSizeCalc, with half that size
 * as the corner radius. Its background colour follows ButtonType: Clear, Operator and Other each
 * have their own colour, and everything else gets the default.
 */
using NorvoNia.Tenant;
using NorvoNia.Xam;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace NorvoNia.UI
{
    public class CalcButton : GButton
    {
        public static readonly BindableProperty TagProperty = BindableProperty.Create(nameof(Tag), typeof(string), typeof(CalcButton), string.Empty, BindingMode.OneWay);
        public static readonly BindableProperty ButtonTypeProperty = BindableProperty.Create(nameof(ButtonType), typeof(CalcButtonType), typeof(CalcButton), CalcButtonType.Number, BindingMode.OneWay);

        private const string nameTag = "Tag";
        private const string nameButtonType = "ButtonType";


        /// <summary>
        /// Runs for every property change but recolours only when the name equals "ButtonType", so
        /// nameButtonType must stay equal to the property's name.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameButtonType)
            {
                switch (ButtonType)
                {
                    case CalcButtonType.Clear:
                        BackgroundColor = BackColors.CalculatorButtonDanger;
                        break;
                    case CalcButtonType.Operator:
                        BackgroundColor = BackColors.CalculatorButtonOperator;
                        break;
                    case CalcButtonType.Other:
                        BackgroundColor = BackColors.CalculatorButtonOther;
                        break;
                    default:
                        BackgroundColor = BackColors.CalculatorButtonDefault;
                        break;
                }
            }
        }


        public string Tag
        {
            get => (string)GetValue(TagProperty);
            set => SetValue(TagProperty, value);
        }

        public CalcButtonType ButtonType
        {
            get => (CalcButtonType)GetValue(ButtonTypeProperty);
            set => SetValue(ButtonTypeProperty, value);
        }


        public CalcButton()
        {
            // Set here because a button whose ButtonType stays at its default Number raises no
            // change, so the switch never runs for it.
            BackgroundColor = BackColors.CalculatorButtonDefault;

            HeightRequest = TenantOptions.ButtonSizeCalc;
            WidthRequest = TenantOptions.ButtonSizeCalc;

            TextColor = TextColors.ButtonText;

            // Half the size makes a circle; e.g. 55 gives 27.5, truncated to 27.
            CornerRadius = (int)(TenantOptions.ButtonSizeCalc / 2);

        }
    }
}
