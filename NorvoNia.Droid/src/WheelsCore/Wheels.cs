/*
 * The Android wheel picker: one or more wheels side by side, each a Wheel (Wheel.cs) holding its
 * list, selection and scroll state. The view lays the wheels out by their width shares, draws the
 * rows around the centre line (curved and fading when asked), scrolls a wheel by drag and fling,
 * settles it on the nearest row and then raises ItemSelected with the wheel and its new index.
 * Its look comes from the Wheels attributes (NorvoNia.Resource.Styleable.Wheels, default style
 * WheelsStyle) or from the setters, which the Forms renderer uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace NorvoNia.WheelsCore
{
    /// <summary>
    /// Where a wheel draws its item texts; the values are those of the itemAlign attribute.
    /// </summary>
    public enum WheelItemAlign
    {
        center = 0,
        left = 1,
        right = 2
    }

    /// <summary>
    /// Per-wheel settings (widths, alignments, row heights) live in arrays indexed by wheel
    /// position, apart from the Wheel objects. They survive a new ItemsSourceMulti and may be set
    /// before any wheel exists.
    /// </summary>
    public class Wheels : View
    {
        /// <summary>
        /// One drawn row of a wheel: the item index, its baseline and its distance from the centre
        /// row in rows.
        /// </summary>
        public class ItemPosition
        {
            public int Index { get; set; } = -1;

            public float Y { get; set; }

            /// <summary>
            /// Set by OnDraw: 0 is the centre row, 1 is one row below it, negative values are
            /// above, and fractions appear while the wheel is between rows.
            /// </summary>
            public float Offset { get; set; }
        }

        readonly List<Wheel> wheels = new List<Wheel>();
        readonly Paint textPaint = new Paint(PaintFlags.AntiAlias);
        readonly Paint linesPaint = new Paint(PaintFlags.AntiAlias);
        /// <summary>
        /// These two rects are scratch values, filled anew for each wheel in UpdateRects before
        /// being handed to SetDisplayRect.
        /// </summary>
        readonly Rect wheelRect = new Rect();
        readonly Rect interactionRect = new Rect();
        readonly int touchSlop;
        readonly int minFlingVelocity;
        readonly int maxFlingVelocity;

        /// <summary>
        /// The wheel under the current gesture, or null when there is none. ComputeScroll does not
        /// settle this wheel while the finger is on it.
        /// </summary>
        Wheel touchedWheel;
        /// <summary>
        /// lastTouchY gives the step of each move, downTouchY gives the distance for the slop
        /// check, and dragging turns on once that distance passes the slop.
        /// </summary>
        float lastTouchY;
        float downTouchY;
        bool dragging;

        /// <summary>
        /// The per-wheel arrays can be shorter or longer than the wheel list. Missing entries fall
        /// back to a share of 1, to ItemAlign, and to the text height.
        /// </summary>
        float[] widths = new float[0];
        bool[] widthsAbsolute = new bool[0];
        WheelItemAlign[] aligns = new WheelItemAlign[0];
        float[] heights = new float[0];
        IList<IList<object>> itemsSourceMulti;

        /// <summary>
        /// Raised on the UI thread with the wheel and its index once a wheel the user turned has
        /// settled on a new row.
        /// </summary>
        public event Action<int, int> ItemSelected;

        public Wheels(Context context) : this(context, null)
        {
        }

        public Wheels(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var configuration = ViewConfiguration.Get(context);
            touchSlop = configuration.ScaledTouchSlop;
            minFlingVelocity = configuration.ScaledMinimumFlingVelocity;
            maxFlingVelocity = configuration.ScaledMaximumFlingVelocity;

            // Pixel defaults are given in density-independent units, so the 8-unit wheel spacing
            // becomes 16 pixels at density 2.
            var density = context.Resources.DisplayMetrics.Density;
            var a = context.ObtainStyledAttributes(attrs, global::NorvoNia.Resource.Styleable.Wheels, 0, global::NorvoNia.Resource.Style.WheelsStyle);
            try
            {
                Gravity = (GravityFlags)a.GetInt(global::NorvoNia.Resource.Styleable.Wheels_android_gravity, (int)GravityFlags.Center);
                EnableTrace = a.GetBoolean(global::NorvoNia.Resource.Styleable.Wheels_enableTrace, false);
                // At least one visible row, so the measured height is never made from zero rows.
                visibleItemCount = Math.Max(1, a.GetInt(global::NorvoNia.Resource.Styleable.Wheels_visibleItemCount, 5));
                HorizontalSpaceBetweenWheels = a.GetDimension(global::NorvoNia.Resource.Styleable.Wheels_horizontalSpaceBetweenWheels, 8 * density);
                verticalSpaceBetweenItems = a.GetDimension(global::NorvoNia.Resource.Styleable.Wheels_verticalSpaceBetweenItems, 12 * density);
                IsCurved = a.GetBoolean(global::NorvoNia.Resource.Styleable.Wheels_isCurved, true);
                ItemTextColor = a.GetColor(global::NorvoNia.Resource.Styleable.Wheels_wp_itemTextColor, Color.Gray.ToArgb());
                SelectedItemTextColor = a.GetColor(global::NorvoNia.Resource.Styleable.Wheels_selectedItemTextColor, Color.Black.ToArgb());
                // The default text size is 18 scaled units, so it follows the user's font scale.
                textPaint.TextSize = a.GetDimension(global::NorvoNia.Resource.Styleable.Wheels_itemTextSize, 18 * context.Resources.DisplayMetrics.ScaledDensity);
                ItemAlign = (WheelItemAlign)a.GetInt(global::NorvoNia.Resource.Styleable.Wheels_itemAlign, (int)WheelItemAlign.center);
                FadingItems = a.GetBoolean(global::NorvoNia.Resource.Styleable.Wheels_fadingItems, true);
                ShowSelectionLines = a.GetBoolean(global::NorvoNia.Resource.Styleable.Wheels_showSelectionLines, true);
                SelectionLinesColor = a.GetColor(global::NorvoNia.Resource.Styleable.Wheels_selectionLinesColor, Color.Gray.ToArgb());
                linesPaint.StrokeWidth = a.GetDimension(global::NorvoNia.Resource.Styleable.Wheels_selectionLinesThickness, density);
                // Widths from the attribute are all shares, since widthsAbsolute starts all false;
                // only SetWheelWidth can mark a width absolute.
                widths = ParseFloats(a.GetString(global::NorvoNia.Resource.Styleable.Wheels_itemWidths));
                widthsAbsolute = new bool[widths.Length];
                // Each number is cast to the enum, so 0, 1 and 2 give center, left and right.
                aligns = ParseFloats(a.GetString(global::NorvoNia.Resource.Styleable.Wheels_itemAligns)).Select(x => (WheelItemAlign)(int)x).ToArray();
                // Row heights in the attribute are in density-independent units. For example,
                // "40,0" at density 3 gives [120, 0], where 0 means the text height.
                heights = ParseFloats(a.GetString(global::NorvoNia.Resource.Styleable.Wheels_itemHeights)).Select(x => x * density).ToArray();
            }
            finally
            {
                // The typed array is recycled even if reading an attribute throws.
                a.Recycle();
            }
        }

        /// <summary>
        /// Used when the runtime wraps an existing Java object; no attributes are read here.
        /// </summary>
        protected Wheels(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Numbers may be separated by commas, spaces or semicolons, and are read with the
        /// invariant culture, so "1, 2;1.5" gives [1, 2, 1.5] in any locale. An entry that is not a
        /// number makes float.Parse throw.
        /// </summary>
        static float[] ParseFloats(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return new float[0];
            return value.Split(new[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => float.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }

        #region Look

        /// <summary>
        /// UpdateRects uses only the vertical part of the gravity.
        /// </summary>
        public GravityFlags Gravity { get; set; }

        /// <summary>
        /// When set, each selection made by settling a wheel is written to the debug log.
        /// </summary>
        public bool EnableTrace { get; set; }

        public bool IsCurved { get; set; }

        public bool FadingItems { get; set; }

        public bool ShowSelectionLines { get; set; }

        public Color ItemTextColor { get; set; }

        public Color SelectedItemTextColor { get; set; }

        public Color SelectionLinesColor { get; set; }

        public float HorizontalSpaceBetweenWheels { get; set; }

        /// <summary>
        /// The alignment used for wheels with no entry of their own, read when wheels are created
        /// and when the alignment array grows.
        /// </summary>
        public WheelItemAlign ItemAlign { get; set; }

        /// <summary>
        /// The number of rows the view's height is sized for; OnDraw uses half of it for the curve
        /// and the fading.
        /// </summary>
        readonly int visibleItemCount;

        readonly float verticalSpaceBetweenItems;

        public Typeface Typeface
        {
            get => textPaint.Typeface;
            set
            {
                textPaint.SetTypeface(value);
                // Default row heights come from the font metrics, so a new font recomputes the
                // heights and the scroll positions.
                UpdateItemHeights();
            }
        }

        /// <summary>
        /// The width of a wheel: a share of the width left after the absolute ones, or pixels.
        /// </summary>
        public void SetWheelWidth(int wheel, float value, bool absolute)
        {
            // Both width arrays grow together to keep the same length. New entries are 0 and not
            // absolute, which UpdateRects treats as a share of 1.
            if (wheel >= widths.Length)
            {
                Array.Resize(ref widths, wheel + 1);
                Array.Resize(ref widthsAbsolute, wheel + 1);
            }
            widths[wheel] = value;
            widthsAbsolute[wheel] = absolute;
            UpdateRects();
            Invalidate();
        }

        public void SetWheelAlign(int wheel, WheelItemAlign align)
        {
            if (wheel >= aligns.Length)
            {
                // New slots take the current ItemAlign rather than the enum's first value.
                var old = aligns.Length;
                Array.Resize(ref aligns, wheel + 1);
                for (var i = old; i < aligns.Length; i++)
                    aligns[i] = ItemAlign;
            }
            aligns[wheel] = align;
            // An existing wheel changes at once; otherwise the value is used when the wheel is
            // created.
            if (wheel < wheels.Count)
                wheels[wheel].ItemAlign = align;
            Invalidate();
        }

        /// <summary>
        /// The row height of a wheel in pixels; 0 or less gives the height of the text.
        /// </summary>
        public void SetWheelItemHeight(int wheel, float pixels)
        {
            // New slots hold 0, which means the text height.
            if (wheel >= heights.Length)
                Array.Resize(ref heights, wheel + 1);
            heights[wheel] = pixels;
            UpdateItemHeights();
        }

        #endregion

        #region Items and selection

        /// <summary>
        /// The items of each wheel; a new value makes new wheels, each with its first row selected.
        /// </summary>
        public IList<IList<object>> ItemsSourceMulti
        {
            get => itemsSourceMulti;
            set
            {
                itemsSourceMulti = value;
                // Old wheels are disposed and touchedWheel is cleared, so a gesture under way
                // cannot reach a disposed wheel.
                foreach (var old in wheels)
                    old.Dispose();
                wheels.Clear();
                touchedWheel = null;

                if (value != null)
                {
                    for (var i = 0; i < value.Count; i++)
                    {
                        // Two rows more than are fully seen: the half rows at the top and bottom edges.
                        var wheel = new Wheel(Context, visibleItemCount + 2) { WheelIndex = i };
                        wheel.ItemAlign = i < aligns.Length ? aligns[i] : ItemAlign;
                        wheel.Alignment = wheel.ItemAlign;
                        // Each callback captures its own wheel, so a change in one wheel's items
                        // resets only that wheel's limits and position.
                        wheel.DataSourceChanged = () => OnDataSourceChanged(wheel);
                        wheel.ItemsSource = value[i] ?? new List<object>();
                        // Only a wheel with rows starts on row 0; an empty wheel keeps its initial
                        // selection.
                        if (wheel.LogicalRows > 0)
                            wheel.SelectedItemIndex = 0;
                        wheels.Add(wheel);
                    }
                }
                // Heights are set before rects, because UpdateRects sizes every wheel from
                // MaxItemHeight.
                UpdateItemHeights();
                UpdateRects();
                RequestLayout();
                Invalidate();
            }
        }

        /// <summary>
        /// The selected index of each wheel, -1 for an empty one.
        /// </summary>
        public IList<int> SelectedIndexes => wheels.Select(x => x.SelectedItemIndex).ToList();

        /// <summary>
        /// Moves a wheel to the row at once, without raising ItemSelected.
        /// </summary>
        public void SetSelectedIndex(int wheelIndex, int index)
        {
            if (wheelIndex < 0 || wheelIndex >= wheels.Count)
                return;
            var wheel = wheels[wheelIndex];
            if (wheel.LogicalRows == 0)
                return;
            // A fling or glide is stopped first; otherwise ComputeScroll would overwrite the new
            // position with the scroller's one.
            wheel.Scroller.ForceFinished(true);
            wheel.SelectedItemIndex = index;
            // The scroll position lines up exactly with the row, for example index 3 with 40-pixel
            // rows gives 120. ComputeScroll then finds the row already selected and raises
            // nothing.
            wheel.WheelY = wheel.SelectedItemIndex * wheel.ItemHeight;
            Invalidate();
        }

        void OnDataSourceChanged(Wheel wheel)
        {
            UpdateFlingLimits(wheel);
            if (wheel.SelectedItemIndex >= 0)
                wheel.WheelY = wheel.SelectedItemIndex * wheel.ItemHeight;
            PostInvalidate();
        }

        void UpdateFlingLimits(Wheel wheel)
        {
            wheel.MinFlingY = 0;
            // The last row's position is the largest scroll: 10 rows of 40 pixels give 360, and an
            // empty wheel gives 0.
            wheel.MaxFlingY = (int)(Math.Max(0, wheel.LogicalRows - 1) * wheel.ItemHeight);
        }

        void UpdateItemHeights()
        {
            var metrics = textPaint.GetFontMetrics();
            // Ascent is negative, so ascent -17 and descent 4 give a text height of 21, before the
            // item spacing is added.
            var textHeight = metrics.Descent - metrics.Ascent;
            for (var i = 0; i < wheels.Count; i++)
            {
                var wheel = wheels[i];
                wheel.HasCustomItemHeight = i < heights.Length && heights[i] > 0;
                wheel.ItemHeight = wheel.HasCustomItemHeight ? heights[i] : textHeight + verticalSpaceBetweenItems;
                UpdateFlingLimits(wheel);
                if (wheel.SelectedItemIndex >= 0)
                    wheel.WheelY = wheel.SelectedItemIndex * wheel.ItemHeight;
            }
            RequestLayout();
            Invalidate();
        }

        #endregion

        #region Layout

        float MaxItemHeight
        {
            get
            {
                // The tallest row of any wheel sets the height of every wheel's box, so all wheels
                // line up.
                if (wheels.Count > 0)
                    return wheels.Max(x => x.ItemHeight);
                var metrics = textPaint.GetFontMetrics();
                return metrics.Descent - metrics.Ascent + verticalSpaceBetweenItems;
            }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The height is the visible rows times the tallest row, plus padding: for example 5
            // rows of 48 pixels give 240.
            var desiredHeight = (int)Math.Ceiling(MaxItemHeight * visibleItemCount) + PaddingTop + PaddingBottom;
            var desiredWidth = PaddingLeft + PaddingRight;
            foreach (var wheel in wheels)
            {
                var longest = 0f;
                foreach (var item in wheel.ItemsSource ?? new List<object>())
                    longest = Math.Max(longest, textPaint.MeasureText(item?.ToString() ?? string.Empty));
                // Each wheel asks for its longest item text plus one spacing; ResolveSize then
                // lets the parent's limits win.
                desiredWidth += (int)Math.Ceiling(longest + HorizontalSpaceBetweenWheels);
            }
            SetMeasuredDimension(ResolveSize(desiredWidth, widthMeasureSpec), ResolveSize(desiredHeight, heightMeasureSpec));
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            UpdateRects();
        }

        void UpdateRects()
        {
            // Nothing is laid out before the view has a width or while it has no wheels.
            if (wheels.Count == 0 || Width == 0)
                return;

            var left = PaddingLeft;
            // The gaps sit only between wheels. For example, width 300 with no padding, 3 wheels
            // and 16-pixel gaps leaves 268.
            var available = Width - PaddingLeft - PaddingRight - HorizontalSpaceBetweenWheels * (wheels.Count - 1);
            var absolute = 0f;
            var shares = 0f;
            for (var i = 0; i < wheels.Count; i++)
            {
                if (i < widths.Length && widthsAbsolute[i])
                    absolute += widths[i];
                else
                    shares += i < widths.Length && widths[i] > 0 ? widths[i] : 1;
            }
            // Absolute widths are taken off first, and the rest is split by shares. For example,
            // 268 with wheel 0 absolute at 68 and shares 1 and 3 gives 200 / 4 = 50 per share, so
            // the other wheels get 50 and 150 pixels.
            var perShare = shares > 0 ? Math.Max(0, available - absolute) / shares : 0;

            // Rows are centred vertically: the whole of the wheels with gravity top or bottom keeps
            // the centre row at the middle of the visible rows.
            var wheelsHeight = MaxItemHeight * visibleItemCount;
            var vertical = Gravity & GravityFlags.VerticalGravityMask;
            float top = PaddingTop;
            // When the rows are taller than the room inside the padding, free is negative and the
            // top stays at the padding.
            var free = Height - PaddingTop - PaddingBottom - wheelsHeight;
            if (vertical == GravityFlags.Bottom)
                top += Math.Max(0, free);
            else if (vertical != GravityFlags.Top)
                top += Math.Max(0, free / 2);

            float x = left;
            for (var i = 0; i < wheels.Count; i++)
            {
                var width = i < widths.Length && widthsAbsolute[i]
                    ? widths[i]
                    : perShare * (i < widths.Length && widths[i] > 0 ? widths[i] : 1);
                wheelRect.Set((int)x, (int)top, (int)(x + width), (int)(top + wheelsHeight));
                // The touch area reaches half a gap to each side and spans the whole view height,
                // so touches in the gaps or above and below the rows still find a wheel.
                interactionRect.Set((int)(x - HorizontalSpaceBetweenWheels / 2), 0, (int)(x + width + HorizontalSpaceBetweenWheels / 2), Height);
                wheels[i].SetDisplayRect(wheelRect, interactionRect);
                x += width + HorizontalSpaceBetweenWheels;
            }
        }

        #endregion

        #region Drawing

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            var metrics = textPaint.GetFontMetrics();
            // From a row's middle to the baseline of its text.
            var baseline = -(metrics.Ascent + metrics.Descent) / 2;

            foreach (var wheel in wheels)
            {
                var rect = wheel.DisplayRect;
                var h = wheel.ItemHeight;
                if (h <= 0 || rect.Width() <= 0)
                    continue;

                var centerY = rect.ExactCenterY();
                var half = visibleItemCount / 2;
                // For example, a scroll of 130 with 40-pixel rows gives first row 3 and fraction
                // 10. The slot with k = 0 then shows item 3 at offset -0.25, 10 pixels above the
                // centre.
                var first = (int)Math.Floor(wheel.WheelY / h);
                var fraction = wheel.WheelY - first * h;
                // The curve maps the visible half of the wheel onto a quarter turn.
                var radius = h * (half + 1) * 2 / (float)Math.PI;

                switch (wheel.ItemAlign)
                {
                    case WheelItemAlign.left:
                        textPaint.TextAlign = Paint.Align.Left;
                        break;
                    case WheelItemAlign.right:
                        textPaint.TextAlign = Paint.Align.Right;
                        break;
                    default:
                        textPaint.TextAlign = Paint.Align.Center;
                        break;
                }

                canvas.Save();
                // Clipping keeps rows, and text wider than the wheel, inside the wheel's own box.
                canvas.ClipRect(rect);

                var slots = wheel.VisibleItems;
                // The slots are spread evenly around the centre row: 7 slots give k from -3 to 3.
                var firstSlot = -(slots.Length / 2);
                for (var s = 0; s < slots.Length; s++)
                {
                    var k = firstSlot + s;
                    var position = slots[s];
                    position.Index = first + k;
                    position.Offset = (k * h - fraction) / h;
                    position.Y = centerY + position.Offset * h;

                    // Rows for which the wheel's IsPosInRang check fails, such as those before the
                    // first item, are not drawn.
                    if (!wheel.IsPosInRang(position.Index))
                        continue;

                    var scaleY = 1f;
                    var y = position.Y;
                    if (IsCurved)
                    {
                        // The angle is the arc length over the radius. Rows at or past a quarter
                        // turn are skipped, and the others are moved along the sine and squashed
                        // by the cosine, so rows near the edges look turned away.
                        var angle = position.Offset * h / radius;
                        if (Math.Abs(angle) >= Math.PI / 2)
                            continue;
                        y = centerY + radius * (float)Math.Sin(angle);
                        scaleY = (float)Math.Cos(angle);
                    }

                    // A row uses the selected colour while it is within half a row of the centre.
                    var color = Math.Abs(position.Offset) < 0.5f ? SelectedItemTextColor : ItemTextColor;
                    int alpha = color.A;
                    if (FadingItems)
                        alpha = (int)(alpha * Math.Max(0, 1 - Math.Abs(position.Offset) / (half + 1)));
                    textPaint.Color = new Color(color.R, color.G, color.B, (byte)alpha);

                    var text = wheel.ItemsSource[position.Index]?.ToString() ?? string.Empty;
                    canvas.Save();
                    // Scaling around the text's anchor and the row's middle keeps the squashed
                    // text centred on its row.
                    canvas.Scale(1, scaleY, wheel.WheelTextX, y);
                    canvas.DrawText(text, wheel.WheelTextX, y + baseline, textPaint);
                    canvas.Restore();
                }

                canvas.Restore();

                if (ShowSelectionLines)
                {
                    linesPaint.Color = SelectionLinesColor;
                    // The two lines sit half a row above and below the centre and frame the
                    // selected row.
                    canvas.DrawLine(rect.Left, centerY - h / 2, rect.Right, centerY - h / 2, linesPaint);
                    canvas.DrawLine(rect.Left, centerY + h / 2, rect.Right, centerY + h / 2, linesPaint);
                }
            }
        }

        #endregion

        #region Scrolling

        public override bool OnTouchEvent(MotionEvent e)
        {
            // A disabled view does not consume touches, so they go to its parent.
            if (!Enabled)
                return false;

            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                    // The first wheel whose touch area holds the point and which is not
                    // InputTransparent takes the gesture. Returning false when there is none means
                    // the view gets no more events for this gesture.
                    touchedWheel = wheels.FirstOrDefault(x => !x.InputTransparent && x.InteractionRect.Contains((int)e.GetX(), (int)e.GetY()));
                    if (touchedWheel == null)
                        return false;
                    // A finger on a moving wheel stops it where it is.
                    touchedWheel.Scroller.ForceFinished(true);
                    touchedWheel.VelocityTracker.Clear();
                    touchedWheel.VelocityTracker.AddMovement(e);
                    lastTouchY = downTouchY = e.GetY();
                    dragging = false;
                    // Keeps a scrolling parent from taking over the vertical drag.
                    Parent?.RequestDisallowInterceptTouchEvent(true);
                    return true;

                case MotionEventActions.Move:
                    if (touchedWheel == null)
                        return false;
                    touchedWheel.VelocityTracker.AddMovement(e);
                    if (!dragging && Math.Abs(e.GetY() - downTouchY) > touchSlop)
                        dragging = true;
                    if (dragging)
                    {
                        // Dragging down shows earlier items; a little overscroll past the ends is
                        // allowed and springs back when the finger lifts.
                        var overscroll = touchedWheel.ItemHeight;
                        // The finger moving down lowers WheelY. The value is clamped to one row
                        // past each end, so with MaxFlingY 360 and 40-pixel rows it stays between
                        // -40 and 400.
                        touchedWheel.WheelY = Math.Max(touchedWheel.MinFlingY - overscroll,
                            Math.Min(touchedWheel.MaxFlingY + overscroll, touchedWheel.WheelY - (e.GetY() - lastTouchY)));
                        Invalidate();
                    }
                    lastTouchY = e.GetY();
                    return true;

                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    if (touchedWheel == null)
                        return false;
                    var wheel = touchedWheel;
                    touchedWheel = null;
                    wheel.VelocityTracker.AddMovement(e);
                    // Only an Up without a drag is a tap; a Cancel without a drag goes on to the
                    // velocity check below.
                    if (!dragging && e.ActionMasked == MotionEventActions.Up)
                    {
                        // A tap on a row above or below the centre turns the wheel to it.
                        var rows = (int)Math.Round((e.GetY() - wheel.DisplayRect.ExactCenterY()) / wheel.ItemHeight);
                        SettleTo(wheel, wheel.SelectedItemIndex + rows);
                        return true;
                    }
                    // Velocity is in pixels per second, capped at the system's maximum fling
                    // speed.
                    wheel.VelocityTracker.ComputeCurrentVelocity(1000, maxFlingVelocity);
                    var velocity = wheel.VelocityTracker.YVelocity;
                    if (Math.Abs(velocity) > minFlingVelocity)
                    {
                        // The velocity is negated because a finger moving up has negative Y
                        // velocity and must raise WheelY. The fling is bounded by the wheel's
                        // first and last rows.
                        wheel.Scroller.Fling(0, (int)wheel.WheelY, 0, (int)-velocity, 0, 0, wheel.MinFlingY, wheel.MaxFlingY);
                        PostInvalidateOnAnimation();
                    }
                    else
                    {
                        // A slow release glides to the nearest row, which also brings back an
                        // overscroll.
                        SettleTo(wheel, (int)Math.Round(wheel.WheelY / wheel.ItemHeight));
                    }
                    return true;
            }
            return base.OnTouchEvent(e);
        }

        /// <summary>
        /// Glides the wheel onto the row (clamped to its items); ComputeScroll finishes the move.
        /// </summary>
        void SettleTo(Wheel wheel, int index)
        {
            if (wheel.LogicalRows == 0 || wheel.ItemHeight <= 0)
                return;
            // The index is clamped to the items, so a tap past either end settles on the first or
            // last row.
            index = Math.Max(0, Math.Min(wheel.LogicalRows - 1, index));
            var target = index * wheel.ItemHeight;
            var start = (int)Math.Round(wheel.WheelY);
            // The glide runs in whole pixels over 250 ms; ComputeScroll moves the wheel on each
            // frame.
            wheel.Scroller.StartScroll(0, start, 0, (int)Math.Round(target) - start, 250);
            PostInvalidateOnAnimation();
        }

        public override void ComputeScroll()
        {
            base.ComputeScroll();
            var running = false;
            // A copy is iterated because an ItemSelected handler raised in this loop may change
            // the wheel list.
            foreach (var wheel in wheels.ToList())
            {
                if (wheel.Scroller.ComputeScrollOffset())
                {
                    wheel.WheelY = wheel.Scroller.CurrY;
                    running = true;
                    continue;
                }
                // A wheel still held by the finger is not snapped to a row.
                if (wheel == touchedWheel || wheel.LogicalRows == 0 || wheel.ItemHeight <= 0)
                    continue;

                // A fling or glide ended: between rows it glides on to the nearest, on a row that
                // row becomes the selection.
                var index = Math.Max(0, Math.Min(wheel.LogicalRows - 1, (int)Math.Round(wheel.WheelY / wheel.ItemHeight)));
                // Positions within half a pixel of a row count as on it, which absorbs the
                // rounding of the scroller's integer positions.
                if (Math.Abs(wheel.WheelY - index * wheel.ItemHeight) > 0.5f)
                {
                    SettleTo(wheel, index);
                    running = true;
                    continue;
                }
                // Snaps exactly onto the row, so the next frame does not start another glide.
                wheel.WheelY = index * wheel.ItemHeight;
                // ItemSelected is raised only when the row differs from the selection, so
                // programmatic moves through SetSelectedIndex stay silent.
                if (index != wheel.SelectedItemIndex)
                {
                    wheel.SelectedItemIndex = index;
                    if (EnableTrace)
                        Log.Debug("Wheels", $"wheel {wheel.WheelIndex} selected {index}");
                    ItemSelected?.Invoke(wheel.WheelIndex, index);
                    running = true;
                }
            }
            // New frames are requested only while some wheel is still moving or has just changed,
            // so the loop stops once every wheel is at rest.
            if (running)
                PostInvalidateOnAnimation();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The view disposes the wheels it created in the ItemsSourceMulti setter.
                foreach (var wheel in wheels)
                    wheel.Dispose();
                wheels.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
