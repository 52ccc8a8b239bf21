/*
 * Holds the state behind a reciprocity screen built on ViewModelBase: minute and second wheels,
 * film and filter lists, meter and sensitivity values, and the warnings derived from them. Most
 * bindable properties go through SetProperty, which raises PropertyChanged only when the value
 * changes. The meter, aperture, sensitivity, shutter and busy setters assign without notifying.
 * The wheel commands pass the picked row to MinutesWheelSelected and SecondsWheelSelected, which
 * keep the two wheel indexes in step. StartTimer hands ResultMs and ResultDesc to ViewModelTimer,
 * then shows a single timer page, either on the main page stack or inside the bound module.
 */
namespace NorvoNia.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Threading.Tasks;
    using NorvoNia.Forms.Common;
    using NorvoNia.Forms.Common.ResX;
    using NorvoNia.Xam;
    using Xamarin.Forms;
    using XFormsAppo.ViewModels;

    public class ViewModelReciprocity : ViewModelBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Declared with new, so it hides the base class's event. Because the class lists
        /// INotifyPropertyChanged again, the interface maps to this event, and bindings subscribe
        /// here; code holding a ViewModelBase reference subscribes to the hidden base event
        /// instead.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Created with one free slot, so at most one holder at a time.
        /// </summary>
        public SemaphoreSlim LockCalculating = new SemaphoreSlim(1);

        /// <summary>
        /// Each read builds a new Command. The parameter must be a boxed int, since the cast throws
        /// for anything else.
        /// </summary>
        public Command ExposureMinutesSelectedCommand => new Command((obj) => { MinutesWheelSelected((int)obj); });
        public Command ExposureSecondsSelectedCommand => new Command((obj) => { SecondsWheelSelected((int)obj); });


        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Returns false and does nothing when the default comparer finds the values equal.
        /// Otherwise it stores the value, runs onChanged before the notification, and returns true.
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value,
            [CallerMemberName] string propertyName = "",
            Action onChanged = null)
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            backingStore = value;
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }

        public enum eMeterSetting
        {
            ManualSet,
            TTLSet
        }
        public int ASAFilterSetting
        {
            get { return 6; }
        }

        public List<string> FilmsList = new List<string>() { "Ilford Delta 100 Professional", "Ilford Delta 3200 Professional", "Ilford Delta 400 Professional/ASA 400", "Ilford Pan F Plus/ASA 50", "Ilford FP4 Plus/ASA 125", "Ilford HP5 Plus/ASA 400", "Ilford XP2 Super/ASA 400" };
        public List<string> FiltersList = new List<string>() { "No filter", "Yellow 8 (x2)", "Yellow 8 (x3)", "Yellow 8 (x4)", "Yellow 8 (x5)", "Yellow 8 (x6)", "Yellow 8 (x8)", "Yellow 8 (x12)", "Orange 21 (x4)", "Red 24 (x4)", "Red 25 (x8)", "Green 58 (x4)", "Light Green 11 (x2)", "Medium Blue 80A (x2)", "Light Red 1A (x2)", "Pale Yellow 2B (x2)" };
        public List<int> ExposuresList1 = new List<int>() { 0, 1, 2, 3, 4, 5 };
        public List<int> ExposuresList2 = new List<int>() { 0, 2, 4, 6, 8, 10 };
        private string resultArgs;
        public string ResultArgs
        {
            get => resultArgs;
            set => SetProperty(ref resultArgs, value);
        }

        private int correctedExposure;
        public int CorrectedExposure
        {
            get => correctedExposure;
            set => SetProperty(ref correctedExposure, value);
        }

        private int selectedMinutesIndex;
        public int SelectedMinutesIndex
        {
            get => selectedMinutesIndex;
            set => SetProperty(ref selectedMinutesIndex, value);
        }
        private int selectedSecondsIndex;
        public int SelectedSecondsIndex
        {
            get => selectedSecondsIndex;
            set => SetProperty(ref selectedSecondsIndex, value);
        }

        private List<string> exposureMinutesSource;
        public List<string> ExposureMinutesSource
        {
            get => exposureMinutesSource;
            set => SetProperty(ref exposureMinutesSource, value);
        }
        private List<string> exposureSecondsSource;
        public List<string> ExposureSecondsSource
        {
            get => exposureSecondsSource;
            set => SetProperty(ref exposureSecondsSource, value);
        }

        private int resultMs;
        public int ResultMs
        {
            get => resultMs;
            set => SetProperty(ref resultMs, value);
        }

        private int compensationPhase;
        public int CompensationPhase
        {
            get => compensationPhase;
            set => SetProperty(ref compensationPhase, value);
        }

        private string selectedFilm;
        public string SelectedFilm
        {
            get => selectedFilm;
            set => SetProperty(ref selectedFilm, value);
        }
        private string resultDesc;
        public string ResultDesc
        {
            get => resultDesc;
            set => SetProperty(ref resultDesc, value);
        }
        private string selectedFilter;
        public string SelectedFilter
        {
            get => selectedFilter;
            set => SetProperty(ref selectedFilter, value);
        }

        /// <summary>
        /// Each read returns a new alphabetical copy; FilmsList keeps its own order.
        /// </summary>
        public List<string> FilmsListOrdered => FilmsList.Select(x => x).OrderBy(x => x).ToList();
        public List<string> FiltersListOrdered => FiltersList.Select(x => x).OrderBy(x => x).ToList();



        public int[] ExposuresListOrdered = new int[] { 0, 1, 2, 3, 4, 5 };
        private float exposure;

        public float Exposure
        {
            get => exposure;
            set => SetProperty(ref exposure, value);
        }

        private int selectedExposure;
        public int SelectedExposure
        {
            get => selectedExposure;
            set => SetProperty(ref selectedExposure, value);
        }

        private string moduleDesc;
        public string ModuleDesc
        {
            get => moduleDesc;
            set => SetProperty(ref moduleDesc, value);
        }

        private string filmNotes;
        public string FilmNotes
        {
            get => filmNotes;
            set => SetProperty(ref filmNotes, value);
        }

        /// <summary>
        /// FindIndex gives -1 when the value isn't in ExposuresListOrdered.
        /// </summary>
        public  int SelectedExposureIndex
        {
            get
            {
                return this.ExposuresListOrdered.ToList().FindIndex(x => this.selectedExposure == x);
            }
        }
        /// <summary>
        /// Matches by text, so SelectedSensitivity 400 finds the entry "400" but would not match an
        /// entry written as "0400". FindIndex gives -1 when nothing matches.
        /// </summary>
        public int SelectedSensitivityIndex
        {
            get
            {
                return this.SensitivityListOrdered.ToList().FindIndex(x => this.SelectedSensitivity.ToString() == x);
            }
        }
        /// <summary>
        /// Searches FilterListOrdered, rebuilt on each read, for the exact filter text. It gives -1
        /// when none matches, including while SelectedFilter is null.
        /// </summary>
        public int SelectedFilterIndex
        {
            get
            {
                return this.FilterListOrdered.ToList().FindIndex(x => this.selectedFilter == x);
            }
        }

        /// <summary>
        /// 240 divided by MeterReading gives the divisor for Exposure; for example, Exposure 2 and
        /// MeterReading 120 give 240 / 120 = 2, so the time is 1. Float division doesn't throw: a
        /// MeterReading of 0 makes the divisor infinite and the time 0 for a finite Exposure.
        /// </summary>
        public float ActualExposureTime
        {
            get
            {
                return this.Exposure / (240 / (float)this.MeterReading);
            }
        }
        /// <summary>
        /// Convert.ToInt32 rounds half to even, so 9.5 becomes 10 and 8.5 becomes 8; a time of 10
        /// gives 9.5 and then "10". A NaN, infinite or too large value throws OverflowException.
        /// </summary>
        public string ExposureFactor
        {
            get
            {
                return (Convert.ToInt32(this.ActualExposureTime * 0.95)).ToString();
            }
        }
        /// <summary>
        /// When either test in the condition holds, the answer is time &gt;= 0.5. Otherwise
        /// sensitivity is over 600 and time is over 1, which gives true. For any non-NaN time this
        /// equals time &gt;= 0.5; for example, 800 with 3 gives true, and 400 with 0.4 gives false.
        /// </summary>
        public bool DisplayReciprocityWarning
        {
            get
            {
                return ((this.SelectedSensitivity <= 600) || (this.ActualExposureTime <= 1f)) ? (this.ActualExposureTime >= 0.5f) : true;
            }
        }
        /// <summary>
        /// True only for times from 0.5 up to, but not including, 1.
        /// </summary>
        public bool ReciprocityWarningLabel_Visible
        {
            get
            {
                return (this.DisplayReciprocityWarning && (this.ActualExposureTime < 1f));
            }
        }
        /// <summary>
        /// This setter and those below assign without raising PropertyChanged, so bindings won't
        /// see changes made through them.
        /// </summary>
        public float SelectedFilmApertureIndex
        {
            get
            {
                return this.selectedFilmApertureIndex;
            }
            set
            {
                if (this.selectedFilmApertureIndex != value)
                {
                    this.selectedFilmApertureIndex = value;
                }
            }
        }
        /// <summary>
        /// float.Parse uses the current culture, so text such as "5.6" read under a culture with a
        /// decimal comma gives a different number or throws. A new array is built on each read.
        /// </summary>
        public float[] FStopListOrdered
        {
            get
            {
                return AppConfig.FStopListAll.Select<string, float>(delegate (string x)
                {
                    return float.Parse(x);
                }).ToArray<float>();
            }
        }
        public float MeterReading
        {
            get
            {
                return this.meterReading;
            }
            set
            {
                if (this.meterReading != value)
                {
                    this.meterReading = value;
                }
            }
        }
        public int MeterSetting
        {
            get
            {
                return this.meterSetting;
            }
            set
            {
                if (this.meterSetting != value)
                {
                    this.meterSetting = value;
                }
            }
        }
        public int SelectedApertureIndex
        {
            get
            {
                return this.selectedApertureIndex;
            }
            set
            {
                if (this.selectedApertureIndex != value)
                {
                    this.selectedApertureIndex = value;
                }
            }
        }
        public int SelectedSensitivity
        {
            get
            {
                return this.selectedSensitivity;
            }
            set
            {
                if (this.selectedSensitivity != value)
                {
                    this.selectedSensitivity = value;
                }
            }
        }
        public int SelectedShutterSpeedIndex
        {
            get
            {
                return this.selectedShutterSpeedIndex;
            }
            set
            {
                if (this.selectedShutterSpeedIndex != value)
                {
                    this.selectedShutterSpeedIndex = value;
                }
            }
        }
        /// <summary>
        /// Sorted by numeric value, so "50" comes before "100", where text order would put "100"
        /// first. An entry that isn't a whole number makes Convert.ToInt32 throw.
        /// </summary>
        public string[] SensitivityListOrdered
        {
            get
            {
                return AppConfig.Sensitivities.Select<string, string>(delegate (string x)
                {
                    return x;
                }).OrderBy<string, int>(delegate (string x)
                {
                    return Convert.ToInt32(x);
                }).ToArray<string>();
            }
        }

        /// <summary>
        /// A new array on every read, listing the same names in the same order as FiltersList.
        /// </summary>
        public string[] FilterListOrdered
        {
            get
            {
                string[] filters=new string[] {
                    "No filter","Yellow 8 (x2)", "Yellow 8 (x3)","Yellow 8 (x4)","Yellow 8 (x5)","Yellow 8 (x6)","Yellow 8 (x8)","Yellow 8 (x12)","Orange 21 (x4)","Red 24 (x4)","Red 25 (x8)","Green 58 (x4)","Light Green 11 (x2)","Medium Blue 80A (x2)","Light Red 1A (x2)","Pale Yellow 2B (x2)"
                };
                return filters;
            }
        }

        public int ASAFilter
        {
            get;
            set;
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get
            {
                return this._isBusy;
            }
            set
            {
                _isBusy = value;
            }
        }
        private float meterReading;
        /// <summary>
        /// The starting value 1 is eMeterSetting.TTLSet by member order.
        /// </summary>
        public int meterSetting =1;
        private int selectedApertureIndex;
        private float selectedFilmApertureIndex;
        private int selectedSensitivity = 400;
        private int selectedShutterSpeedIndex;
        public int selectedFilterIndex = 0;



        /// <summary>
        /// Results below 2 ms start nothing.
        /// </summary>
        public async Task StartTimer()
        {
            if (ResultMs<2)
                return;

            // The lock screen is switched on only for results below 10,000,000 ms; larger ones
            // start the timer without it.
            if (ResultMs<10000000)
                LockScreen.LockScreenActive = true;

            AppConfig.CurrentTimer = AppConfig.TimerType.BasicTimer;
            AppConfig.CurrentTimerName = Forms.Common.ResX.ResStrings.BasicTimer;

            // ResultDesc is passed as both the first and the third argument.
            ViewModelTimer.StartTimer(ResultDesc, ResultMs,ResultDesc);
            // With no bound module, or one whose BoundModuleID is 0, the timer opens as a page on
            // the main stack. Any existing ModuleTimer page is removed first so only one remains.
            if (_boundModuleManager == null || _boundModuleManager.BoundModuleID == 0)
            {
                var pages = Core.MainPageHandle.GetPages();

                var exist = pages.FirstOrDefault((arg) => (arg is ModuleTimer));
                if (exist != null)
                    Core.MainPageHandle.RemovePage(exist);


                await Core.MainPageHandle.AddOnTop(new ModuleTimer());
            }
            else
            {
                // Inside a bound module the same replacement is done on its page list with
                // ContentTimer.
                var exist = BoundModuleManager.BoundModule.PageContentsList.FirstOrDefault((arg) => (arg is ContentTimer));
                if (exist != null)
                    BoundModuleManager.BoundModule.PageContentsList.Remove(exist);


                await BoundModuleManager.BoundModule.AddNextPage(new ContentTimer());
            }
        }


        /// <summary>
        /// Labels run from 0' to 59' for minutes and from 0'' to 59'' for seconds, so a wheel index
        /// equals its minute or second count.
        /// </summary>
        public ViewModelReciprocity()
        {
            ExposureMinutesSource = new List<string>();

            for (int c = 0; c < 60; c++)
                ExposureMinutesSource.Add(c + "'");

            SelectedSecondsIndex = 0;

            ExposureSecondsSource = new List<string>();
            for (int c = 0; c < 60; c++)
                ExposureSecondsSource.Add(c + "''");

        }


        /// <summary>
        /// sender is the picked minutes row. When the seconds index is already 0, nothing changes,
        /// since SetProperty sees the same value and stays silent. Otherwise a seconds index above
        /// sender is lowered to it; for example, seconds 30 with minutes 5 becomes 5.
        /// </summary>
        public void MinutesWheelSelected(int sender)
        {
            if (SelectedSecondsIndex == 0)
            {                
                SelectedSecondsIndex = 0;
                return;
            }
            else
            {
                if (SelectedSecondsIndex > (int)sender)
                {
                    SelectedSecondsIndex = (int)sender;
                }
            }
        }

        /// <summary>
        /// Moving seconds off 0 while minutes is at 0 raises minutes to 1; for example, minutes 0
        /// with seconds 12 gives minutes 1. Nothing changes once minutes is above 0 or when the
        /// pick is 0.
        /// </summary>
        public void SecondsWheelSelected(int sender)
        {
            if (SelectedMinutesIndex == 0)
            {
                if ((int)sender>0)
                    SelectedMinutesIndex = 1;
            }
        }

        public void Calculate()
        {
        }
        

    }
}
