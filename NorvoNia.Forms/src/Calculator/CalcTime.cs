/*
 * Wraps a TimeSpan as a calculator value that can be built from hours, minutes and seconds, from
 * milliseconds, or from another span. All state lives in Span, and the component properties read
 * from it. The + and - operators return new instances and leave their operands unchanged.
 */
using System;

namespace NorvoNia.Calculator
{
    public class CalcTime
    {
        public CalcTime()
        {
            Reset();
        }

        public CalcTime(int hours, int minutes, int seconds)
        {
            Set(hours, minutes, seconds);
        }

        public CalcTime(double miliseconds)
        {
            Set(miliseconds);
        }

        public CalcTime(TimeSpan span)
        {
            Span = span;
        }

        public TimeSpan Span
        {
            get;
            set;
        }

        public void Set(int hours, int minutes, int seconds)
        {
            // Days is fixed at 0, but TimeSpan normalizes overflow. For example, Set(25, 90, 0)
            // gives 1 day 02:30:00.
            Span = new TimeSpan(0, hours, minutes, seconds);
        }

        public void Set(double miliseconds)
        {
            Span = TimeSpan.FromMilliseconds(miliseconds);
        }

        public void Reset()
        {
            Span = TimeSpan.Zero;
        }

        public int Hours
        {
            get
            {
                // Days are folded back into hours so totals above a day don't wrap. For 1 day
                // 02:30:00 this returns 2 + 24 = 26.
                return Span.Hours + Span.Days * 24;
            }
            set
            {

            }

        }

        public int Minutes
        {
            get
            {
                return Span.Minutes;
            }
            set
            {

            }
        }

        public int Seconds
        {
            get
            {
                return Span.Seconds;
            }
            set
            {

            }
        }


        public int Milliseconds
        {
            get
            {
                return Span.Milliseconds;
            }
            set
            {

            }
        }

        public double TotalMilliseconds
        {
            get
            {
                return Span.TotalMilliseconds;
            }
            set
            {

            }
        }

        public bool Positive
        {
            get
            {
                // A negative span has negative components. For example, -00:00:30 gives Seconds =
                // -30, so it reads as not positive.
                if (Hours < 0 || Minutes < 0 || Seconds < 0 || Milliseconds < 0)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Both operands must be non-null, because their Span is read directly.
        /// </summary>
        public static CalcTime operator +(CalcTime a, CalcTime b)
        {
            return new CalcTime(a.Span + b.Span);
        }

        public static CalcTime operator -(CalcTime a, CalcTime b)
        {
            return new CalcTime(a.Span - b.Span);
        }
    }
}
