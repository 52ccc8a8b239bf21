/*
 * Holds the state of one picker wheel: the list of choices, the selected index, the scroll and
 * fling limits, cached item views and the X position where item text is drawn. Assigning
 * ItemsSource resets the selection to -1, cancels the scroll-check token and moves the
 * collection-change subscription to the new list. Later changes to that list clamp the selection
 * to the new count and then invoke DataSourceChanged. SetDisplayRect supplies the bounds that
 * ComputeX uses, and Dispose cancels the token and unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Java.Lang;
using NorvoNia.WheelsCore;

namespace NorvoNia
{

    public class Wheel : IDisposable
    {
        public int WheelIndex;

        /// <summary>
        /// Cancelled whenever the list is replaced and again on Dispose.
        /// </summary>
        public CancellationTokenSource CancelCheckScrollSource = new CancellationTokenSource();

        public Dictionary<int, View> CachedViews { get; } = new System.Collections.Generic.Dictionary<int, View>();
        public readonly OverScroller Scroller;
        public readonly VelocityTracker VelocityTracker;

        public Rect DisplayRect { get; } = new Rect();
        public Stack<View> FreeCachedViews { get; } = new System.Collections.Generic.Stack<View>();
        /// <summary>
        /// Invoked with no null check after every change to the current list, so it must be
        /// assigned before that list raises events.
        /// </summary>
        public Action DataSourceChanged;

        public Rect InteractionRect { get; } = new Rect();


        /// <summary>
        /// The constructor fills VisibleItems with one ItemPosition slot per visible row.
        /// </summary>
        public Wheel(Context context, int visibleItemCount)
        {
            Scroller = new OverScroller(context);
            VelocityTracker = VelocityTracker.Obtain();
            SetVisibleItemCount(visibleItemCount);
        }


        public int MinFlingY { get; set; }

        public int MaxFlingY { get; set; }

        private float _wheelY;

        public float WheelY {
            get => _wheelY;
            set {
                _wheelY = value;
            }
        }

        public float ItemHeight { get; set; }

        public bool HasCustomItemHeight { get; set; }

        /// <summary>
        /// Kept apart from ItemAlign. Only ItemAlign recomputes WheelTextX.
        /// </summary>
        public WheelItemAlign Alignment { get; set; }//item对齐方式

        public float DisplayCenterX { get; private set; }

        public bool IsCircular { get; set; }

        private WheelItemAlign itemAlign;

        public WheelItemAlign ItemAlign {
            get => itemAlign;
            set {
                itemAlign = value;
                ComputeX();
            }
        }

        private bool _InputTransparent;
        public bool InputTransparent {
            get => _InputTransparent;
            set {
                if (_InputTransparent != value) {
                    _InputTransparent = value;

                }
            }
        }

        /// <summary>
        /// Picks the text anchor from the display bounds. For a rect spanning 100 to 300, left
        /// gives 100, right gives 300 and any other value gives the center, 200.
        /// </summary>
        private void ComputeX()
        {
            switch (itemAlign) {
                case WheelItemAlign.left:
                    WheelTextX = DisplayRect.Left;
                    break;
                case WheelItemAlign.right:
                    WheelTextX = DisplayRect.Right;
                    break;
                default:
                    WheelTextX = DisplayCenterX;
                    break;
            }
        }
        private IList<object> itemsSource;

        public IList<object> ItemsSource {
            get => itemsSource;
            set {

                SetItemsSource(value);
            }
        }

        private void DataSourceOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Ignores events from a list that has since been replaced.
            if (sender != itemsSource) return;
            int count = itemsSource?.Count() ?? 0;
            // If the list shrank below the remembered index, the last item is chosen. With an
            // original index of 7 and 5 items, both indexes become 4. On an empty list, the setter
            // turns -1 into 0.
            if (SelectedItemIndexOriginal < count) {
                SelectedItemIndex = SelectedItemIndexOriginal;
            } else {
                int index = count - 1;
                SelectedItemIndexOriginal = index;
                SelectedItemIndex = index;
            }

            DataSourceChanged();
        }

        public void Dispose()
        {
            CancelCheckScrollSource.Cancel();
            VelocityTracker.Recycle();
            if (itemsSource is INotifyCollectionChanged itemsSource_CollectionChanged) {
                itemsSource_CollectionChanged.CollectionChanged -= DataSourceOnCollectionChanged;
            }
        }

        public int LogicalRows {
            get {
                var source = ItemsSource;
                return source?.Count() ?? 0;
            }
        }
        /// <summary>
        /// Returns true only when the list is set and 0 &lt;= position &lt; count.
        /// </summary>
        public bool IsPosInRang(int position)
        {
            if (itemsSource == null || position < 0) return false;
            return position < itemsSource.Count();
        }

        public void SetDisplayRect(Rect wheelRect, Rect interactionRect)
        {
            // The values are copied into the wheel's own rects, so the caller may reuse its Rect
            // objects. DisplayCenterX is set before ComputeX runs because ComputeX reads it.
            DisplayRect.Set(wheelRect);
            DisplayCenterX = DisplayRect.CenterX();
            InteractionRect.Set(interactionRect);
            ComputeX();
        }

        private int selectedItemIndex;
        public int SelectedItemIndex {
            get => selectedItemIndex;
            set {
                // Clamps to the range 0 to count-1 and needs ItemsSource to be set. With 5 items,
                // 10 becomes 4 and -3 becomes 0.
                var min = Java.Lang.Math.Min(value, itemsSource.Count() - 1);
                var pos = Java.Lang.Math.Max(min, 0);

                SelectedItemIndexOriginal = pos;
                selectedItemIndex = pos;
            }
        }
        public int SelectedItemIndexOriginal { get; private set; }


        private void SetItemsSource(IList<object> value)
        {
            // Assigning the same list again changes nothing and keeps the current selection.
            if (itemsSource == value) return;

            // Sets -1 directly, skipping the setter's clamp, so no item is selected until an index
            // is set.
            CancelCheckScrollSource.Cancel(); SelectedItemIndexOriginal = selectedItemIndex = -1;
            // Unsubscribes from the old list before subscribing to the new one, so events arrive
            // only from the current list.
            if (itemsSource is INotifyCollectionChanged itemsSource_CollectionChanged) {
                itemsSource_CollectionChanged.CollectionChanged -= DataSourceOnCollectionChanged;
            }

            itemsSource = value;

            if (itemsSource is INotifyCollectionChanged itemsSourceCollectionChanged) {
                itemsSourceCollectionChanged.CollectionChanged += DataSourceOnCollectionChanged;
            }
        }

        public Wheels.ItemPosition[] VisibleItems { get; private set; }
        public float WheelTextX { get; private set; }

        /// <summary>
        /// Replaces the whole array, so earlier ItemPosition objects are no longer used by this
        /// wheel.
        /// </summary>
        public void SetVisibleItemCount(int visibleItemCount)
        {
            VisibleItems = new Wheels.ItemPosition[visibleItemCount];
            for (int i = 0; i < visibleItemCount; i++) {
                VisibleItems[i] = new Wheels.ItemPosition();
            }
        }
    }
}
