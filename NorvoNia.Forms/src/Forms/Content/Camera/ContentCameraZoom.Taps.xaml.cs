/*
 * Tap handlers for the camera page: each one changes a property of Camera or of the page, and most
 * also save the new value in Settings.Current so the next page instance can restore it. The
 * focal-length handlers all finish through CycleFrames. CycleFrames turns the frame picked from
 * PresetFrames into Camera.FocalLength.
 */
using NorvoNia.Forms.Content.Camera;
using NorvoNia.Forms.Content.Camera.Models;
using NorvoNia.Models;
using NorvoNia.Pages;
using NorvoNia.Services;
using NorvoNia.Touch;
using Rg.Plugins.Popup.Services;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Forms.Content.Camera
{
	public partial class ContentCameraZoom : IncludedContent
	{
		private bool _ShowSettings;

		public bool ShowSettings
		{
			get
			{
				return _ShowSettings;
			}
			set
			{
				if (_ShowSettings != value)
				{
					// The ShowPresets getter returns false while ShowSettings is false, so its
					// binding must be refreshed as well.
					_ShowSettings = value;
					OnPropertyChanged(nameof(ShowSettings));
					OnPropertyChanged(nameof(ShowPresets));
				}
			}
		}

		private bool _PermissionsWarning;

		public bool PermissionsWarning
		{
			get
			{
				return _PermissionsWarning;
			}
			set
			{
				if (_PermissionsWarning != value)
				{
					_PermissionsWarning = value;
					OnPropertyChanged(nameof(PermissionsWarning));
				}
			}
		}

		public string ModeDesc
        {
			get
            {
				switch (Camera.Filter)
                {
					case CameraEffect.GrayscaleNegative:
						return "ЧБ";
					case CameraEffect.ColorNegativeAuto:
						return "Авто";
					case CameraEffect.ColorNegativeManual:
						return "Вручную";
					default: return "";
				}
			}
			// The empty setter ignores writes; the value follows Camera.Filter, and SetEffect
			// raises its change.
			set
            {

            }
        }
		void OnTapped_BlackenFrames(object sender, TapEventArgs e)
        {
			FogEnabled = !FogEnabled;
        }

		public bool ShowPickers
        {
			get
            {
				// Pickers show only in manual colour-negative mode, and only while no picker mode
				// is active.
				return Camera.Filter == CameraEffect.ColorNegativeManual && Camera.PickerMode == CameraPickerMode.None;
			}
        }
		void OnTapped_Reset(object sender, TapEventArgs e)
		{
			SetGamma(1);
		}
		void OnTapped_Filter(object sender, TapEventArgs e)
		{
			// Any filter other than Grayscale switches to Grayscale, and Grayscale switches to
			// Positive.
			if (Camera.Filter != CameraEffect.Grayscale)
				SetEffect(CameraEffect.Grayscale);
			else
				SetEffect(CameraEffect.Positive);
		}

		void SetGamma(double value)
		{
			Camera.Gamma = value;
			// Only a gamma of exactly 1 hides Reset, as after OnTapped_Reset.
			if (value == 1)
				ShowReset = false;
			else
				ShowReset = true;

			Settings.Current.AddOrUpdateValue("CameraGamma", Camera.Gamma);
		}



		void OnTapped_Focal(object sender, TapEventArgs e)
		{

			// With no frames, CycleFrames would do nothing, so this opens lens editing instead.
			if (!PresetFrames.Any())
			{
				StartEditPresets();
				return;
			}

			CycleFrames(true);
		}



		void OnTapped_FocalPreset(object sender, TapEventArgs e)
		{
			PickAndSetPreset();
		}



		void OnTapped_Plus(object sender, TapEventArgs e)
		{
			// The adjustment is stored per format id. CycleFrames(false) keeps the current frame,
			// so 50 mm with crop 1.5 and adjustment 1 gives 50*1.5-1 = 74.
			Camera.FocalLengthAdjustment += 1;
			Settings.Current.AddOrUpdateValue("Adjustment_" + CurrentFormat.Id, Camera.FocalLengthAdjustment);
			CycleFrames(false);
		}

		void OnTapped_Minus(object sender, TapEventArgs e)
		{
			Camera.FocalLengthAdjustment -= 1;
			Settings.Current.AddOrUpdateValue("Adjustment_" + CurrentFormat.Id, Camera.FocalLengthAdjustment);
			CycleFrames(false);
		}

		void OnTapped_Lenses(object sender, TapEventArgs e)
		{
			StartEditPresets();
		}

	}
}
