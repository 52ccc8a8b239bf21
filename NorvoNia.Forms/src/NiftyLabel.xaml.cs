/*
 * Shows an icon, a title and an optional description under a divider, and animates the row while
 * it is touched. A Down event makes this row the single globally selected one, highlights the
 * background box and starts the Grow loop. That loop alternates two icon tints with a scale pulse
 * for as long as IsPressed stays true. Up, a tap or a long press clears IsPressed, after which
 * Grow restores the resting tint and removes the highlight. Text, description and icon reach the
 * child views through OnPropertyChanged whenever their bindable properties change.
 */
using System;
using System.Threading.Tasks;
using NorvoNia.Touch;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NiftyLabel
	{
		/// <summary>
		/// Keeps the Grow loop running; Down sets it, and Up, Tapped and Shared clear it.
		/// </summary>
		public bool IsPressed { get; set; }		
		public string TintColor { get; set; } = AppColorsBase.accent_dark;
		/// <summary>
		/// Restored on the background box by ClearSelection and whenever LabelText changes.
		/// </summary>
		public Color OriginalBackColor = Color.Transparent;
		public Color ColorHighlight = AppColorsBase.AccentHighlight;
		/// <summary>
		/// The two blink colors alternate within each pulse cycle of Grow.
		/// </summary>
		public string HexColorBlink1 = AppColorsBase.accent_light;
		public string HexColorBlink2 = AppColorsBase.accent;

		/// <summary>
		/// These names must equal the property names, because OnPropertyChanged compares them with
		/// the changed property's name to update the matching child view.
		/// </summary>
		const string nameLabelText = "LabelText";
		const string nameDesc = "Desc";
		const string nameLabelIcon = "LabelIcon";
		const string nameTag = "Tag";
		
		public static readonly BindableProperty LabelTextProperty = BindableProperty.Create(nameLabelText, typeof(string), typeof(NiftyLabel), string.Empty, BindingMode.TwoWay);
		public static readonly BindableProperty DescProperty = BindableProperty.Create(nameDesc, typeof(string), typeof(NiftyLabel), string.Empty, BindingMode.TwoWay);
		public static readonly BindableProperty LabelIconProperty = BindableProperty.Create(nameLabelIcon, typeof(string), typeof(NiftyLabel), string.Empty, BindingMode.TwoWay);
		public static readonly BindableProperty TagProperty = BindableProperty.Create(nameTag, typeof(string), typeof(NiftyLabel), string.Empty, BindingMode.TwoWay);

		public NiftyLabel()
		{
			InitializeComponent();
		}

		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			// A new title also drops any leftover highlight from an earlier press.
			if (propertyName == nameLabelText)
			{
				ControlLabelText.Text = LabelText;
				sel.BackgroundColor = OriginalBackColor; 
				return;
			}
			if (propertyName == nameDesc)
			{
				ControlLabelDesc.Text = Desc;
				// The divider and the description label are shown or hidden together, so a null or
				// empty description leaves only the title row.
				if (!string.IsNullOrEmpty(Desc))
				{
					MyDivider.IsVisible = true;
					ControlLabelDesc.IsVisible = true;
				}
				else
				{
					MyDivider.IsVisible = false;
					ControlLabelDesc.IsVisible = false;
				}
				return;
			}
			if (propertyName == nameLabelIcon)
			{
				ControlLabelIcon.Source = LabelIcon;
			}
		}

		public new string LabelText
		{
			get
			{
				return (string)GetValue(LabelTextProperty);
			}
			set
			{
				SetValue(LabelTextProperty, value);
				OnPropertyChanged();
			}
		}

		public new string Desc
		{
			get
			{
				return (string)GetValue(DescProperty);
			}
			set
			{
				SetValue(DescProperty, value);
				OnPropertyChanged();
			}
		}

		public new string LabelIcon
		{
			get
			{
				return (string)GetValue(LabelIconProperty);
			}
			set
			{
				SetValue(LabelIconProperty, value);
				OnPropertyChanged();
			}
		}

		public new string Tag
		{
			get
			{
				return (string)GetValue(TagProperty);
			}
			set
			{
				SetValue(TagProperty, value);
				OnPropertyChanged();
			}
		}

		public event EventHandler Tapped;
		private async void Grid_OnTapped(object sender, EventArgs e)
		{
			// Keeps IsPressed true for 300 ms, which is one full Grow cycle of four 75 ms scale
			// steps, so a quick tap still shows a pulse.
			await Task.Delay(300);
			IsPressed = false;
			Tapped?.Invoke(this, EventArgs.Empty);
		}

		public event EventHandler Shared;
		private async void OnShared(object sender, EventArgs e)
		{
			await Task.Delay(300);
			IsPressed = false;
			Shared?.Invoke(this, EventArgs.Empty);
		}


		/// <summary>
		/// The loop checks IsPressed only between cycles, so the icon can keep pulsing for up to
		/// 300 ms after release.
		/// </summary>
		private void ControlContainer_OnUp(object sender, DownUpEventArgs e)
		{
			IsPressed = false;
		}
		
		private void ControlContainer_OnDown(object sender, DownUpEventArgs e)
		{
			// Pressing the already selected row skips clearing, so its highlight is not removed
			// and set again.
			if (this != Globals.Values.NiftyLabelSelected)
			{
				Globals.Values.NiftyLabelSelected?.ClearSelection();
			}
			Globals.Values.NiftyLabelSelected = this;
			IsPressed = true;
			sel.BackgroundColor = ColorHighlight;

			// Grow's task is not awaited; it runs on the main thread because it changes views.
			Device.BeginInvokeOnMainThread(() =>
			{
				Grow(ControlLabelIcon);
			});
		}

		public void ClearSelection()
		{
			sel.BackgroundColor = OriginalBackColor;
		}

		
		/* * * 
		 *
		 * GROW
		 *
		 * * */

		private bool _growbusy = false;
		public async Task Grow(FFImageLoading.Forms.CachedImage myobject)
		{
			// Repeated Down events do not start a second loop; the loop already running keeps
			// reading IsPressed.
			if (_growbusy) return;

			_growbusy = true;
			try
			{
				// Each cycle applies blink color 1, scales to 1.25 and back, then applies blink
				// color 2 and scales to 1.2 and back, 75 ms per step.
				while (IsPressed)
				{
					myobject.Transformations.Clear();
					myobject.Transformations.Add(new FFImageLoading.Transformations.TintTransformation()
					{
						HexColor = HexColorBlink1,
						EnableSolidColor = true
					});
					myobject.ReloadImage();

					await myobject.ScaleTo(1.25, 75);
					await myobject.ScaleTo(1, 75);
					myobject.Transformations.Clear();
					myobject.Transformations.Add(new FFImageLoading.Transformations.TintTransformation()
					{
						HexColor = HexColorBlink2,
						EnableSolidColor = true
					});
					myobject.ReloadImage();

					await myobject.ScaleTo(1.2, 75);
					await myobject.ScaleTo(1, 75);
				}
			}
			catch
			{
			}

			// Also reached after an exception, so the resting tint and background are always
			// restored and the busy flag is always released.
			myobject.Transformations.Clear();
			myobject.Transformations.Add(new FFImageLoading.Transformations.TintTransformation()
			{
				HexColor = TintColor,
				EnableSolidColor = true
			});
			myobject.ReloadImage();
			ClearSelection();
			_growbusy = false;
		}

		private void StackLayout_OnPanning(object sender, PanEventArgs e)
		{
			
		}
	}
}
