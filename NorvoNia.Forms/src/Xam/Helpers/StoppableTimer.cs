/*
 * A one-shot delayed callback that can be cancelled. Start schedules the callback once after the
 * timespan and captures whichever cancellation source is current. Stop swaps in a fresh source and
 * cancels the old one, so every Start made before Stop is skipped while later Starts run normally.
 */
using System;
using System.Threading;
using Xamarin.Forms;

namespace NorvoNia.Xam.Helpers
{
    public class StoppableTimer<T>
    {
        #region -- READONLY --

        private readonly TimeSpan timespan;
        private readonly Action<T> callback;

        #endregion

        #region -- PRIVATE FIELDS --

        private CancellationTokenSource cancellation;

        #endregion

        #region -- PUBLIC METHODS --

        public StoppableTimer(TimeSpan timespan, Action<T> callback)
        {
            this.timespan = timespan;
            this.callback = callback;

            this.cancellation = new CancellationTokenSource();
        }

        public void Start(T param)
        {
            var cts = cancellation;
            Device.StartTimer(this.timespan, () =>
            {
                // Checked when the timer fires, not when Start is called, so a Stop anywhere
                // inside the delay suppresses the callback.
                if (cts.IsCancellationRequested)
                    return false;
                this.callback.Invoke(param);
                return false; // or true for periodic behavior
            });
        }

        public void Stop()
        {
            CancellationTokenSource prevCts = Interlocked.Exchange(ref this.cancellation, new CancellationTokenSource());
            prevCts.Cancel();
        }

        public void Dispose()
        {
        }

        #endregion
    }
}
