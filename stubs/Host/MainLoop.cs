// Stand-in for the phone's main thread (Android's Looper): one queue of posted actions and timers, run by the
// thread that pumps it. It is the SynchronizationContext of that thread, so awaits begun on it resume on it.
// Time is the real time plus what RunUntilIdle skipped: a waiting timer can be brought forward instead of waited for.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace NorvoNia.Headless
{
    public sealed class MainLoop : SynchronizationContext
    {
        sealed class Timer
        {
            public TimeSpan Due;
            public TimeSpan Interval;
            public Func<bool> Callback;
            public bool Frame;
            public long Order;
        }

        readonly object locker = new object();
        readonly Queue<Action> queue = new Queue<Action>();
        readonly List<Timer> timers = new List<Timer>();
        readonly Stopwatch clock = Stopwatch.StartNew();
        TimeSpan skipped;
        long order;

        public MainLoop()
        {
            Thread = Thread.CurrentThread;
        }

        /// <summary>The thread that runs the loop: the one that last pumped it.</summary>
        public Thread Thread { get; private set; }

        public bool IsLoopThread => Thread.CurrentThread == Thread;

        public TimeSpan Now
        {
            get { lock (locker) return clock.Elapsed + skipped; }
        }

        public void Post(Action action)
        {
            lock (locker)
            {
                queue.Enqueue(action);
                Monitor.PulseAll(locker);
            }
        }

        public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsLoopThread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Exception error = null;
                Post(() =>
                {
                    try { d(state); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
                if (error != null)
                    throw error;
            }
        }

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>Calls back after the interval, and again after each interval while it returns true.</summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback) => AddTimer(interval, callback, false);

        internal void StartFrames(TimeSpan interval, Func<bool> callback) => AddTimer(interval, callback, true);

        void AddTimer(TimeSpan interval, Func<bool> callback, bool frame)
        {
            lock (locker)
            {
                timers.Add(new Timer { Due = Now + interval, Interval = interval, Callback = callback, Frame = frame, Order = order++ });
                Monitor.PulseAll(locker);
            }
        }

        Timer NextTimer()
        {
            return timers.OrderBy(t => t.Due).ThenBy(t => t.Order).FirstOrDefault();
        }

        // Runs one posted action, else one timer that is due. Null when there is nothing to run now.
        bool? RunOne()
        {
            Action action = null;
            Timer timer = null;
            lock (locker)
            {
                if (queue.Count > 0)
                    action = queue.Dequeue();
                else
                {
                    var next = NextTimer();
                    if (next != null && next.Due <= Now)
                    {
                        timer = next;
                        timers.Remove(next);
                    }
                }
            }
            if (action == null && timer == null)
                return null;

            var previous = Current;
            SetSynchronizationContext(this);
            try
            {
                if (action != null)
                {
                    action();
                    return true;
                }
                if (timer.Callback())
                {
                    lock (locker)
                    {
                        timer.Due = Now + timer.Interval;
                        timer.Order = order++;
                        timers.Add(timer);
                    }
                }
                return !timer.Frame;
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }

        /// <summary>Runs the loop on this thread for the given real time.</summary>
        public void Run(TimeSpan duration)
        {
            Thread = Thread.CurrentThread;
            var end = clock.Elapsed + duration;
            while (clock.Elapsed < end)
            {
                if (RunOne() != null)
                    continue;
                lock (locker)
                {
                    if (queue.Count > 0)
                        continue;
                    var wait = end - clock.Elapsed;
                    var next = NextTimer();
                    if (next != null && next.Due - Now < wait)
                        wait = next.Due - Now;
                    if (wait > TimeSpan.Zero)
                        Monitor.Wait(locker, wait);
                }
            }
        }

        /// <summary>
        /// Runs the loop on this thread until it has nothing more to do: posted actions run, work that other threads
        /// hand back is waited for (a quiet moment of real time), and timers due within the horizon are brought
        /// forward rather than waited for. Timers due later stay for a later call.
        /// </summary>
        public void RunUntilIdle(TimeSpan horizon)
        {
            Thread = Thread.CurrentThread;
            var limit = Now + horizon;
            var quiet = TimeSpan.FromMilliseconds(15);
            var settled = false;
            while (true)
            {
                var ran = RunOne();
                if (ran != null)
                {
                    if (ran == true)
                        settled = false;
                    continue;
                }
                lock (locker)
                {
                    if (!settled)
                    {
                        Monitor.Wait(locker, quiet);
                        settled = queue.Count == 0;
                        continue;
                    }
                    var next = NextTimer();
                    if (next == null || next.Due > limit)
                        return;
                    if (next.Due > Now)
                        skipped += next.Due - Now;
                }
            }
        }
    }
}
