/*
 * Converts an entered focal length by dividing it by a per-format factor chosen from a fixed list
 * of film formats, and shows the result in millimetres or inches. The constructor fills Items,
 * restores the saved format index and the last entry from Settings, and wires the entry's input
 * filter and editing event. Each path that changes the result goes through Recalculate: typing,
 * tapping a format row, or toggling either unit label. Recalculate also saves the selected index
 * and the entry text back to Settings. The lockUpdate flag keeps editing events from recalculating
 * while text is set from code.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Forms.Content.Camera.Extensions;
using NorvoNia.Models;
using NorvoNia.Pages;
using NorvoNia.Specials.Extensions;
using NorvoNia.Touch;
using NorvoNia.UI;
using NorvoNia.Xam;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Main
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Content35mm : IncludedContent
    {
        /// <summary>
        /// One format row. Koef is the divisor Recalculate applies to the input. Diagonal only
        /// appears in the help text.
        /// </summary>
        public class Conversion : ObservableObject
        {
            public string Title { get; set; }
            public string Description { get; set; }
            public int Diagonal { get; set; }
            public double Koef { get; set; }

            bool _Selected;

            public bool Selected
            {
                get { return _Selected; }
                set
                {
                    if (_Selected != value)
                    {
                        _Selected = value;
                        OnPropertyChanged("Selected");
                        // SelectionColor is computed from Selected and has no setter, so it must
                        // be announced here or the bound row colour would not refresh.
                        OnPropertyChanged("SelectionColor");
                    }
                }
            }

            public Color SelectionColor
            {
                get { return Selected ? TextColors.PlaceholderActive : TextColors.EntryDesc; }
            }
        }

        /// <summary>
        /// Stops a second pulse from starting while one is running. It is set before the dispatch
        /// and cleared only after the animation finishes.
        /// </summary>
        private bool lock_down { get; set; }

        /// <summary>
        /// Scales the view to 1.25 over 75 ms, holds it for 50 ms, then scales back over 75 ms,
        /// about 200 ms in all. Calls made during that time are ignored.
        /// </summary>
        public void AnimateIcon(View view)
        {
            if (lock_down) return;

            lock_down = true;

            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await view.ScaleTo(1.25, 75);
                    await Task.Delay(50);
                    await view.ScaleTo(1.00, 75);
                    lock_down = false;
                }
                catch (Exception e)
                {
                }
            });
        }

		public override void OnRightIcon1Clicked()
		{
            Core.ShowHelp(ResStrings.X_35mmHelp);
            base.OnRightIcon1Clicked();
		}

		/// <summary>
		/// The entry's input filter, where returning an empty string rejects the keystroke.
		/// Millimetre mode allows digits only, and inch mode also allows '.' or ','. When pos &gt;
		/// 0, the typed text is appended to the current text and the whole value is checked against
		/// 0..1500. For example, with "150" and "0" typed, 1500 passes, but a further "0" makes
		/// 15000 and is refused.
		/// </summary>
		protected string FilterFocal(string input, int pos, int length)
        {
            var inches = Settings.Current._35mmFocalUnits == ResStrings.UnitsKeyInches;
            var ok = input.All(c => char.IsDigit(c) || (inches && (c == '.' || c == ',')));

            if (ok)
            {
                var total       = 0.0;

                if (pos > 0)
                    total = (EntryFocal.Text + input).Replace(",", ".").ToDouble();
                else
                    total = input.Replace(",", ".").ToDouble();

                if (total < 0 || total > 1500)
                    ok = false;
            }

            if (!ok)
                return "";

            return input;
        }

        protected bool OutputInches = false;

        /// <summary>
        /// Grid source. Its Selected property holds the current format that Recalculate falls back
        /// on.
        /// </summary>
        public NiftyObservableCollection<Conversion> Items = new NiftyObservableCollection<Conversion>();

        List<string>   unitsList = new List<string>() { ResStrings.UnitsDescMm, ResStrings.UnitsDescInches};

        /// <summary>
        /// Set while code writes the entry text and for the length of Recalculate, so
        /// OnChangedValued ignores editing events in those windows.
        /// </summary>
        private bool lockUpdate = false;
        public Content35mm(PageEnhancedNav daddy)
        {
            InitializeComponent();

            Init(daddy);


            // The list order matters because Settings stores the selection as an index into it.
            Items.AddRange(new Conversion[]
            {
                new Conversion()
                {
                    Title = "35mm",
                    Koef = 1,
                    Diagonal = 43,
                },
                new Conversion()
                {
                    Title = "6x4.5",
                    Koef = 1.6,
                    Diagonal = 70,
                },
                new Conversion()
                {
                    Title = "6x6",
                    Diagonal = 79,
                    Koef = 1.8,
                },
                new Conversion()
                {
                    Title = "6x7",
                    Diagonal = 88,
                    Koef = 2,
                },
                new Conversion()
                {
                    Title = "6x9",
                    Diagonal = 103,
                    Koef = 2.4,
                },
                new Conversion()
                {
                    Title = "6x12",
                    Diagonal = 132,
                    Koef = 3.1,
                },
                new Conversion()
                {
                    Title = "6x17",
                    Diagonal = 176,
                    Koef = 4.1,
                },
                new Conversion()
                {
                    Title = "4x5''",
                    Diagonal = 153,
                    Koef = 3.8,
                },
                new Conversion()
                {
                    Title = "5x7''",
                    Diagonal = 209,
                    Koef = 4.9,
                },
                new Conversion()
                {
                    Title = "4x10''",
                    Diagonal = 265,
                    Koef = 6.2,
                },
                new Conversion()
                {
                    Title = "8x10''",
                    Diagonal = 315,
                    Koef = 7.3,
                },
                new Conversion()
                {
                    Title = "10x12''",
                    Diagonal = 395,
                    Koef = 9.2,
                },
                new Conversion()
                {
                    Title = "11x14''",
                    Koef = 10.4,
                    Diagonal = 450
                },
                new Conversion()
                {
                    Title = "12x20''",
                    Diagonal = 590,
                    Koef = 13.7,
                },
                new Conversion()
                {
                    Title = "16x20''",
                    Diagonal = 632,
                    Koef = 14.7,
                },
                new Conversion()
                {
                    Title = "20x24''",
                    Diagonal = 793,
                    Koef = 18.4,
                }
            }, NotifyCollectionChangedAction.Add);


            // i follows each item's position so it can be compared with the saved index. If the
            // saved index matches no item, nothing is selected and Recalculate ends in its
            // fallback, showing "0".
            var i = 0;
            foreach (var conv in Items)
            {
                // Swaps the decimal point for a comma in titles for Russian; among these titles
                // only "6x4.5" contains one.
                if (Settings.Current.SelectedLang == "ru")
                {
                    conv.Title = conv.Title.Replace(".", ",");
                }

                if (Settings.Current._35mmSelectedConversion == i)
                {
                    SetSelection(conv);
                }
                i++;
            }

            DataGrid.ItemsSource = Items;

            if (!CoreBase.IsAndroid && Settings.Current.iModel == "iPhone X")
            {
                cFstopStack.Spacing = 16;
            }

            BindingContext = InstancedBaseModel<MainVModel>.Instance;

            Daddy.RightIcon1Symbol.SetIcon(FontIcons.fa_info_circle);
            Daddy.ToggleButtonVisibility(NavBar.ButtonType.Right1, true);

            cDesc1.FontSize         = 24;
            cDesc1.TextColor        = TextColors.PlaceholderActive.MultiplyAlpha(0.8);

            cUnitsResult.FontSize   = 24;
            cUnitsResult.TextColor  = TextColors.PlaceholderActive.MultiplyAlpha(0.8);

            EntryFocal.Keyboard                 = Keyboard.Numeric;
            EntryFocal.HideNativePlaceholder    = true;
            EntryFocal.NativePlaceholderText    = "0";
            EntryFocal.PlaceholderText          = ResStrings.X_FocalLength;
            EntryFocal.PlaceholderSmallTextSize = 12;
            EntryFocal.TextSize                 = 40;
            EntryFocal.prop1                    = 40;
            cHelp.Text                          = ResStrings.X_35mmDesc;

            // The handler is attached before the saved text is restored, so lockUpdate is what
            // stops that restore from triggering a recalculation. A single Recalculate then runs
            // once the units are set up.
            EntryFocal.EditingEvent += OnChangedValued;
            EntryFocal.SetInputFilter(FilterFocal);

            lockUpdate           = true;
            EntryFocal.Text      = Settings.Current._35mmLastEntry;
            SetupUnits();
            lockUpdate           = false;

            Recalculate();
        }

        /// <summary>
        /// Detaches the handler attached in the constructor.
        /// </summary>
        public override void Dispose()
        {
            EntryFocal.EditingEvent -= OnChangedValued;
            base.Dispose();
        }

        void OnChangedValued(object sender, EventArgs eventArgs)
        {
            if (lockUpdate)
                return;
            
            Recalculate();
        }

        /// <summary>
        /// Toggles the output unit: millimetres become inches, and any other stored value becomes
        /// millimetres. Then the labels and result are refreshed and the label pulses.
        /// </summary>
        async void UnitsFocalResult_OnTapped(object sender, DownUpEventArgs e)
        {
            if (Settings.Current._35mmFocalUnitsOutput == ResStrings.UnitsKeyMm)
            {
                Settings.Current._35mmFocalUnitsOutput = ResStrings.UnitsKeyInches;
            }
            else
            {
                Settings.Current._35mmFocalUnitsOutput = ResStrings.UnitsKeyMm;
            }

            SetupUnits();
            Recalculate();

            AnimateIcon(ContainerUnitsResult);
        }

        /// <summary>
        /// Same toggle for the input unit, which also changes what FilterFocal accepts from the
        /// next keystroke.
        /// </summary>
        async void UnitsFocal_OnTapped(object sender, DownUpEventArgs downUpEventArgs)
        {
            if (Settings.Current._35mmFocalUnits == ResStrings.UnitsKeyMm)
            {
                Settings.Current._35mmFocalUnits = ResStrings.UnitsKeyInches;
            }
            else
            {
                Settings.Current._35mmFocalUnits = ResStrings.UnitsKeyMm;
            }

            SetupUnits();
            Recalculate();

            await Task.Delay(10);
            AnimateIcon(cDesc1);
        }

        /// <summary>
        /// Shows the stored unit keys on the two labels. A value matching neither key leaves that
        /// label's text as it was.
        /// </summary>
        protected void SetupUnits()
        {
            if (Settings.Current._35mmFocalUnits == ResStrings.UnitsKeyMm)
            {
                cDesc1.Text = ResStrings.UnitsKeyMm;
            }
            else if (Settings.Current._35mmFocalUnits == ResStrings.UnitsKeyInches)
            {
                cDesc1.Text = ResStrings.UnitsKeyInches;
            }


            if (Settings.Current._35mmFocalUnitsOutput == ResStrings.UnitsKeyMm)
            {
                cUnitsResult.Text = ResStrings.UnitsKeyMm;
            }
            else if (Settings.Current._35mmFocalUnitsOutput == ResStrings.UnitsKeyInches)
            {
                cUnitsResult.Text = ResStrings.UnitsKeyInches;
            }

        }

        /// <summary>
        /// Uses the given item, or else Items.Selected. With neither, it throws only to reach the
        /// fallback. Inch input is converted to millimetres, divided by Koef, and rounded to whole
        /// millimetres before any output conversion. For example, 90 with 6x7 (Koef 2) gives 45,
        /// shown as "45", or 45/25.4 = 1.7716 shown as "1.77" in inches.
        /// </summary>
        protected void Recalculate(Conversion item = null)
        {

            lockUpdate = true;
            try
            {
                if (item == null)
                {
                    item = Items.Selected;

                    if (item == null)
                        throw new Exception("");
                }

                var idx = Items.IndexOf(item);
                
                // Persists the state on every successful pass, so a restart restores this format
                // and entry.
                Settings.Current._35mmSelectedConversion = idx;
                Settings.Current._35mmLastEntry = EntryFocal.Text;

                var kef = item.Koef;

                double input = EntryFocal.Text.Replace(",",".").ToDouble();

                if (Settings.Current._35mmFocalUnits == ResStrings.UnitsKeyInches)
                {
                    input = input.InchesToMillimeters();
                }
                

                // Math.Round defaults to round-half-to-even, so 50 / 1.6 = 31.25 gives 31, and
                // 22.5 would give 22.
                var output = Math.Round(input / kef);

                var unitsString = $"{output}";

                if (Settings.Current._35mmFocalUnitsOutput == ResStrings.UnitsKeyInches)
                {
                    output = output/25.4;
                    unitsString = $"{output:0.##}";
                }

                cOutput.Text = unitsString;

                // Fills the result template with the factor, the diagonal and the general
                // description.
                cHelp.Text = string.Format(ResStrings.X_35mmResultDesc, item.Koef, item.Diagonal, ResStrings.X_35mmDesc);


            }
            catch (Exception e)
            {
                // Any failure, such as no selection or text that does not convert, resets the
                // output to "0" and the help to the plain description.
                cOutput.Text = "0";
                cHelp.Text = ResStrings.X_35mmDesc;
            }

            // Placed after the try/catch so the flag is released on both paths; otherwise later
            // edits would stop updating the result.
            lockUpdate = false;
        }

        /// <summary>
        /// Marks only the matching row as selected and clears the rest. Items.Selected changes only
        /// when a match is found, so an argument not in Items clears every row but keeps the
        /// previous Items.Selected.
        /// </summary>
        void SetSelection(Conversion selected)
        {
            foreach (var item in Items)
            {
                if (selected == item)
                {
                    item.Selected = true;
                    Items.Selected = item;
                }
                else
                {
                    item.Selected = false;
                }
            }
        }

        /// <summary>
        /// The sender here is the Conversion itself, not a view; any other sender is ignored.
        /// Passing the item directly means the calculation does not depend on Items.Selected.
        /// </summary>
        void OnTapped_Item(object sender, XamTapEventArgs e)
        {
            if (sender is Conversion)
            {
                var selection = sender as Conversion;

                SetSelection(selection);
                Recalculate(selection);

            }
        }

    }
}
