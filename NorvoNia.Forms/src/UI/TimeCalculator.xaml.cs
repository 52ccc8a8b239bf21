/*
 * Runs an hours:minutes:seconds calculator inside a grid and binds the grid to itself. Keypad
 * digits go either into three time fields (cHH, cMM, cSS) or into one numeric entry
 * (cSimpleEntry). Operator presses read the display into secondTime or firstNumber, and
 * CalculateTime combines that with the running TotalTime. The TotalTime setter writes the result
 * back to the fields. Each step is logged to History, and History.Selected being non-null marks
 * that a first operand already exists. Overflow blocks input and operators until a hard reset;
 * SoftReset and HardReset return the shared state to a starting point.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorvoNia.Calculator;
using NorvoNia.Xam;
using NorvoNia.Models;
using NorvoNia.Nifty;
using NorvoNia.Specials.Extensions;
using NorvoNia.Tenant;
using NorvoNia.Utils;
using NorvoNia.Forms.Common.ResX;
using ResX;

namespace NorvoNia.UI
    {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimeCalculator : Grid
        {
        /// <summary>
        /// Set once CheckOverflow sees a result over 59 hours; only HardReset clears it. It also
        /// raises TotalTimeDesc, because that text depends on this flag.
        /// </summary>
        public bool Overflow
            {
            get { return _Overflow; }
            set
                {
                if (_Overflow != value)
                    {
                    _Overflow = value;
                    OnPropertyChanged( "Overflow" );
                    OnPropertyChanged( "TotalTimeDesc" );
                    }

            }
            }

        bool _Overflow = false;


        /// <summary>
        /// Raised when ÷ meets a zero operand. CheckOverflow treats it as blocking, and the next
        /// number or operator press clears it.
        /// </summary>
        public bool DivisionByNull
            {
            get { return _DivisionByNull; }
            set
                {
                if (_DivisionByNull != value)
                    {
                    _DivisionByNull = value;
                    OnPropertyChanged( "DivisionByNull" );

                    }

                }
            }

        bool _DivisionByNull = false;


        /// <summary>
        /// The text of the operator button being processed; a % press turns it into a combined
        /// operator such as "+%".
        /// </summary>
        private string myoperator;
        /// <summary>
        /// The plain-number operand for ×, ÷ and the percent operators, read from cSimpleEntry
        /// while in simple mode.
        /// </summary>
        private double firstNumber;

        /// <summary>
        /// Counts how many times the digits have shifted left during the current keypad entry;
        /// CheckCanMove caps it.
        /// </summary>
        protected int MovedInput;

        /// <summary>
        /// The operand just read from the time fields. The setter raises no change notification, so
        /// bindings are not refreshed by it.
        /// </summary>
        public CalcTime secondTime
            {
            get
                {
                return _secondTime;
                }
            set
                {
                if (_secondTime != value)
                    {
                    _secondTime = value;
                    }
                }
            }

        public bool TimeEntryDisabled { get; set; }

        private CalcTime _secondTime;

        /// <summary>
        /// The left operand: a copy of secondTime for the first operation, and TotalTime for later
        /// ones.
        /// </summary>
        public CalcTime firstTime { get; set; }

        /// <summary>
        /// The running result. A real change notifies the bound description strings, shows cSign
        /// only for a negative value, and writes hours, minutes and seconds back into the time
        /// fields. Assigning an equal value therefore leaves the display untouched.
        /// </summary>
        public CalcTime TotalTime
            {
            get
                {
                return _TotalTime;
                }
            set
                {
                if (_TotalTime != value)
                    {
                    _TotalTime = value;
                    OnPropertyChanged( "TotalTime" );
                    OnPropertyChanged( "TotalTimeDesc" );
                    OnPropertyChanged( "TotalTimeMsDesc" );

                    if (_TotalTime.Positive)
                        cSign.IsVisible = false;
                    else
                        cSign.IsVisible = true;

                    OutputValueToDisplay( _TotalTime );
                    }
                }
            }

        /// <summary>
        /// Setting LastOperator to "=" makes the next digit press start a fresh calculation through
        /// SoftReset, unless a field is still selected. It also switches back to time entry.
        /// </summary>
        public void Redraw()
            {
            LastOperator = "=";
            SetupEntryMode( "=" );
            }

        private CalcTime _TotalTime;

        /// <summary>
        /// Shows the total as a millisecond count followed by the localized unit text.
        /// </summary>
        public string TotalTimeMsDesc
            {
            get { return string.Format( "= {0} {1}", TotalTime.TotalMilliseconds, ResStrings.Millisecs ); }
            }

        /// <summary>
        /// Formats the total with two digits per part, e.g. 1 h 5 min 9 s gives "01:05:09". When
        /// Overflow is set, the same text is shown with an "OVERFLOW " prefix.
        /// </summary>
        public string TotalTimeDesc
            {
            get
                {
                if (!Overflow)
                    {
                    return string.Format( "{0:00}:{1:00}:{2:00}", TotalTime.Hours, TotalTime.Minutes, TotalTime.Seconds );
                    } else
                    {
                    return string.Format( "OVERFLOW {0:00}:{1:00}:{2:00}", TotalTime.Hours, TotalTime.Minutes, TotalTime.Seconds );

                    }
                }
            }


        /// <summary>
        /// Log of operands and results shown in cHistoryList. Its Selected entry also serves
        /// CalculateTime as the "first operand already entered" flag.
        /// </summary>
        public NiftyObservableCollection<CalcTimeHistoryEntry> History { get; set; } = new NiftyObservableCollection<CalcTimeHistoryEntry>();

        /// <summary>
        /// Both platform branches shift the three time fields down by the same 4 units. Only the
        /// iPhone X model string changes the mini total font size.
        /// </summary>
        public TimeCalculator()
            {
            InitializeComponent();

            if (CoreBase.IsAndroid)
                {
                cHH.TranslationY = 4;
                cMM.TranslationY = 4;
                cSS.TranslationY = 4;

                if (Core.HideStatusBar)
                    {
                    }
                } else
                {
                cHH.TranslationY = 4;
                cMM.TranslationY = 4;
                cSS.TranslationY = 4;

                if (Settings.Current.iModel == "iPhone X")
                    cTotalMini.FontSize = TenantOptions.FontSizeCalcHistory;
                }


            // HardReset sets up every field and value before the grid becomes its own binding
            // context, so bindings start from a zero total.
            HardReset();

            BindingContext = this;
            }

        /// <summary>
        /// Reads the display into the left operand: the typed number in simple mode, otherwise a
        /// CalcTime built from the three field values.
        /// </summary>
        protected void UpdateFirstValue()
            {
            try
                {
                if (SimpleMode)
                    {

                    var newNumber0 = cSimpleEntry.Text.Replace(",", ".").ToDouble();
                    ;
                    firstNumber = newNumber0;
                    } else
                    {
                    var result = new CalcTime( cHH.Value, cMM.Value, cSS.Value );
                    firstTime = result;
                    }

                } catch (Exception x)
                {
                // A parse or construction failure is only written to the console, and the previous
                // operand value stays in place.
                Console.WriteLine( x );
                }
            }

        /// <summary>
        /// Reads the display before an operator is applied. In time mode it fills secondTime; in
        /// simple mode the number goes to firstNumber, which is the operand the numeric operators
        /// use.
        /// </summary>
        protected void UpdateSecondValueFromDisplay()
            {
            try
                {

                if (SimpleMode)
                    {

                    var newNumber0 = cSimpleEntry.Text.Replace(",", ".").ToDouble();
                    ;
                    firstNumber = newNumber0;
                    } else
                    {
                    var result = new CalcTime( cHH.Value, cMM.Value, cSS.Value );
                    secondTime = result;
                    }

                } catch (Exception x)
                {
                Console.WriteLine( x );
                }
            }


        /// <summary>
        /// Records the kind of the last button press; OnClear uses it to tell a second clear press
        /// from a first.
        /// </summary>
        protected TimeCalculator.PressedButton LastPressed { get; set; }


        /// <summary>
        /// Handle pressed numbers on the keypad
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPressedNumber(object sender, EventArgs e)
            {
            // While Overflow is set, digits are ignored until a clear press performs a hard reset.
            if (Overflow) return;

            // After "=" with no field selected, typing a digit starts a new calculation rather
            // than editing the shown result.
            if (LastOperator == "=" && SelectedTimeField == null)
                {
                SoftReset();
                }

            DivisionByNull = false;
            var button = ( (CalcButton)sender );
            var numTxt = button.Text;
            bool moved = false;
            LastPressed = TimeCalculator.PressedButton.Number;

            // In simple mode the digit goes straight into the numeric entry, and OperationLock is
            // released so the next operator computes.
            if (SimpleMode)
                {
                if (!cSimpleEntry.Focused)
                    SelectSimpleField();

                cSimpleEntry.InputValue( numTxt );
                OperationLock = false;

                return;
                }

            // With no field selected, entry starts at the seconds field in keypad mode, with hours
            // and minutes cleared.
            if (SelectedTimeField == null)
                {
                KeypadMode = true;
                cHH.Reset();
                cMM.Reset();

                SelectField( _FieldSS );
                } else
                {
                // In keypad mode a full field shifts all digits left, if more shifts are allowed;
                // otherwise the press is dropped. When the field was entered by tapping, a full
                // field is cleared and overwritten instead.
                if (KeypadMode)
                    {
                    if (!CanInput( numTxt )) return;
                    if (SelectedTimeField.Filled)
                        {
                        if (CheckCanMove( true ))
                            {
                            MoveValues();
                            moved = true;
                            } else
                            {
                            return;
                            }

                        }

                    } else
                    if (SelectedTimeField.Filled)
                        SelectedTimeField.Reset();
                }


            // SelectField can leave no field selected for a tag it does not know, so there is
            // nothing to type into.
            if (SelectedTimeField == null) return;




            // After a shift the seconds field is selected again, and NeedReset is cleared so the
            // shifted digit is kept.
            if (moved)
                {
                KeypadMode = true;
                SelectField( _FieldSS );
                SelectedTimeField.NeedReset = false;
                }



            // Once a field fills in keypad mode and no further shift is allowed, the field loses
            // focus and the separators are released, showing that entry is complete.
            if (SelectedTimeField.InputValue( numTxt ))
                {
                if (SelectedTimeField.Filled)
                    if (KeypadMode)
                        {
                            {
                            if (!CheckCanMove( true ))
                                {
                                SelectedTimeField.UnFocus();
                                ReleaseSeparators();
                                }
                            }
                        }

                // A digit was accepted, so the next operator press is allowed to recompute.
                OperationLock = false;
                }
            }

        /// <summary>
        /// Allows 4 shifts when hours are shown (MovedInput 0 to 3), giving six digits for
        /// hh:mm:ss. With hours hidden it allows 2 shifts, giving four digits for mm:ss.
        /// </summary>
        private bool CheckCanMove(bool keypad = true)
            {
            if (ShowInputHours)

                {
                if (MovedInput > 3) return false;
                } else
                {
                if (MovedInput > 1) return false;
                }

            return true;
            }

        /// <summary>
        /// Only text that parses as an integer counts as a digit key.
        /// </summary>
        protected bool CanInput(string number)
            {
            return int.TryParse( number, out _ );
            }

        /// <summary>
        /// Shifts the digit string one place left across the fields, like a pocket calculator. HH
        /// becomes the last character of HH plus the first of MM, and MM becomes the last of MM
        /// plus the first of SS. SS keeps only its last character, so 00:12:34 becomes 01:23:4 and
        /// waits for the next digit.
        /// </summary>
        private void MoveValues()
            {
            var cHH_RO = cHH.Text.Right( 1 ) + cMM.Text.Left( 1 );
            cHH.Set( cHH_RO.ToInteger() );

            var cMM_RO = cMM.Text.Right( 1 ) + cSS.Text.Left( 1 );
            cMM.Set( cMM_RO.ToInteger() );

            string cSS_RO = cSS.Text.Right( 1 );
            cSS.Reset();
            cSS.Set( cSS_RO.ToInteger() );
            // ForceZero is set when the digit carried into seconds is zero.
            cSS.ForceZero = cSS.Value == 0;

            MovedInput++;
            }

        /// <summary>
        /// Handle operator pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPressedOperator(object sender, EventArgs e)
            {
            // Operators are ignored during overflow. Otherwise the pending division error is
            // cleared and field editing ends before the display is read.
            if (Overflow) return;

            DivisionByNull = false;
            // An empty tag falls into SelectField's default branch, which unfocuses every time
            // field.
            SelectField( "" );

            UpdateSecondValueFromDisplay();

            var button = ( (CalcButton)sender );
            var numOp = button.Text;
            myoperator = numOp;

            // % only acts as a modifier of a pending +, -, × or ÷, e.g. "+" then % gives "+%". On
            // its own it records the press and does nothing else.
            if (myoperator == "%")
                {
                if (LastOperator == "+" || LastOperator == "-" || LastOperator == "×" || LastOperator == "÷")
                    {
                    myoperator = LastOperator + myoperator;
                    } else
                    {
                    LastPressed = TimeCalculator.PressedButton.Operator;
                    return;
                    }
                }

            // OperationLock stops repeated operator presses from recomputing until a new digit is
            // entered.
            if (!OperationLock)
                {
                UpdateSecondValueFromDisplay();

                // For chained input such as 1:00 + 2:00 +, the pending "+" is applied before the
                // new operator is taken. "=" is passed through, because it applies LastOperator
                // itself inside CalculateTime.
                if (CombiningOperator && !string.IsNullOrEmpty( LastOperator ) && myoperator != "=")
                    {
                    CalculateTime( LastOperator );
                    } else
                    {
                    CalculateTime( myoperator );
                    }

                OperationLock = true;
                }



            // Once an overflow is raised, the operator is not shown or stored, and the entry mode
            // stays as it was.
            if (!Overflow)
                {
                cOperator.Text = myoperator;
                SetupEntryMode( myoperator );
                LastPressed = TimeCalculator.PressedButton.Operator;
                LastOperator = myoperator;
                }
            }

        /// <summary>
        /// ×, ÷ and every percent form take a plain number as the next operand, so they switch to
        /// simple entry. +, -, "=" and an empty operator keep the time fields.
        /// </summary>
        protected void SetupEntryMode(string myoperator)
            {
            bool simpleMode = false;

            switch (myoperator)
                {
                case PercentMul:
                    simpleMode = true;
                    break;

                case PercentDiv:
                    simpleMode = true;
                    break;

                case PercentSub:
                    simpleMode = true;
                    break;

                case PercentAdd:
                    simpleMode = true;
                    break;

                case MulOperator:
                    simpleMode = true;
                    break;

                case DivOperator:
                    simpleMode = true;
                    break;

                case PercentOp:
                    simpleMode = true;
                    break;

                }

            ChangeEntryMode( simpleMode );
            }

        /// <summary>
        /// Changed only through ChangeEntryMode, so the visible fields and this flag always agree.
        /// </summary>
        public bool SimpleMode
            {
            get { return _SimpleMode; }
            private set
                {
                if (_SimpleMode != value)
                    {
                    _SimpleMode = value;
                    OnPropertyChanged( "SimpleMode" );
                    }

                }
            }

        bool _SimpleMode;

        /// <summary>
        /// Reads and writes Settings.Current directly, so the setting's stored value is what
        /// counts.
        /// </summary>
        protected bool ShowInputHours
            {
            get { return Settings.Current.ShowInputHours; }
            set { Settings.Current.ShowInputHours = value; }
            }

        /// <summary>
        /// Each switch resets the shift counter and the simple entry, then shows either the single
        /// numeric entry or the three time fields with their separators.
        /// </summary>
        public void ChangeEntryMode(bool IsSimple = false)
            {
            MovedInput = 0;

            if (IsSimple)
                {
                cSimpleEntry.Reset();

                cSimpleEntry.IsVisible = true;
                cHH.IsVisible = false;
                cSeparatorHH.IsVisible = false;
                cMM.IsVisible = false;
                cSeparatorMM.IsVisible = false;

                cSS.IsVisible = false;
                cSeparatorSS.IsVisible = false;

                cSign.IsVisible = false;
                } else
                {
                cSimpleEntry.Reset();
                cSimpleEntry.IsVisible = false;

                // The hours field accepts input only when the hours setting is on.
                cHH.Enabled = ShowInputHours;


                cHH.IsVisible = true;
                cSeparatorHH.IsVisible = true;
                cMM.IsVisible = true;
                cSeparatorMM.IsVisible = true;

                cSS.IsVisible = true;
                cSeparatorSS.IsVisible = true;

                // In time mode the minus sign is shown only when the current total is negative.
                if (TotalTime != null && !TotalTime.Positive)
                    cSign.IsVisible = true;
                else
                    cSign.IsVisible = false;
                }

            SimpleMode = IsSimple;
            }

        /// <summary>
        /// Copies the hours, minutes and seconds of the given time into a new secondTime; a failure
        /// is only logged.
        /// </summary>
        protected void UpdateSecondValue(CalcTime value)
            {
            try
                {
                var result = new CalcTime( value.Hours, value.Minutes, value.Seconds );
                secondTime = result;
                } catch (Exception x)
                {
                Console.WriteLine( x );
                }
            }


        /// <summary>
        /// Records the operator, the time operand, the numeric operand and whether the entry was a
        /// time. A non-null overrideTime logs a result time instead of the operand.
        /// </summary>
        protected void LogHistory(string myoperator, CalcTime overrideTime = null)
            {
            var entry0 = new CalcTimeHistoryEntry();

            entry0.Operator = myoperator;
            entry0.Time = secondTime;
            entry0.Value = firstNumber;
            entry0.IsTime = !SimpleMode;

            if (overrideTime == null)
                {
                // When a field holds more than 60, e.g. 90 minutes typed directly, the raw
                // hh:mm:ss text is kept in Reserved alongside the normalized time.
                if (cHH.Value > 60 || cMM.Value > 60 || cSS.Value > 60)
                    {
                    entry0.Reserved = string.Format( "{0:00}:{1:00}:{2:00}", cHH.Value, cMM.Value, cSS.Value );
                    }

                }

            if (overrideTime != null)
                {
                entry0.Time = overrideTime;
                entry0.IsTime = true;
                }

            // The add and scroll are queued to the main thread. Android scrolls by the list
            // height; other platforms wait 10 ms and then scroll to the list's end.
            Device.BeginInvokeOnMainThread( async () =>
            {

            var height = cHistoryList.Height;
            History.Add( entry0 );

            if (Device.RuntimePlatform == Device.Android)
                {
                await HistoryScroll.ScrollToAsync( 0, cHistoryList.Height, true );

                } else
                {
                await Task.Delay( 10 );
                await HistoryScroll.ScrollToAsync( cHistoryList, ScrollToPosition.End, true );
                }
            } );

            // Selected is set right away, not inside the queued action, so the next CalculateTime
            // call already sees a first operand.
            History.Selected = entry0;
            }

        /// <summary>
        /// True after the first operand is taken with a non-"=" operator, so that a later operator
        /// press applies the pending LastOperator first.
        /// </summary>
        protected bool CombiningOperator { get; set; }

        /// <summary>
        /// Applies an operator to the running total and the operand just entered, then stores the
        /// result in TotalTime, which updates the display. It returns the result, and overflow is
        /// checked against it.
        /// </summary>
        protected CalcTime CalculateTime(string myoperator)
            {
            CalcTime outNum;


            // No history yet means this is the first operand: it becomes both firstTime and the
            // result, and is logged with an empty operator.
            if (History.Selected == null)
                {
                firstTime = new CalcTime( secondTime.Hours, secondTime.Minutes, secondTime.Seconds );
                outNum = firstTime;

                LogHistory( "" );

                if (myoperator != "=")
                    {
                    CombiningOperator = true;
                    }

                } else
                {
                if (History.Selected == null)
                    {
                    firstTime = new CalcTime();
                    } else
                    {
                    // Every later operation starts from the running total.
                    firstTime = TotalTime;
                    }

                // This copy of the operand is the result for any operator that does not replace
                // it, including a skipped zero division.
                outNum = new CalcTime( secondTime.Hours, secondTime.Minutes, secondTime.Seconds );


                switch (myoperator)
                    {
                    // Treats the total as a percentage of the answer. A 1:00 total with 50 gives
                    // 60000 ms / 0.5 = 120000 ms, i.e. 2:00. A zero percent leaves the result
                    // unchanged and logs nothing.
                    case PercentDiv:

                        var totalPercent = firstNumber / 100;
                        if (totalPercent != 0)
                            {
                            outNum = new CalcTime( firstTime.TotalMilliseconds / totalPercent );
                            LogHistory( myoperator );
                            }

                        break;

                    // Takes the given percent of the total: 2:00 (120000 ms) with 25 gives 30000
                    // ms, i.e. 0:30.
                    case PercentMul:
                        outNum = new CalcTime( firstTime.TotalMilliseconds / 100 * firstNumber );
                        LogHistory( myoperator );
                        break;

                    // Adds the percent of the total to itself: 2:00 with 10 gives 120000 + 12000
                    // ms = 2:12. A zero percent is skipped and not logged.
                    case PercentAdd:
                        if (firstNumber != 0)
                            {
                            outNum = new CalcTime( TotalTime.TotalMilliseconds + TotalTime.TotalMilliseconds / 100 * firstNumber );
                            LogHistory( myoperator );
                            }

                        break;

                    // Subtracts the percent of the total: 2:00 with 10 gives 120000 - 12000 ms =
                    // 1:48.
                    case PercentSub:
                        outNum = new CalcTime( TotalTime.TotalMilliseconds - TotalTime.TotalMilliseconds / 100 * firstNumber );
                        LogHistory( myoperator );
                        break;


                    // Time plus time and time minus time use CalcTime's own operators; the result
                    // can be negative.
                    case AddOperator:
                        outNum = firstTime + secondTime;
                        LogHistory( myoperator );
                        break;

                    case SubOperator:
                        outNum = firstTime - secondTime;
                        LogHistory( myoperator );
                        break;

                    // Scales the total by the plain number: 1:30 (90000 ms) × 2 gives 180000 ms,
                    // i.e. 3:00.
                    case MulOperator:
                        outNum = new CalcTime( firstTime.TotalMilliseconds * firstNumber );
                        LogHistory( myoperator );
                        break;

                    // A zero divisor raises DivisionByNull and logs nothing, and CheckOverflow
                    // later returns true for it.
                    case DivOperator:
                        if (firstNumber != 0)
                            {
                            outNum = new CalcTime( firstTime.TotalMilliseconds / firstNumber );
                            LogHistory( myoperator );
                            } else
                            DivisionByNull = true;

                        break;

                    // "=" re-applies the pending operator through a recursive call, which sets
                    // TotalTime and logs that step. Then the result is logged with "=". Without a
                    // pending operator the result is just the entered operand.
                    case EqualOperator:

                        if (!string.IsNullOrEmpty( LastOperator ) && LastOperator != "=")
                            {
                            // If the pending step overflowed, the "=" entry is not logged, and the
                            // method returns before the final assignment below.
                            outNum = CalculateTime( LastOperator );
                            if (CheckOverflow( outNum ))
                                {
                                cOperator.Text = myoperator;
                                return outNum;
                                }


                            LogHistory( myoperator, outNum );
                            } else
                            {
                            outNum = secondTime;
                            }

                        CombiningOperator = false;

                        break;
                    }
                }

            // The TotalTime setter pushes the result into the time fields.
            TotalTime = outNum;

            cOperator.Text = myoperator;

            // Overflow is only flagged here; callers read the Overflow property to stop further
            // input.
            CheckOverflow( outNum );

            return outNum;
            }

        /// <summary>
        /// Returns true for a pending division by zero without setting Overflow. Otherwise it sets
        /// Overflow when the result's hours exceed 59 in either sign, e.g. 60:00:00 or -60:00:00.
        /// Overflow is never cleared here, so once set it stays set.
        /// </summary>
        protected bool CheckOverflow(CalcTime resultTime)
            {



            if (DivisionByNull)
                {
                return true;
                }

            if (Math.Abs( resultTime.Hours ) > 59)
                {
                Overflow = true;
                }

            return Overflow;
            }

        protected string LastOperator { get; set; }

        /// <summary>
        /// Writes hours, minutes and seconds into the three time fields.
        /// </summary>
        protected void OutputValueToDisplay(CalcTime time)
            {
            cHH.Set( time.Hours );
            cMM.Set( time.Minutes );
            cSS.Set( time.Seconds );
            }

        /// <summary>
        /// Clears every piece of calculator state, including history and overflow, and returns to
        /// keypad time entry with empty fields. The operands are then read back from the cleared
        /// display.
        /// </summary>
        protected void HardReset()
            {
            Overflow = false;
            DivisionByNull = false;
            KeypadMode = true;

            SetupEntryMode( "" );

            LastOperator = "";
            cOperator.Text = "";
            firstNumber = 0d;
            resultText.Text = "0";

            firstTime = new CalcTime();
            secondTime = new CalcTime();
            TotalTime = new CalcTime();

            SelectedTimeFieldTag = "";
            SelectedTimeField = null;

            History.Clear();
            History.Selected = null;

            CombiningOperator = false;
            OperationLock = false;

            cHH.Reset();
            cMM.Reset();
            cSS.Reset();
            MovedInput = 0;

            // Reading the zeroed display keeps firstTime and secondTime in line with what is
            // shown.
            UpdateFirstValue();
            UpdateSecondValueFromDisplay();
            }


        /// <summary>
        /// The seconds field is always selected for keypad entry first. A second consecutive clear,
        /// or any clear during overflow, does a full reset that also empties the history.
        /// </summary>
        private void OnClear(object sender, EventArgs e)
            {
            KeypadMode = true;
            SelectField( _FieldSS );
            SelectedTimeField.NeedReset = false;

            if (LastPressed == TimeCalculator.PressedButton.Clear || Overflow)
                {
                HardReset();
                LastPressed = TimeCalculator.PressedButton.None;
                return;
                }

            // A first clear only discards the operand being entered; the running total and the
            // history stay.
            secondTime = new CalcTime();
            firstNumber = 0d;
            cHH.Reset();
            cMM.Reset();
            cSS.Reset();
            MovedInput = 0;

            UpdateFirstValue();
            UpdateSecondValueFromDisplay();


            cOperator.Text = "";
            LastOperator = "";
            // Locking means an operator pressed straight after clearing does not recompute with
            // the empty operand.
            OperationLock = true;
            SetupEntryMode( "" );

            LastPressed = TimeCalculator.PressedButton.Clear;
            // Redraw ends with LastOperator set to "=" and time entry shown, overriding the empty
            // value assigned above.
            Redraw();
            }

        /// <summary>
        /// Starts a new calculation while keeping the history list, deselecting its current entry
        /// so the next operand counts as the first one. Assigning a zero TotalTime clears the
        /// display through the setter. During overflow it does nothing.
        /// </summary>
        protected void SoftReset()
            {
            if (Overflow) return;

            DivisionByNull = false;
            LastOperator = "";
            cOperator.Text = "";
            firstNumber = 0d;
            resultText.Text = "0";

            firstTime = new CalcTime();
            secondTime = new CalcTime();
            TotalTime = new CalcTime();

            SelectedTimeFieldTag = "";
            SelectedTimeField = null;

            CombiningOperator = false;
            OperationLock = false;

            History.Selected = null;
            }

        /// <summary>
        /// Tags that SelectField and SelectNextField use to name the hours, minutes and seconds
        /// fields.
        /// </summary>
        const string _FieldHH = "HH";
        const string _FieldMM = "MM";
        const string _FieldSS = "SS";

        /// <summary>
        /// These strings are compared with the operator button texts, so they must match the keypad
        /// labels exactly.
        /// </summary>
        const string AddOperator = "+";
        const string SubOperator = "-";
        const string MulOperator = "×";
        const string DivOperator = "÷";
        const string EqualOperator = "=";
        const string PercentOp = "%";
        const string PercentAdd = "+%";
        const string PercentSub = "-%";
        const string PercentMul = "×%";
        const string PercentDiv = "÷%";

        /// <summary>
        /// Holds "Error" after SelectField receives an unknown or empty tag.
        /// </summary>
        public string SelectedTimeFieldTag { get; set; }
        public CalcTimeEntry SelectedTimeField { get; set; }
        /// <summary>
        /// Runs when the user taps a time field. Entry switches to direct editing, where typing
        /// into a full field overwrites it instead of shifting digits.
        /// </summary>
        void OnEnteringTime(object sender, CalcTimeEntryTag e)
            {
            if (e == null) return;
            var newTag = e.Tag;
            KeypadMode = false;



            // If an operation just completed, the display is zeroed before the tapped field takes
            // input.
            OnEditingStart();
            SelectField( newTag );
            }

        protected void SelectSimpleField()
            {
            cSimpleEntry.FocusField();
            }

        public bool KeypadMode { get; protected set; }

        /// <summary>
        /// Cycles the focus HH → MM → SS → HH with hours shown, or MM → SS → MM without. Wrapping
        /// back to the start calls OnEditingStart.
        /// </summary>
        protected void SelectNextField()
            {
            UpdateSecondValueFromDisplay();

            if (ShowInputHours)
                {
                switch (SelectedTimeFieldTag)
                    {
                    case _FieldHH:
                            {
                            SelectField( _FieldMM );

                            break;
                            }
                    case _FieldMM:
                            {
                            SelectField( _FieldSS );
                            break;
                            }
                    case _FieldSS:
                        default:
                        OnEditingStart();
                        SelectField( _FieldHH );

                        break;
                    }
                } else
                {
                switch (SelectedTimeFieldTag)
                    {
                    case _FieldHH:
                            {
                            // With hours hidden, the hours field has no next field here, so only a
                            // toast is shown.
                            Toast.LongMessage( "ERROR 123", ToastPosition.Bottom );
                            break;
                            }
                    case _FieldMM:
                            {
                            SelectField( _FieldSS );
                            break;
                            }
                    case _FieldSS:
                        default:
                        OnEditingStart();
                        SelectField( _FieldMM );

                        break;
                    }
                }
            }

        /// <summary>
        /// While OperationLock is set, the shown result is replaced by 00:00:00 so that editing
        /// starts from zero.
        /// </summary>
        protected void OnEditingStart()
            {
            if (OperationLock)
                {
                var zeroTimeOnEdit = new CalcTime();
                OutputValueToDisplay( zeroTimeOnEdit );
                }
            }

        /// <summary>
        /// Set after an operator computes or after a clear, and released once a digit is accepted.
        /// </summary>
        public bool OperationLock { get; set; }

        /// <summary>
        /// Turns off all three separator highlights once a keypad entry is complete.
        /// </summary>
        protected void ReleaseSeparators()
            {
            cSeparatorHH.Activated = false;
            cSeparatorMM.Activated = false;
            cSeparatorSS.Activated = false;
            }

        /// <summary>
        /// Gives focus to exactly one time field and highlights its separator. Every other field is
        /// unfocused, and the simple entry always loses focus.
        /// </summary>
        protected void SelectField(string tag)
            {
            cSimpleEntry.UnFocus();

            SelectedTimeFieldTag = tag;

            switch (tag)
                {
                case _FieldHH:
                        {
                        SelectedTimeField = cHH;

                        cMM.UnFocus();
                        cSS.UnFocus();
                        cSeparatorHH.Activated = true;
                        cSeparatorMM.Activated = false;
                        cSeparatorSS.Activated = false;


                        break;
                        }
                case _FieldMM:
                        {
                        SelectedTimeField = cMM;

                        cHH.UnFocus();
                        cSS.UnFocus();
                        cSeparatorHH.Activated = false;
                        cSeparatorMM.Activated = true;
                        cSeparatorSS.Activated = false;
                        break;
                        }

                case _FieldSS:
                        {
                        SelectedTimeField = cSS;

                        cHH.UnFocus();
                        cMM.UnFocus();
                        cSeparatorHH.Activated = false;
                        cSeparatorMM.Activated = false;
                        cSeparatorSS.Activated = true;

                        break;
                        }

                // An unknown tag, including the empty string used by operator presses, leaves no
                // field selected and returns before FocusField.
                default:
                        {
                        SelectedTimeFieldTag = "Error";
                        SelectedTimeField = null;

                        cHH.UnFocus();
                        cMM.UnFocus();
                        cSS.UnFocus();
                        cSeparatorHH.Activated = false;
                        cSeparatorMM.Activated = false;
                        cSeparatorSS.Activated = false;
                        return;
                        }
                }

            // SelectedTimeField is non-null here, because the only branch that leaves it null
            // returns early.
            SelectedTimeField.FocusField();
            }

        /// <summary>
        /// Opens a timer page on the main thread for the time currently shown. The first-time flag
        /// is cleared on the first use.
        /// </summary>
        private void OnTimer(object sender, EventArgs e)
            {
            Device.BeginInvokeOnMainThread( async () =>
            {
            btnTimer.Release();
            if (Settings.Current.FirstTimeTimer)
                {
                Settings.Current.FirstTimeTimer = false;
                }

            UpdateSecondValueFromDisplay();

            // The cast applies before the division, so the seconds are truncated: 90500 ms becomes
            // 90500 / 1000 = 90.
            var page = new PageTimer( "Hello params.", (int)secondTime.TotalMilliseconds / 1000, ResStrings.ButtonOk, null );
            await page.ShowAsync( false );
            } );
            }

        /// <summary>
        /// Kinds of key press stored in LastPressed.
        /// </summary>
        public enum PressedButton
            {
            None,
            Number,
            Operator,
            Clear,
            Percent,
            Other
            }
        }
    }
