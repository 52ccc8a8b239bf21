/*
 * Counts down from a total given in seconds. StartUpdating starts a System.Timers.Timer that calls
 * Tick every period seconds. Tick measures elapsed wall-clock time from StartDateTime, so a late
 * or skipped tick doesn't make the result drift. While time remains, Tick sets RemainTime and
 * raises Ticked; otherwise it stops the timer, sets RemainTime to 0 and raises Completed. Timer
 * callbacks run on a pool thread, so these events and change notices arrive off the main thread.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Timers;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Specials.Extensions;

namespace NorvoNia.Models
{
    public class Countdown: INotifyPropertyChanged
    {
        public DateTime StartDateTime { get; private set; }
        private Timer timer;

        private double remainTime;
        public double RemainTime
        {
            get => remainTime;
            private set
            {
                remainTime = value;
                OnPropertyChanged(nameof(RemainTime));
                OnPropertyChanged(nameof(RemainTimeSecondsText));
            }
        }

        private double remainTimeTotal;

        public event Action Completed;
        public event Action Ticked;

        public void StartUpdating(double total, double period = 1)
        {
            if (timer != null)
                StopUpdating();

            remainTimeTotal = total;
            RemainTime = total;
            StartDateTime = DateTime.Now;
            timer = new Timer(period * 1000);
            // Ignores a late Elapsed from a timer that a restart or StopUpdating has already
            // replaced.
            timer.Elapsed += (sender, e) => { if (sender == timer) Tick(); };
            timer.Enabled = true;

            
        }

        public void StopUpdating()
        {
            this.remainTimeTotal = 0;
            if (timer != null)
            {
                timer.Enabled = false;
                timer = null;
            }
        }

        public void Tick()
        {
            // A total of 10 started 3.4 s ago leaves 6.6.
            var diff = (DateTime.Now - StartDateTime).TotalSeconds;

            if (diff < remainTimeTotal)
            {
                RemainTime = remainTimeTotal - diff;
                Ticked?.Invoke();
            }
            else
            {
                StopUpdating();
                RemainTime = 0;
                Completed?.Invoke();
            }
        }

        public string RemainTimeSecondsText
        {
            get
            {
                // Reading this text also refreshes the whole-second count used by
                // RemainTimeExplainSeconds and notifies that property.
                this.secondsToExplain = (int) remainTime;
                OnPropertyChanged(nameof(RemainTimeExplainSeconds));

                // Whole seconds are truncated, so 6.6 shows 6. Below 1 it returns 0, because the
                // ## format prints nothing for zero.
                if (secondsToExplain < 1)
                {
                    return "0";
                }
                else
                {
                    return secondsToExplain.ToString("##");
                }
                
            }
        }

        private int secondsToExplain { get; set; }

        public string RemainTimeExplainSeconds
        {
            get
            {
                // The wording is chosen from the number by CorrectStringUponNumber and returned
                // with a leading space.
                var textSeconds = secondsToExplain.CorrectStringUponNumber(ResStrings.ExplainSeconds_0,
                    ResStrings.ExplainSeconds_1, ResStrings.ExplainSeconds_X1, ResStrings.ExplainSeconds_X2,
                    ResStrings.ExplainSeconds_X);
                return " " + textSeconds;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
