/*
 * Computes bellows exposure compensation in stops from a focal length and a bellows extension
 * typed into two numeric entries. Input filters reject characters and out-of-range values as they
 * are typed. Each accepted edit calls Recalculate, which converts inch inputs to millimetres,
 * saves the raw texts to Settings and writes the result and help text. Tapping a unit label flips
 * that field between millimetres and inches in Settings, then refreshes the labels and
 * recalculates. The constructor and Recalculate share the lockUpdate flag, which keeps editing
 * events from starting a recalculation while the code itself is changing state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Forms.Content.Camera.Extensions;
using NorvoNia.Pages;
using NorvoNia.Specials.Extensions;
using NorvoNia.Touch;
using NorvoNia.UI;
using NorvoNia.Xam;
using org.mariuszgromada.math.mxparser;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Main
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ContentMeh : IncludedContent {

		/// <summary>
		/// While true, OnChangedValued skips recalculation. It is set around the constructor's own
		/// text changes and for the whole of Recalculate.
		/// </summary>
		private bool lockUpdate = false;
		private MainVModel Model { get; set; }

		private List<string> unitsList = new List<string>
		{
			ResStrings.UnitsDescMm,
			ResStrings.UnitsDescInches
		};

		public override void OnTabDisactivated()
		{
			base.OnTabDisactivated();
		}

		[SuppressMessage("ReSharper", "IdentifierTypo")]
		[SuppressMessage("ReSharper", "BadParensSpaces")]
		public ContentMeh(PageEnhancedNav daddy) 
		{
			InitializeComponent ();
			if ((!CoreBase.IsAndroid && Settings.Current.iModel == "iPhone X"))
			{
				cFstopStack.Spacing = 16;
			}
			this.Init(daddy);
			this.Model = InstancedBaseModel<MainVModel>.Instance;
			this.BindingContext = Model;

			Daddy.RightIcon1Symbol.SetIcon(FontIcons.fa_info_circle);
			Daddy.ToggleButtonVisibility(NavBar.ButtonType.Right1, true);
			
			cDesc1.FontSize = 24; cDesc1.TextColor = TextColors.PlaceholderActive.MultiplyAlpha(.8);
			cDesc2.FontSize = 24; cDesc2.TextColor = TextColors.PlaceholderActive.MultiplyAlpha(.8);

			EntryBellows.Keyboard = Keyboard.Numeric;
			EntryBellows.HideNativePlaceholder = true;
			EntryBellows.NativePlaceholderText = "0";
			EntryBellows.PlaceholderText = ResStrings.X_BellowsFull;

			EntryFocal.Keyboard = Keyboard.Numeric;
			EntryFocal.HideNativePlaceholder = true;
			EntryFocal.NativePlaceholderText = "0";
			EntryFocal.PlaceholderText = ResStrings.X_FocalLength;
			
			EntryBellows.PlaceholderSmallTextSize = 12;
			EntryFocal.PlaceholderSmallTextSize = 12;

			EntryBellows.TextSize = 40;
			EntryFocal.TextSize = 40;

			EntryBellows.prop1 = 40;
			EntryFocal.prop1 = 40;

			cHelp.Text = ResStrings.X_BellowsDesc;
			
			EntryFocal.EditingEvent += OnChangedValued;
			EntryFocal.SetInputFilter(FilterFocal);
			
			EntryBellows.EditingEvent += OnChangedValued;
			EntryBellows.SetInputFilter(FilterBellows);

			// Loading the saved texts would raise editing events, so the lock suppresses them. A
			// single Recalculate then runs once both fields and the unit labels are in place.
			lockUpdate = true;
			EntryBellows.Text = Settings.Current.BellowsLastEntry;
			EntryFocal.Text = Settings.Current.FocalLastEntry;
			SetupUnits();
			lockUpdate = false;

			Recalculate();
		}
		
		/// <summary>
		/// Detaches the editing handlers added in the constructor before base disposal.
		/// </summary>
		public override void Dispose()
		{
			EntryFocal.EditingEvent -= OnChangedValued;
			EntryBellows.EditingEvent -= OnChangedValued;
			base.Dispose();
		}

		/// <summary>
		/// Returns the input unchanged to accept it, or an empty string to reject it. Millimetres
		/// allow digits only, while inches also allow a dot or comma. When inserting past position
		/// 0, the candidate value is the current text with the input appended, so typing 1 after 15
		/// tests 151. Any value above 1500 is refused.
		/// </summary>
		protected string FilterFocal(string input, int pos, int length)
		{
			var inches = Settings.Current.BellowsFocalUnits == ResStrings.UnitsKeyInches;
			var OK = input.All(c => char.IsDigit(c) || (inches && (c == '.' || c == ',')));
			if (OK)
			{
				double res = 0;
				if (pos > 0)
				{
					res = (EntryFocal.Text + input).Replace(",", ".").ToDouble();
				}
				else
				{
					res = input.Replace(",", ".").ToDouble();
				}
				if (res < 0 || res > 1500) OK = false;
			}
			if (!OK) return "";
			return input;
		}
		/// <summary>
		/// Same rule as FilterFocal for the bellows field, with an upper limit of 2500000.
		/// </summary>
		protected string FilterBellows(string input, int pos, int length)
		{
			var inches = Settings.Current.BellowsExtensionUnits == ResStrings.UnitsKeyInches;
			var OK = input.All(c => char.IsDigit(c) || (inches && (c == '.' || c == ',')));
			if (OK)
			{
				double res = 0;
				if (pos > 0)
				{
					res = (EntryBellows.Text + input).Replace(",", ".").ToDouble();
				}
				else
				{
					res = input.Replace(",", ".").ToDouble();
				}

				if (res < 0 || res > 2500000) OK = false;
			}
			if (!OK) return "";
			return input;
		}


		/// <summary>
		/// Produces the stops of light lost: the squared ratio of extension to focal length,
		/// converted to a base-2 exponent and rounded to the nearest quarter stop. Both texts are
		/// saved with commas turned to dots before parsing.
		/// </summary>
		void Recalculate()
		{
			lockUpdate = true;
			Settings.Current.BellowsLastEntry = EntryBellows.Text.Replace(",", ".");
			Settings.Current.FocalLastEntry = EntryFocal.Text.Replace(",", ".");
			try
			{
				var focal = EntryFocal.Text.Replace(",", ".").ToDouble();
				if (Settings.Current.BellowsFocalUnits == ResStrings.UnitsKeyInches)
				{
					focal = focal.InchesToMillimeters();
				}

				var bellows = EntryBellows.Text.Replace(",", ".").ToDouble();
				if (Settings.Current.BellowsExtensionUnits == ResStrings.UnitsKeyInches)
				{
					bellows = bellows.InchesToMillimeters();
				}

				double extension = bellows;

				// The factor is extension squared over focal squared only when the extension
				// exceeds the focal length; otherwise it is 0.
				double fstop = new Expression("if(" + extension.ToString(CultureInfo.InvariantCulture) + ">" + focal.ToString(CultureInfo.InvariantCulture) + ", (" + Math.Pow(extension, 2).ToString(CultureInfo.InvariantCulture) + ") / (" + Math.Pow(focal, 2).ToString(CultureInfo.InvariantCulture) + "), 0)").calculate();
				// Multiplying log10 by 3.321928095 gives log2 of the factor, rounded to two
				// decimals. Example: focal 100 mm and bellows 150 mm give a factor of 2.25, log2
				// of about 1.16993, rounded to 1.17.
				double rounded_log_fstop = new Expression(" round ( ( 2.2204460492531E-16 + " + Math.Log(fstop, 10).ToString(CultureInfo.InvariantCulture) + " * 3.321928095 ), 2)").calculate();
				// Whole stops, for example 1 for 1.17; the next step takes the remainder 0.17.
				double full_stop = new Expression(Math.Floor(rounded_log_fstop).ToString(CultureInfo.InvariantCulture) + "").calculate();
				double partial_stop = new Expression(rounded_log_fstop.ToString(CultureInfo.InvariantCulture) + " - " + full_stop.ToString(CultureInfo.InvariantCulture) + "").calculate();
				// Counts the remainder in quarter stops, rounded to the nearest: 0.17 / 0.25 =
				// 0.68, which rounds to 1. So final_stop is 0.25 and the result is 1.25.
				double quarter_summary = new Expression("round ( (" + partial_stop.ToString(CultureInfo.InvariantCulture) + " / 0.25 ), 0) ").calculate();
				double final_stop = new Expression(quarter_summary.ToString(CultureInfo.InvariantCulture) + "/4").calculate();
				// The outer if again chooses 0 when the extension does not exceed the focal
				// length, as with a 100 mm bellows on a 100 mm lens.
				double res = new Expression("if(" + extension.ToString(CultureInfo.InvariantCulture) + ">" + focal.ToString(CultureInfo.InvariantCulture) + "," + full_stop.ToString(CultureInfo.InvariantCulture) + "+" + final_stop.ToString(CultureInfo.InvariantCulture) + ",0)").calculate();
				string value = res.ToUnicodeFractions(3);

				// Negative or non-value results show 0 with only the general description.
				if (res < 0 || !res.HasValue())
				{
					value = "0";
					cHelp.Text = ResStrings.X_BellowsDesc;
				}
				else
				{
					cHelp.Text = string.Format("{0}.\r\n\r\n{1}", string.Format(ResStrings.X_BellowsResultDesc, res), ResStrings.X_BellowsDesc);
				}
				
				cOutput.Text = value ?? "";
			}
			catch (Exception e)
			{
				cOutput.Text = "0";
				cHelp.Text = ResStrings.X_BellowsDesc;
			}
			lockUpdate = false;
		}

		void OnChangedValued(object sender, EventArgs eventArgs)
		{
			if (!lockUpdate)
			{
				Recalculate();
			}
		}

		/// <summary>
		/// Toggles the focal unit between millimetres and inches; any other stored value becomes
		/// millimetres. The entry text is kept, so 50 is reread in the new unit rather than
		/// converted.
		/// </summary>
		private async void UnitsFocal_OnTapped(object sender, DownUpEventArgs downUpEventArgs)
		{
			if (Settings.Current.BellowsFocalUnits == ResStrings.UnitsKeyMm)
			{
				Settings.Current.BellowsFocalUnits = ResStrings.UnitsKeyInches;
			}
			else
			{
				Settings.Current.BellowsFocalUnits = ResStrings.UnitsKeyMm;
			}
			SetupUnits();
			Recalculate();
			AnimateIcon(cDesc1);
		}
		/// <summary>
		/// Same toggle for the extension unit, animating its own label.
		/// </summary>
		private async void UnitsExtension_OnTapped(object sender, DownUpEventArgs downUpEventArgs)
		{
			if (Settings.Current.BellowsExtensionUnits == ResStrings.UnitsKeyMm)
			{
				Settings.Current.BellowsExtensionUnits = ResStrings.UnitsKeyInches;
			}
			else
			{
				Settings.Current.BellowsExtensionUnits = ResStrings.UnitsKeyMm;
			}
			SetupUnits();
			Recalculate();
			AnimateIcon(cDesc2);
		}

		/// <summary>
		/// Each label shows the stored unit key. A value matching neither key leaves the label as
		/// it was.
		/// </summary>
		protected void SetupUnits()
		{
			if (Settings.Current.BellowsFocalUnits == ResStrings.UnitsKeyMm) 
			{
				cDesc1.Text = ResStrings.UnitsKeyMm;
			}
			else if (Settings.Current.BellowsFocalUnits == ResStrings.UnitsKeyInches)
			{
				cDesc1.Text = ResStrings.UnitsKeyInches;
			}

			if (Settings.Current.BellowsExtensionUnits == ResStrings.UnitsKeyMm) 
			{
				cDesc2.Text = ResStrings.UnitsKeyMm;
			}
			else if (Settings.Current.BellowsExtensionUnits == ResStrings.UnitsKeyInches)
			{
				cDesc2.Text = ResStrings.UnitsKeyInches;
			}
		}

		/// <summary>
		/// Set while an icon animation runs, so further taps do not start overlapping animations.
		/// It is cleared after both scale steps finish.
		/// </summary>
		private bool lock_down { get; set; }

		/// <summary>
		/// Animates the icon.
		/// </summary>
		/// <param name="view">View.</param>
		public void AnimateIcon(View view)
		{
			if (lock_down)
			{
				return;
			}
			lock_down = true;

			// Grows the view to 1.25 times its size and back in two 75 ms steps on the UI thread.
			Device.BeginInvokeOnMainThread(async () =>
			{
				try
				{
					await view.ScaleTo(1.25, 75);
					await view.ScaleTo(1, 75);
					lock_down = false;
				}
				catch(Exception)
				{ }
			});
		}

		/// <summary>
		/// Shows the bellows help text, then runs the base handling.
		/// </summary>
		public override void OnRightIcon1Clicked()
		{
			Core.ShowHelp(ResStrings.X_BellowsHelp);
			base.OnRightIcon1Clicked();
		}
	}
}
