/*
 * Carries gesture data for touch handlers: a base type holds touch points, their lazily computed
 * center, view position, sender and flags, and subclasses add tap, long press, down/up, pan, swipe
 * and rotate details. Pan and rotate arguments are built incrementally, each computing its delta
 * and running total from the previous event of the gesture. The delta resets whenever the finger
 * count changes, and Diff re-bases the delta against an earlier event, so a consumer that samples
 * less often still sees the whole change. Swipe arguments are copied from a pan plus a direction.
 */
using System;

using Xamarin.Forms;
using System.Collections.Concurrent;
using Math = System.Math;

namespace NorvoNia.Touch
{
    public class DownUpEventArgs : BaseGestureEventArgs
    {
        public virtual int[] TriggeringTouches { get; protected set; }

        public DownUpEventArgs(){}
    }

    public class TapEventArgs : BaseGestureEventArgs
    {
        public virtual int NumberOfTaps { get; protected set; }

        public TapEventArgs(){}
    }

    public class RotateEventArgs : BaseGestureEventArgs
    {
        public virtual double Angle { get; protected set; }
        public virtual double DeltaAngle { get; protected set; }
        public virtual double TotalAngle { get; protected set; }

        public RotateEventArgs(){}


        /// <summary>
        /// Angle comes from the first two touches. With a single touch the previous angle is kept,
        /// or 0 when there is no previous event, so lifting a finger does not reset the reading.
        /// </summary>
        protected void CalculateAngles(RotateEventArgs previous)
        {
            if (Touches.Length > 1)
                Angle = GetAngle();
            else if(previous == null)
                Angle = 0;
            else
                Angle = previous.Angle;

            // A changed touch count zeroes the delta but carries the total forward, so adding or
            // removing a finger does not register as a rotation jump.
            if (previous == null)
            {
                DeltaAngle = 0;
                TotalAngle = 0;
            }
            else if (Touches.Length!=previous.Touches.Length)
            {
                DeltaAngle = 0;
                TotalAngle = previous.TotalAngle;
            }
            else
            {
                // Example: previous Angle 30 and TotalAngle 40, now Angle 45, giving DeltaAngle 15
                // and TotalAngle 55.
                DeltaAngle = Angle - previous.Angle;
                if (DeltaAngle > 180) DeltaAngle -= 360;
                else if (DeltaAngle < -180) DeltaAngle += 360;
                TotalAngle =  previous.TotalAngle + DeltaAngle;
            }
        }

        /// <summary>
        /// Copies this event but measures DeltaAngle against lastArgs' total instead of the
        /// immediately preceding event. For example, totals of 30 then 50 give a delta of 20 even
        /// if several events came between them. lastArgs must not be null.
        /// </summary>
        internal RotateEventArgs Diff(RotateEventArgs lastArgs)
        {
            return new RotateEventArgs{
                Cancelled = Cancelled,
                Handled = Handled,
                ViewPosition = ViewPosition,
                Touches = Touches,
                Sender = Sender,
                Angle = Angle,
                TotalAngle = TotalAngle,
                DeltaAngle = TotalAngle - lastArgs.TotalAngle
            };
        }

        /// <summary>
        /// Angle in degrees of the line from touch 0 to touch 1, from Atan2. For example, (0,0) to
        /// (10,10) gives 45, and the result lies between -180 and 180.
        /// </summary>
        double GetAngle()
        {
            double deltaX = Touches[1].X - Touches[0].X;
            double deltaY = Touches[1].Y - Touches[0].Y;
            double radians = Math.Atan2(deltaY, deltaX);
            return radians * 180 / Math.PI;
        }
    }

    public class PanEventArgs : BaseGestureEventArgs
    {
        public virtual Point DeltaDistance { get; protected set; }
        public virtual Point TotalDistance { get; protected set; }
        public virtual Point Velocity { get; protected set; }

        public PanEventArgs() { }

        /// <summary>
        /// previous is typed as the base class, so preArgs is null when it is not a pan. In that
        /// case the total restarts from this event's delta instead of accumulating.
        /// </summary>
        protected void CalculateDistances(BaseGestureEventArgs previous)
        {
            var preArgs = previous as PanEventArgs;
            if (previous == null) {
                DeltaDistance = Point.Zero;
                TotalDistance = Point.Zero;
            }
            else if (Touches.Length != previous.Touches.Length) {

                DeltaDistance = Point.Zero;
                TotalDistance = preArgs !=null ? preArgs.TotalDistance : Point.Zero;
            }
            else {
                // Example: previous center (10,10), current center (15,12), giving DeltaDistance
                // (5,2), which is added to the earlier TotalDistance.
                DeltaDistance = Center.Subtract (previous.Center);
                TotalDistance = preArgs!=null ? preArgs.TotalDistance.Add(DeltaDistance) : DeltaDistance;
            }
        }

