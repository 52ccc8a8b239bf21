/*
 * Popup that counts down a given number of seconds, shows the start and finish time, and beeps on
 * the countdown's half-minute and full-minute events and repeatedly after completion while sound
 * is enabled. The countdown starts one second after the first appearance, and the device is kept
 * awake while the popup is shown. Cancel, background taps, the card tap and disappearing without a
 * dismissal all go through DismissDialog. DismissDialog unhooks the countdown events, stops
 * updating, pops the popup and passes true to the callback only for the card tap.
 */
using System;
using System.Threading.Tasks;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Touch;
using static NorvoNia.Xam.CoreBase;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Device = Xamarin.Forms.Device;

namespace NorvoNia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupTimer
    {
        protected int Seconds = 0;
        /// <summary>
        /// Set on first appearance, so the countdown is started only once even if the popup appears
        /// again.
        /// </summary>
        protected bool once;
        /// <summary>
        /// Set by DismissDialog; it stops the repeating completion beep and keeps OnDisappearing
        /// from dismissing a second time.
        /// </summary>
        protected bool closing;

        private string _title = "";

        public string Message
        {
            get { return _title; }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    // A null property name signals that every bound property changed on the
                    // binding context, which is this popup.
                    OnPropertyChanged(null);
                }
            }
        }

        public Action<bool> Callback { get; set; }
        public NorvoNia.Xam.Countdown Countdown { get; set; } = new Xam.Countdown();

        public PopupTimer(Action<bool> callback, string message, int seconds, String yes = null, string no = null,
            bool showNo = true, bool disableBackgroundclick = false, bool quitOnBackPressed = false)
        {
            InitializeComponent();

            Seconds = seconds;
            // Runs before Message is built from Countdown.StartTimeFullText.
            Countdown.Set(Seconds);

            if (Device.RuntimePlatform == Device.iOS)
                cScroll.TranslationY = 1;

            DisableBackgroundClick = disableBackgroundclick;
            QuitOnBackPressed = quitOnBackPressed;

            Message = string.Format(ResStrings.X_TimerStartedAt, Countdown.StartTimeFullText);

            Callback = callback;
            BindingContext = this;
            Countdown.Completed += OnCountdownCompleted;
            Countdown.OnHalfMinute += OnHalfMinute;
            Countdown.OnFullMinute += OnFullMinute;
        }

        private async void OnCountdownCompleted()
        {
            Message = string.Format(ResStrings.X_TimerFinishedFor, Countdown.StartTimeFullText);

            // Beeps every 0.9 s until closing is set; returning false from the callback ends the
            // timer.
            Device.StartTimer(TimeSpan.FromSeconds(0.9), () =>
            {
                if (closing)
                    return false;

                TimerBeep();
                return true;
            });
        }

        private void OnHalfMinute()
        {
            TimerBeep();
        }

        private async void OnFullMinute()
        {
            TimerBeep();
            // A full minute gives two beeps 900 ms apart, and a half minute gives one.
            await Task.Delay(900);
            TimerBeep();
        }

        protected override bool OnBackgroundClicked()
        {
            return DisableBackgroundClick && base.OnBackgroundClicked();
        }

        public bool DisableBackgroundClick { get; set; }
        public bool QuitOnBackPressed { get; set; }

        protected override bool OnBackButtonPressed()
        {
            if (QuitOnBackPressed)
            {
                Native.CloseApp();
            }

            return base.OnBackButtonPressed();
        }

        protected async void TimerBeep()
        {
            // Silent when sound is off in settings; the platform sound call runs off the UI
            // thread.
            if (!Settings.Current.EnableSound)
                return;

            await Task.Run(() => Native.ExecuteTask("playSound"));
        }

        protected override async void OnDisappearing()
        {
            // Releases the keep-awake request made in OnAppearing.
            Native.ExecuteTask("canSleep");
            base.OnDisappearing();

            try
            {
                // If the popup left without DismissDialog having run, this still unhooks and stops
                // the countdown and reports false.
                if (!closing)
                    await DismissDialog(false);
            }
            catch (Exception e)
            {

            }
        }

 
        private bool _tapped { get; set; }


        private async void SearchOK_Clicked(object sender, EventArgs e)
        {
            _tapped = true;

            _tapped = false;
        }

        protected override void OnAppearing()
        {
            Native.ExecuteTask("cannotSleep");
            base.OnAppearing();

            if (once)
                return;

            once = true;

            // Delays the start by 1 s, and returning false makes the timer fire only once.
            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                Countdown.StartUpdating(Seconds, 10);
                return false;
            });
        }

        private async void OnCLicked_Cancel(object sender, EventArgs e)
        {
            await DismissDialog(false);
        }

        private async void CardInterface_OnDown(object sender, EventArgs e)
        {
            await DismissDialog(true);
        }

        private async void OnDown_Background(object sender, DownUpEventArgs e)
        {
            if (DisableBackgroundClick)
                return;

            await DismissDialog(false);
        }

        private async Task DismissDialog(bool ret)
        {
            // Set before any await, so the beep timer and OnDisappearing already treat the popup
            // as closing.
            closing = true;

            try
            {
                Countdown.Completed -= OnCountdownCompleted;
                Countdown.OnHalfMinute -= OnHalfMinute;
                Countdown.OnFullMinute -= OnFullMinute;
            }
            catch (Exception)
            {
            }

            Countdown.StopUpdating();

            try
            {
                await PopupNavigation.Instance.PopAsync();
            }
            catch (Exception e)
            {

            }

            // Runs after the pop even if PopAsync threw.
            Callback.Invoke(ret);
        }
    }
}
