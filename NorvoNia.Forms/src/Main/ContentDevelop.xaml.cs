/*
 * Computes how much of two solutions and of water to mix for a wanted volume of developer, in two
 * modes shown as tabs. SetupControls loads the four entries for a mode from Settings while
 * lockUpdate is held, so the entries' editing events don't recalculate half-filled input, and then
 * calls Recalculate. Recalculate reads the entries as ratio parts plus a target, writes the four
 * outputs and, only when that succeeds, saves the entries under that mode's keys. Edits reach
 * Recalculate through OnChangedValued. The tab taps call SetupControls before ActivateTab, which
 * only changes the highlight.
 */
using System;using System.Linq;
using System.Drawing;
using Xamarin.Forms;
using FFImageLoading.Transformations;
using NorvoNia.Specials;
using NorvoNia.Touch;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Framework;
using NorvoNia.Pages;
using NorvoNia.Xam;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms.Xaml;
using Image = Xamarin.Forms.Image;

namespace NorvoNia.Main
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContentDevelop : IncludedContent
    {
	    /// <summary>
	    /// While true, OnChangedValued skips Recalculate; SetupControls and Recalculate set it
	    /// around their own writes.
	    /// </summary>
	    bool lockUpdate = false;
		/// <summary>
		/// Set while AnimateIcon's pulse runs, so a call during the pulse returns without starting
		/// another.
		/// </summary>
		private bool lock_down { get; set; }
		
		/// <summary>
		/// Scales the view up to 1.25 and back to 1.0, 75 ms per step, on the main thread.
		/// </summary>
		public void AnimateIcon(View view){
			if (lock_down) return;
			lock_down = true;
			Device.BeginInvokeOnMainThread(async () =>{
				try{
					await view.ScaleTo(1.25, 75);
					await view.ScaleTo(1.0, 75);
					lock_down = false;
				}catch (Exception )
				{
					
				}
			});
		}
		
		public override void OnRightIcon1Clicked()
		{
			Core.ShowHelp(ResStrings.X_DeveloperHelp);
			base.OnRightIcon1Clicked();
		}
		/// <summary>
		/// 0 or 1. It picks the Settings keys, whether FilterWater checks anything at all, and the
		/// formula in Recalculate.
		/// </summary>
		public int Mode { get; set; }

        
	    public void SetupControls(int mode = 0)
	    {
		    Mode = mode;
		    lockUpdate = true;
		    switch (mode)
		    {
			    // Mode 0 defaults are 2 parts A, 1 part B, 100 parts water and a 1000 ml target.
			    case 0:
			    {
				    EntrySolutionA.Text =  Settings.Current.GetValueOrDefault("EntrySolutionA0", "2");
				    EntrySolutionB.Text =  Settings.Current.GetValueOrDefault("EntrySolutionB0", "1");
				    Settings.Current.GetValueOrDefault("EntryWaterCalc", "100");
				    EntryWater.Text =  Settings.Current.GetValueOrDefault("EntryWaterCalc", "100");
				    EntryDeveloper.Text =  Settings.Current.GetValueOrDefault("EntryDeveloper0", "1000");
				    cHelp.Text = ResStrings.X_DeveloperDescA;
				    break;
			    }
			    // Mode 1 keeps its own keys, with water under EntryWaterFit (default 60) and a
			    // target default of 500, so each tab restores its own last values.
			    case 1:
			    {
				    EntrySolutionA.Text = Settings.Current.GetValueOrDefault("EntrySolutionA1", "2");
				    EntrySolutionB.Text = Settings.Current.GetValueOrDefault("EntrySolutionB1", "1");
				    EntryWater.Text =  Settings.Current.GetValueOrDefault("EntryWaterFit", "60");
				    EntryDeveloper.Text =  Settings.Current.GetValueOrDefault("EntryDeveloper1", "500");
				    cHelp.Text = ResStrings.X_DeveloperDescB;
				    break;
			    }
		    }

		    lockUpdate = false;
		    Mode = mode;
		    // Runs after lockUpdate is cleared; Recalculate sets it again while it writes the
		    // outputs.
		    Recalculate();
	    }

	    /// <summary>
	    /// Input filter: returning the input accepts the typed text, and returning an empty string
	    /// rejects it. Mode 1 accepts anything. In mode 0 only digits pass, and when pos is above 0
	    /// the number checked is the current text with the input appended: text 10 plus a typed 5
	    /// gives 105, which is over 100, so the 5 is rejected.
	    /// </summary>
	    protected string FilterWater(string input, int pos, int length)
	    {
		    if (Mode > 0) return input;
		    
		    var allDigits = input.All(char.IsDigit);
		    if (allDigits)
		    {
				int val  = 0;
				if (pos > 0)
					val = (EntryWater.Text + input).ToInteger();
				else
					val = input.ToInteger();
				
				
			    if (val < 0 || val > 100) allDigits = false;
		    }
		    
		    if (!allDigits)
			    return "";
		    
		    return input;
	    }
	    
	    /// <summary>
	    /// Same rule as FilterWater, with a 0 to 5000 range, applied in both modes: text 500 plus a
	    /// typed 1 gives 5001 and is rejected.
	    /// </summary>
	    protected string FilterDeveloper(string input, int pos, int length){
		    var allDigits = input.All(char.IsDigit);
		    if (allDigits)
		    {
			    int val  = 0;
			    if (pos > 0)
				    val = (EntryDeveloper.Text + input).ToInteger();
			    else
				    val = input.ToInteger();

			    if (val < 0 || val > 5000) allDigits = false;
			}
		    
		    if (!allDigits)
			    return "";
		    
		    return input;
	    }
	    
	    
	    // constructor
	    public ContentDevelop(PageEnhancedNav daddy)
	    {
		    // The named controls exist only after InitializeComponent, so it has to come first.
		    InitializeComponent();

		    Init(daddy);

		    BindingContext = InstancedBaseModel<MainVModel>.Instance;

		    // Edits of A, water and developer trigger a recalculation; water and developer also
		    // get their range filters here.
		    EntrySolutionA.EditingEvent += OnChangedValued;
		    EntryWater.EditingEvent += OnChangedValued;
		    EntryWater.SetInputFilter(FilterWater);
		    EntryDeveloper.EditingEvent += OnChangedValued;
		    EntryDeveloper.SetInputFilter(FilterDeveloper);
		    
		    cIcon1.SetIcon(FontIcons.fa_flask_potion);
		    cIcon1b.SetIcon(FontIcons.fa_flask_potion);
		    cIcon2.SetIcon(FontIcons.fa_tint);
		    cIcon3.SetIcon(FontIcons.fa_fill_drip);
		    
		    // All four entries share the numeric keyboard and text sizes; only the developer entry
		    // is labeled in milliliters, the rest in parts.
		    EntrySolutionA.Keyboard = Keyboard.Numeric;
		    EntrySolutionA.HideNativePlaceholder = true;
		    EntrySolutionA.NativePlaceholderText = "0";
		    EntrySolutionA.PlaceholderText = ResStrings.Parts;
		    EntrySolutionA.PlaceholderSmallTextSize = 12;
		    EntrySolutionA.TextSize = 28;
		    EntrySolutionA.prop1 = 28;
		    
		    EntrySolutionB.Keyboard = Keyboard.Numeric;
		    EntrySolutionB.HideNativePlaceholder = true;
		    EntrySolutionB.NativePlaceholderText = "0";
		    EntrySolutionB.PlaceholderText = ResStrings.Parts;
		    EntrySolutionB.PlaceholderSmallTextSize = 12;
		    EntrySolutionB.TextSize = 28;
		    EntrySolutionB.prop1 = 28;
		    
		    EntryWater.Keyboard = Keyboard.Numeric;
		    EntryWater.HideNativePlaceholder = true;
		    EntryWater.NativePlaceholderText = "0";
		    EntryWater.PlaceholderText = ResStrings.Parts;
		    EntryWater.PlaceholderSmallTextSize = 12;
		    EntryWater.TextSize = 28;
		    EntryWater.prop1 = 28;
		    
		    EntryDeveloper.Keyboard = Keyboard.Numeric;
		    EntryDeveloper.HideNativePlaceholder = true;
		    EntryDeveloper.NativePlaceholderText = "0";
		    EntryDeveloper.PlaceholderText = ResStrings.Milliliters;
		    EntryDeveloper.PlaceholderSmallTextSize = 12;
		    EntryDeveloper.TextSize = 28;
		    EntryDeveloper.prop1 = 28;
		    
		    // Starts on tab 0: loads and computes the mode 0 values, then highlights that tab.
		    SelectedTab = 0;
		    SetupControls(SelectedTab);

		    ActivateTab(SelectedTab);
	    }

	    /// <summary>
	    /// Detaches the handlers attached in the constructor before the base disposal runs.
	    /// </summary>
	    public override void Dispose()
	    {
		    EntrySolutionA.EditingEvent -= OnChangedValued;
		    EntryWater.EditingEvent -= OnChangedValued;
		    EntryDeveloper.EditingEvent -= OnChangedValued;
		    base.Dispose();
	    }



	    private void OnChangedValued(object sender, EventArgs eventArgs)
	    {
		    
		    if (!lockUpdate) Recalculate();
	    }

	    /// <summary>
	    /// Writes the entries under the current Mode's keys, which are the same keys SetupControls
	    /// reads back.
	    /// </summary>
	    protected void SaveFields()
	    {
		    if (Mode == 0)
		    {
			    Settings.Current.AddOrUpdateValue("EntrySolutionA0", EntrySolutionA.Text);
			    Settings.Current.AddOrUpdateValue("EntrySolutionB0", EntrySolutionB.Text);
			    Settings.Current.AddOrUpdateValue("EntryWaterCalc", EntryWater.Text);
			    Settings.Current.AddOrUpdateValue("EntryDeveloper0", EntryDeveloper.Text);
			    var ss = Settings.Current.GetValueOrDefault("EntrySolutionA0", "0");
			    var ss1 = Settings.Current.GetValueOrDefault("EntrySolutionB0", "0");
			    var ss2 = Settings.Current.GetValueOrDefault("EntryWaterCalc", "0");
			    var ss3 = Settings.Current.GetValueOrDefault("EntryDeveloper0", "0");
		    }
		    else
		    {
			    Settings.Current.AddOrUpdateValue("EntrySolutionA1", EntrySolutionA.Text);
			    Settings.Current.AddOrUpdateValue("EntrySolutionB1", EntrySolutionB.Text);
			    Settings.Current.AddOrUpdateValue("EntryWaterFit", EntryWater.Text);
			    Settings.Current.AddOrUpdateValue("EntryDeveloper1", EntryDeveloper.Text);
			    var ss4 = Settings.Current.GetValueOrDefault("EntryDeveloper1", "666");
			    
		    }
	    }
	    
	    /// <summary>
	    /// Finds one multiplier for the parts A, B and water; each output is a part times the
	    /// multiplier, and the last output is their sum. A B below 1, or any exception, shows
	    /// question marks and skips saving. With water 0 the multiplier stays 0 and every output is
	    /// 0.
	    /// </summary>
	    protected void Recalculate()
	    {
		    lockUpdate = true;
		    switch (Mode)
		    {
			    case 0:
			    {
				    // Mode 0 starts at round(target / water) and raises the multiplier until the
				    // total reaches the target, so the total never falls short. With A 2, B 1,
				    // water 100 and target 1000: 10 × 103 = 1030, giving 20, 10, 1000 and 1030.
				    try
				    {
					    int solB = EntrySolutionB.Text.ToInteger();
					    if (solB < 1)
						    throw new System.Exception();
					    
					    int solA = EntrySolutionA.Text.ToInteger();
					    int water = EntryWater.Text.ToInteger();
					    int tgt = EntryDeveloper.Text.ToInteger();
					    
					    
					    int tgt2 = 0;
					    if (water > 0)
					    {
						    
						    tgt2 = (int) System.Math.Round((double) tgt / water);
						    int result = tgt2 * solA + tgt2 * solB + tgt2 * water;
						    while (result < tgt)
						    {
							    tgt2++;
							    result =  tgt2 * solA + tgt2 * solB + tgt2 * water;
						    }
					    }

					    cSolutionAOut.Text = $"{tgt2 * solA}";
					    cSolutionBOut.Text = $"{tgt2 * solB}";
					    cWaterOut.Text = $"{tgt2 * water}";
					    cDeveloperOut.Text = $"{tgt2 * solA + tgt2* solB + tgt2 * water}";
					    
					    // Saved only after the outputs are computed, so failed input leaves the
					    // stored values as they were.
					    SaveFields();
				    
					    var global = cIcons.Width;
				    }
				    catch (System.Exception e)
				    {
					    cSolutionAOut.Text = $"?";
					    cSolutionBOut.Text = $"?";
					    cWaterOut.Text = $"?";
					    cDeveloperOut.Text = $"?";
				    }
				    break;
			    }
			    case 1:
			    {
				    // Mode 1 starts at target / water with integer division, raises the multiplier
				    // until the total reaches the target, then lowers it until the total no longer
				    // exceeds the target. The result is the largest multiplier whose total fits.
				    // With A 2, B 1, water 60 and target 500: 8 × 63 = 504 is too much, so 7 gives
				    // 14, 7, 420 and 441.
				    try
				    {
					    int solB = EntrySolutionB.Text.ToInteger();
					    if (solB < 1)
						    throw new System.Exception();
					    
					    int solA = EntrySolutionA.Text.ToInteger();
					    int water = EntryWater.Text.ToInteger();
					    int tgt = EntryDeveloper.Text.ToInteger();

					    
					    int tgt2 = 0;
					    if (water > 0)
					    {
						    tgt2 = (int) (tgt / water);
						    int result = tgt2 * solA + tgt2 * solB + tgt2 * water;
						    // A target below the water parts gives multiplier 0 here, and the
						    // outputs are shown as question marks.
						    if (result == 0)
							    throw new System.Exception();
						    while (result < tgt)
						    {
							    tgt2++;
							    result =  tgt2 * solA + tgt2 * solB + tgt2 * water;
						    }
						    while (result > tgt)
						   	{
						   		tgt2--;
						   		result =  tgt2 * solA + tgt2 * solB + tgt2 * water;
						   	}
					    }
					    
					    cSolutionAOut.Text = $"{tgt2 * solA}";
					    cSolutionBOut.Text = $"{tgt2 * solB}";
					    cWaterOut.Text = $"{tgt2 * water}";
					    cDeveloperOut.Text = $"{tgt2 * solA + tgt2* solB + tgt2 * water}";
					    
					    SaveFields();

					    var global = cIcons.Width;
				    }
				    catch (System.Exception e)
				    {
					    cSolutionAOut.Text = $"?";
					    cSolutionBOut.Text = $"?";
					    cWaterOut.Text = $"?";
					    cDeveloperOut.Text = $"?";
				    }
				    break;
		    }
			    
		    }

		    lockUpdate = false;
	    }
	    
	    /// <summary>
	    /// Cycles A through 1, 2, 0; any other text becomes 1.
	    /// </summary>
	    void OnTapped_EntrySolutionA(object sender, DownUpEventArgs e)
	    {
		    if (EntrySolutionA.Text == "1")
			    EntrySolutionA.Text = "2";
		    else if (EntrySolutionA.Text == "2")
			    EntrySolutionA.Text = "0";
		    else
			    EntrySolutionA.Text = "1";

		    Recalculate();
	    }

	    protected int SelectedTab { get; set; }
	    

	    /// <summary>
	    /// Only moves the highlight and the label colors and sets SelectedTab; values other than 0
	    /// and 1 change nothing.
	    /// </summary>
	    protected void ActivateTab(int pos = 0)
	    {
		    switch (pos)
		    {
			    case 0:
				    cHilight0.IsVisible = true;
				    cSegmentLabel0.TextColor = TextColors.PlaceholderActive;
				    cSegmentLabel0.Opacity = 1;
				    cHilight1.IsVisible = false;
				    cSegmentLabel1.TextColor = TextColors.EntryDesc;
				    
				    SelectedTab = 0;
					    break;
			    case 1:

				    cHilight0.IsVisible = false;
				    cSegmentLabel0.TextColor = TextColors.EntryDesc;
				    cSegmentLabel0.Opacity = 0.9;
				    cHilight1.IsVisible = true;
				    cSegmentLabel1.TextColor = TextColors.PlaceholderActive;
				    SelectedTab = 1;
				    
				    break;
			    
		    }
		    
	    }
	    
	    /// <summary>
	    /// Loads and computes the mode before highlighting its tab.
	    /// </summary>
	    void OnTapped_Tab1(object sender, XamTapEventArgs e)
	    {
		    SetupControls(0);
			    ActivateTab(0);
			    
	    }
	    void OnTapped_Tab2(object sender, XamTapEventArgs e)
	    {
		    SetupControls(1);

		    ActivateTab(1);
	    }
    }
}
