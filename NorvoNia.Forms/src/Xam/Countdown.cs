/*
 * Counts a number of seconds down against the wall clock and exposes the remainder for binding.
 * StartUpdating loads the total through Set, records StartDateTime and starts a timer whose
 * Elapsed runs Tick. Tick works out the remainder from the wall time elapsed, not by counting
 * ticks, so late ticks add no drift. It also raises Ticked and the half- and full-minute events.
 * Once the time is up it stops the timer, sets RemainTime to 0 and raises Completed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Timers;

namespace NorvoNia.Xam
{
    public class Countdown : INotifyPropertyChanged
    {

        /// <summary>
        /// Seconds part (30 or 0) of the last minute-mark event, or -1 after Set; it keeps ticks
        /// that read the same second from firing that event twice.
        /// </summary>
        int lastHalfMinute = -1;
        public bool NoMillisecs = true;


        public DateTime StartDateTime { get; private set; }


        Timer timer;
        public event Action Completed;
        public event Action Ticked;
        public event Action OnHalfMinute;
        public event Action OnFullMinute;

        public void StartUpdating(double total, double millisecsUpdate = 1000)
        {
            if (timer != null)
            {
                StopUpdating();
            }

            Set(total);

            StartDateTime = DateTime.Now;

            // Elapsed comes on a thread-pool thread, so Tick, its events and its property
            // notifications arrive off the UI thread.
            timer = new Timer(millisecsUpdate);
            timer.Elapsed += InvokeTicked;

            timer.Enabled = true;
        }

        void InvokeTicked(object sender, ElapsedEventArgs e)
        {
            // An Elapsed already on its way from a stopped or replaced timer no longer matches
            // timer and is dropped.
            if (sender != timer)
                return;
            Tick();
        }

        public void StopUpdating()
        {
            remainTimeTotal = 0;

            if (timer != null)
            {
                timer.Elapsed -= InvokeTicked;
                timer.Enabled = false;

                timer = null;
            }
        }



        double remainTime;
        double remainTimeTotal;
        double startTime;

        public double RemainTime
        {
            get { return remainTime; }
            private set
            {
                remainTime = value;
                OnPropertyChanged(nameof(RemainTime));
                OnPropertyChanged(nameof(RemainTimeSecondsText));
                OnPropertyChanged(nameof(RemainTimeFullText));
            }
        }

        /// <summary>
        /// Starts no timer and leaves StartDateTime alone, so a Tick after Set still measures from
        /// the last StartUpdating.
        /// </summary>
        public void Set(double total)
        {
            startTime = total;
            remainTimeTotal = total;
            RemainTime = total;
            lastHalfMinute = -1;
        }

        public TimeSpan TimeRemaining
        {
            get
            {
                return TimeSpan.FromSeconds(RemainTime);
            }
        }

        int secondsToExplain { get; set; }

        public string RemainTimeSecondsText
        {
            get
            {
                // Truncates toward zero: 125.7 gives "125", and anything under 1, negatives
                // included, gives "0" through the check below.
                secondsToExplain = (int)remainTime;
                OnPropertyChanged("RemainTimeExplainSeconds");
                if (secondsToExplain < 1)
                    return "0";
                return secondsToExplain.ToString("##");
            }
        }

        public string RemainTimeFullText
        {
            get
            {
                return TimeSpan.FromSeconds(remainTime).ToString(@"hh\:mm\:ss");
            }
        }

        public string StartTimeFullText
        {
            get
            {
                return TimeSpan.FromSeconds(startTime).ToString(@"hh\:mm\:ss");
            }
        }

        public void Tick()
        {
            var fromStart = (DateTime.Now - StartDateTime).TotalSeconds;

            bool hasEnded = false;

            // Example: total 90 and fromStart 59.8 give RemainTime 30.2, whose seconds part is 30,
            // so OnHalfMinute fires. A fromStart of 0 or less takes the else branch and ends the
            // countdown too.
            if (fromStart < remainTimeTotal && fromStart > 0)
            {
                RemainTime = (remainTimeTotal - fromStart);
                var t = TimeSpan.FromSeconds(RemainTime);
                if (t.Seconds == 30 && t.Seconds != lastHalfMinute)
                {
                    lastHalfMinute = t.Seconds;
                    OnHalfMinute?.Invoke();
                }

                if (t.Seconds == 0 && t.Seconds != lastHalfMinute)
                {
                    lastHalfMinute = t.Seconds;
                    OnFullMinute?.Invoke();
                }

                if (RemainTime < 1)
                {
                    hasEnded = true;
                }

                Ticked?.Invoke();
            }
            else
            {
                hasEnded = true;
            }

            if (hasEnded)
            {
                // Stopping first detaches the timer so no further Elapsed reaches Tick; bindings
                // then see 0 before Completed runs.
                StopUpdating();
                RemainTime = 0;
                Completed?.Invoke();
                return;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