        internal PanEventArgs Diff(PanEventArgs lastArgs)
        {
            return new PanEventArgs{
                Cancelled = Cancelled,
                Handled = Handled,
                ViewPosition = ViewPosition,
                Touches = Touches,
                Sender = Sender,
                Velocity = Velocity,
                TotalDistance = TotalDistance,
                DeltaDistance = TotalDistance.Subtract(lastArgs.TotalDistance),
            };
        }

        /// <summary>
        /// Two pans are equal only when delta, total, velocity and every touch point match in
        /// order. Center, Cancelled, Handled, Sender and ViewPosition are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var other = obj as PanEventArgs;
            if (other == null)
                return false;

            return Equals(other);
        }

        public bool Equals(PanEventArgs other)
        {
            if (other == null)
                return false;

            if (!DeltaDistance.Equals(other.DeltaDistance))
                return false;

            if (!TotalDistance.Equals(other.TotalDistance))
                return false;

            if (!Velocity.Equals(other.Velocity))
                return false;

            return base.Equals((BaseGestureEventArgs)other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^ DeltaDistance.GetHashCode() ^ TotalDistance.GetHashCode() ^ Velocity.GetHashCode();
        }
    }
    public class LongPressEventArgs : TapEventArgs
    {
        public virtual long Duration { get; protected set; }

        public LongPressEventArgs(){}
    }

    public class BaseGestureEventArgs : EventArgs
    {
        Point center;

        public virtual bool Cancelled { get; protected set; }
        /// <summary>
        /// The center is computed from Touches on the first read and then cached. A center of
        /// exactly (0,0) counts as empty, so it is recomputed on each read.
        /// </summary>
        public virtual Point Center
        {
            get
            {
                if (center.IsEmpty)
                {
                    center = Touches.Center();
                }
                
                return center;
            }
            protected set
            {
                center = value;
            }
        }
        /// <summary>
        /// Yields 0 when Touches is null instead of throwing.
        /// </summary>
        public virtual int NumberOfTouches { get { return Touches?.Length ?? 0; }}
        public virtual IWithTouch Sender { get; set; }
        public virtual Point[] Touches { get; protected set; }
        public virtual Rectangle ViewPosition { get; protected set; }

        /// <summary>
        /// Defaults to true, so an event counts as handled unless a handler sets false.
        /// </summary>
        public bool Handled { get; set; } = true;

        public BaseGestureEventArgs()
        {
            
        }

        public override bool Equals(object obj)
        {
            var item = obj as BaseGestureEventArgs;
            if (item == null)
                return false;
            return Equals(item);
        }

        public bool Equals(BaseGestureEventArgs other)
        {
            if (other == null)
                return false;
            if (Touches == null || other.Touches == null)
                return Touches == other.Touches;
            if (Touches.Length != other.Touches.Length)
                return false;
            for (int i = 0; i < Touches.Length; i++)
                if (!Touches[i].Equals(other.Touches[i]))
                    return false;
            return true;
        }

        public override int GetHashCode()
        {
            if (Touches == null)
                return 0;
            int hash = Touches.Length;
            foreach (var touch in Touches)
                hash = unchecked(hash * 31 + touch.GetHashCode());
            return hash;
        }
    }

    public class SwipeEventArgs : PanEventArgs
    {
        public Direction Direction { get; protected set; }

        public SwipeEventArgs(){}

        /// <summary>
        /// Copies the pan's state except Sender and Handled, so Sender stays unset and Handled
        /// keeps its default of true. Center is recomputed from the copied touches on first read.
        /// </summary>
        public SwipeEventArgs(PanEventArgs panArgs, Direction direction){
            Cancelled = panArgs.Cancelled;
            ViewPosition = panArgs.ViewPosition;
            Touches = panArgs.Touches;
            DeltaDistance = panArgs.DeltaDistance;
            TotalDistance = panArgs.TotalDistance;
            Velocity = panArgs.Velocity;
            Direction = direction;
        }
    }
}
