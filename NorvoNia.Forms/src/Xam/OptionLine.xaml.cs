/*
 * A settings-style row that shows an action label and either a selected-value description or a
 * toggle switch, plus an edit indicator and a bottom divider. Bindable properties hold the state,
 * and OnPropertyChanged copies each changed value onto its child view. Press handlers shrink the
 * row slightly, flip SwitchValue and raise OnDownHandler. Taps raise OnTappedHandler only while
 * CanEdit is true.
 */
using NorvoNia.Specials;
using NorvoNia.Xam.Antispam;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Xam
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OptionLine : Touch.StackLayout
	{

		public static readonly BindableProperty ShowLineProperty = BindableProperty.Create(nameof(ShowLine), typeof(bool), typeof(OptionLine), true, BindingMode.TwoWay);
		public bool ShowLine { get { return (bool)GetValue(ShowLineProperty); } set { SetValue(ShowLineProperty, value); } }
		/// <summary>
		/// Must match the property's name exactly, because OnPropertyChanged matches on these
		/// strings. The same holds for the other name constants.
		/// </summary>
		private const string nameShowLine = "ShowLine";

		public static readonly BindableProperty CanEditProperty = BindableProperty.Create(nameof(CanEdit), typeof(bool), typeof(OptionLine), true, BindingMode.TwoWay);
		public bool CanEdit { get { return (bool)GetValue(CanEditProperty); } set { SetValue(CanEditProperty, value); } }
		private const string nameCanEdit = "CanEdit";


		public static readonly BindableProperty ActionDescProperty = BindableProperty.Create(nameof(ActionDesc), typeof(string), typeof(OptionLine), string.Empty, BindingMode.TwoWay);
		public string ActionDesc { get { return (string)GetValue(ActionDescProperty); } set { SetValue(ActionDescProperty, value); } }
		private const string nameActionDesc = "ActionDesc";


		public static readonly BindableProperty SelectionDescProperty = BindableProperty.Create(nameof(SelectionDesc), typeof(string), typeof(OptionLine), string.Empty, BindingMode.TwoWay);
		public string SelectionDesc { get { return (string)GetValue(SelectionDescProperty); } set { SetValue(SelectionDescProperty, value); } }
		private const string nameSelectionDesc = "SelectionDesc";

		/// <summary>
		/// Defaults to false and binds one-way, so flips made by the press handlers are not written
		/// back to a bound source.
		/// </summary>
		public static readonly BindableProperty SwitchValueProperty = BindableProperty.Create(nameof(SwitchValue), typeof(bool), typeof(OptionLine), false, BindingMode.OneWay);
		public bool SwitchValue { get { return (bool)GetValue(SwitchValueProperty); } set { SetValue(SwitchValueProperty, value); } }
		private const string nameSwitchValue = "SwitchValue";

		public static readonly BindableProperty IsSwitchProperty = BindableProperty.Create(nameof(IsSwitch), typeof(bool), typeof(OptionLine), false, BindingMode.TwoWay);
		public bool IsSwitch { get { return (bool)GetValue(IsSwitchProperty); } set { SetValue(IsSwitchProperty, value); } }
		private const string nameIsSwitch = "IsSwitch";

		public OptionLine()
		{
			InitializeComponent();
			// Only on iOS does the switch get an 8-unit right margin; other platforms keep the
			// margin set in XAML.
			if (Device.RuntimePlatform == Device.iOS)
			{
				cBoolSelector.Margin = new Thickness(0, 0, 8, 0);
			}
		}

		public event EventHandler OnDownHandler;
		public event EventHandler OnTappedHandler;

		private void OnTapped(object sender, Touch.TapEventArgs e)
		{
			try
			{
				// A tap on a non-editable row is dropped without notice; the indicator is hidden
				// in that state too.
				if (!CanEdit)
					return;

				OnTappedHandler?.Invoke(this, e);
			}
			catch (Exception ex)
			{
				// Exceptions thrown by subscribers are logged under this control's type name and
				// are not rethrown.
				App.Logger.Error(GetType().Name, ex);
			}
		}

		private void CGrid_OnUp(object sender, Touch.DownUpEventArgs e)
		{
			// Restores full size after the press feedback set in CGrid_OnDown.
			Scale = 1;
		}

		private void CGrid_OnDown(object sender, Touch.DownUpEventArgs e)
		{
			// Shrinks the row by 1% as visual press feedback.
			Scale = 0.99;
			SwitchValue = !SwitchValue;
			OnDownHandler?.Invoke(this, e);
		}

		private AntiSpamClick Clicker_Grid_OnTapped { get; set; }

		private void OnDown(object sender, Touch.DownUpEventArgs e)
		{
			// The AntiSpamClick wrapper is created on the first press only and reused for every
			// later press.
			if (Clicker_Grid_OnTapped == null)
			{
				Clicker_Grid_OnTapped = new AntiSpamClick(sender, e);

				Clicker_Grid_OnTapped.ClickFunc += async (sEnder, pArams) =>
				{
					SwitchValue = !SwitchValue;
					OnDownHandler?.Invoke(this, e);
				};
			}

			Clicker_Grid_OnTapped.Click(sender, e);
		}




		/// <summary>
		/// The base call runs first so PropertyChanged subscribers are notified; the switch then
		/// pushes the new value into its child view. Property names not listed have no effect.
		/// </summary>
		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			switch (propertyName)
			{
				case nameSelectionDesc:
					cSelectedDesc.Text = SelectionDesc;
					break;
				case nameActionDesc:
					cAction.Text = ActionDesc;
					break;
				case nameShowLine:
					BottomLine.IsVisible = ShowLine;
					break;
				case nameCanEdit:
					cIndicator.IsVisible = CanEdit;
					break;
				case nameSwitchValue:
					cBoolSelector.IsToggled = SwitchValue;
					break;
				case nameIsSwitch:
					// Exactly one of the description label and the switch is visible at any time.
					if (IsSwitch)
					{
						cSelected.IsVisible = false;
						cBoolSelector.IsVisible = true;
					}
					else
					{
						cBoolSelector.IsVisible = false;
						cSelected.IsVisible = true;
					}
					break;
			}
		}
	}
}
