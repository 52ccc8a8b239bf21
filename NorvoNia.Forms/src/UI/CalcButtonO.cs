/*
 * A round calculator button whose background color follows its ButtonType, with Tag carrying a
 * caller-defined string. The constructor sizes it from tenant options and paints it with the page
 * background. Each later change of ButtonType repaints it.
 */
using Xamarin.Forms;
using Xam = NorvoNia.Xam;

namespace NorvoNia.UI
{
	public class CalcButtonO : Button
	{
		const string nameTag = "Tag";
        public static readonly BindableProperty TagProperty = BindableProperty.Create(nameTag, typeof(string), typeof(CalcButton), string.Empty);

        const string nameButtonType = "ButtonType";
        public static readonly BindableProperty ButtonTypeProperty = BindableProperty.Create(nameButtonType, typeof(CalcButtonType), typeof(CalcButton), CalcButtonType.Number);


        /// <summary>
        /// Every property change passes through here, but only a ButtonType change picks a color.
        /// Clear, Operator and Other each get their own color, and any other type, Number included,
        /// gets the default color. Number is also the property's default value, so a button whose
        /// type is never set raises no change and keeps the page background from the constructor.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameButtonType)
            {
                switch(ButtonType)
                {
                    case CalcButtonType.Clear:
                        BackgroundColor = Xam.BackColors.CalculatorButtonDanger;
                        break;
                    case CalcButtonType.Operator:
                        BackgroundColor = Xam.BackColors.CalculatorButtonOperator;
                        break;
                    case CalcButtonType.Other:
                        BackgroundColor = Xam.BackColors.CalculatorButtonOther;
                        break;
                    default:
                        BackgroundColor = Xam.BackColors.CalculatorButtonDefault;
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

		public CalcButtonO()
		{
            BackgroundColor = Xam.BackColors.Page;
            HeightRequest = Tenant.TenantOptions.ButtonSizeCalc;
            WidthRequest = Tenant.TenantOptions.ButtonSizeCalc;
            TextColor = Xam.TextColors.ButtonText;
            // Half the side length turns the square button into a circle: a size of 70 gives
            // radius 35, and 71 truncates 35.5 to 35.
            CornerRadius = (int)(Tenant.TenantOptions.ButtonSizeCalc / 2d);
            FontSize = 36;
        }
	}
}
