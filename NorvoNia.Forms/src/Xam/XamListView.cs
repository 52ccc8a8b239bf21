/*
 * Extends ListView with optional client-side paging. ItemsSource is redeclared so that assigning a
 * collection keeps the full source in FullItemsSource. When PagingEnabled is set, only the first
 * PagingSize items are shown, spread across groups when grouping is on, through a PagedItemsSource
 * collection. The OnPropertyChanged override forwards the displayed collection to the base
 * ListView, and DetectLastItem records its last item. When that item appears, OnItemAppearing
 * raises EventShownBottom and calls LoadMore, which appends the next page and moves LastItem
 * forward; a CollectionChanged on the full source rebuilds paging from the first page. The class
 * also keeps a Cells list it can deduplicate by bound Id, resize or mark visible, and sends string
 * commands to its renderer through CommandToRenderer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using NorvoNia.Specials;
using NorvoNia.Specials.Extensions;
using FFImageLoading;
using FFImageLoading.Cache;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    /// <summary>
    /// A ListView with optional paging
    /// </summary>
    public class XamListView : ListView
    {
        /// <summary>
        /// Bindable column count, default 1.
        /// </summary>
        public readonly static BindableProperty ColumnsProperty =
            BindableProperty.Create(nameColumns,
                typeof(int), typeof(XamListView),
                (int) 1, BindingMode.OneWay);

        private const string nameColumns = "Columns";

        /// <summary>
        /// Raised by OnItemAppearing when the tracked LastItem comes into view, just before the
        /// next page is loaded.
        /// </summary>
        public event EventHandler EventShownBottom;
        /// <summary>
        /// Raised, queued on the main thread, by ScrollToTop(object, bool).
        /// </summary>
        public event EventHandler EventScrollToTop;

        /// <summary>
        /// Cells this list deduplicates, resizes and notifies of visibility; code here only reads
        /// and removes entries and never adds them.
        /// </summary>
        public List<XamCell> Cells = new List<XamCell>();
        public event EventHandler<XamScrollingEventArgs> Scrolling;
        public event EventHandler<XamScrollingEventArgs> Scrolled;
        /// <summary>
        /// Commands travel as the sender argument, a string such as "Dispose" or
        /// "EnablePauseImageLoadingOnScroll", with null event args.
        /// </summary>
        public event EventHandler CommandToRenderer;
        public event EventHandler CommandFromParent;
        /// <summary>
        /// Raised on the first item appearance after AnyCellShown was reset, so once per assigned
        /// source.
        /// </summary>
        public event EventHandler OnRendered;
        public double IgnoreScrollingAtSpeed = 20;

        public int Columns
        {
            get => (int) GetValue(ColumnsProperty);
            set => SetValue(ColumnsProperty, value);
        }

        /// <summary>
        /// Removes at most one other cell whose BindingContext exposes the same "Id" value as
        /// newCell. Cells without a context are skipped, and an empty Id on newCell ends the call.
        /// newCell itself is excluded by reference, so it is never removed.
        /// </summary>
        public void ProcessDuplicates(XamCell newCell)
        {
            if (newCell.BindingContext == null)
                return;

            var dups = new List<XamCell>();

            string val = null;
            string myvalue = ((object) newCell.BindingContext).GetPropertyValueFor("Id");

            if (!string.IsNullOrEmpty(myvalue))
            {
                foreach (var cell in Cells)
                {
                    if (cell.BindingContext == null)
                        continue;

                    val = ((object) cell.BindingContext).GetPropertyValueFor("Id");
                    // Comparing by reference keeps newCell from matching itself.
                    if (cell != newCell)
                    {
                        if (myvalue == val)
                        {
                            dups.Add(cell);
                            // Stops at the first match, so a single call removes only one
                            // duplicate.
                            break;
                        }
                    }
                }

                while (dups.Any())
                {
                    //devamos trabalahr no cell encontrado
                    var dup = dups.First();
                    val = ((object) dup).GetPropertyValueFor("Uid");

                    ((object) dup).TryInvokeMethod("Dispose");
                    Cells.Remove(dup);
                    dups.Remove(dup);
                }
            }
        }

        /// <summary>
        /// Default false. The ItemsSource setter reads this flag only when a source is assigned, so
        /// it must be set before ItemsSource to take effect.
        /// </summary>
        public readonly static BindableProperty PagingEnabledProperty =
            BindableProperty.Create(namePagingEnabled,
                typeof(bool), typeof(XamListView),
                default(bool), BindingMode.OneWay);

        private const string namePagingEnabled = "PagingEnabled";
        /// <summary>
        /// Items per page, default 20; with grouping on, the count spans all groups together.
        /// </summary>
        public readonly static BindableProperty PagingSizeProperty =
            BindableProperty.Create(namePagingSize,
                typeof(int), typeof(XamListView),
                (int) 20, BindingMode.OneWay);

        private const string namePagingSize = "PagingSize";

        public bool PagingEnabled
        {
            get => (bool) GetValue(PagingEnabledProperty);
            set => SetValue(PagingEnabledProperty, value);
        }


        public int PagingSize
        {
            get => (int) GetValue(PagingSizeProperty);
            set => SetValue(PagingSizeProperty, value);
        }


        /// <summary>
        /// Walks Cells by index and runs the single-cell duplicate check on each entry. That check
        /// can remove entries, so Cells.Count is re-read on every pass, and the index advances only
        /// when the cell at it differs from the one just processed.
        /// </summary>
        public void ProcessDuplicates()
        {
            var i = 0;
            XamCell lastCell = null;
            while (i < Cells.Count)
            {
                var cell = Cells[i];
                if (lastCell != cell)
                {
                    i++;
                }

                lastCell = cell;
                ProcessDuplicates(cell);
            }
        }

        /// <summary>
        /// Both constructors run this; the appearance handler drives paging, and Dispose unhooks
        /// both handlers.
        /// </summary>
        void Init()
        {
            ItemAppearing += OnItemAppearing;
            ItemDisappearing += OnItemDisappearing;

            BackgroundColor = Color.Transparent;
        }


        public readonly static BindableProperty RefreshIndicatorColorProperty =
            BindableProperty.Create(nameRefreshIndicatorColor,
                typeof(Color), typeof(XamListView),
                (Color) Color.Default, BindingMode.OneWay);

        private const string nameRefreshIndicatorColor = "RefreshIndicatorColor";

        public Color RefreshIndicatorColor
        {
            get => (Color) GetValue(RefreshIndicatorColorProperty);
            set => SetValue(RefreshIndicatorColorProperty, value);
        }

        private bool first_start { get; set; }

        /// <summary>
        /// Uses the RecycleElement caching strategy by default.
        /// </summary>
        public XamListView() : base(ListViewCachingStrategy.RecycleElement)
        {
            Init();
        }

        public XamListView(ListViewCachingStrategy strategy) : base(strategy)
        {
            Init();
        }

        /// <summary>
        /// Scrolls to the first element of ItemsSource, which in paging mode is the first loaded
        /// item. Any exception, for example from a null, empty or non-IList source, is swallowed
        /// and nothing scrolls.
        /// </summary>
        public void ScrollToTop(bool animate = true)
        {
            try
            {
                ScrollTo(((IList) ItemsSource)[0], ScrollToPosition.Start, animate);
            }
            catch (Exception)
            {
            }


        }

        protected override void OnChildAdded(Element child)
        {
            base.OnChildAdded(child);
        }

        /// <summary>
        /// Asks every registered cell to show its images.
        /// </summary>
        public void ForceImages()
        {
            foreach (var cell in Cells)
            {
                var uid = cell.Uid;

                cell.ShowImages();
            }
        }

        public void ForceUpdateSizes(double width)
        {
            foreach (var cell in Cells)
            {
                var uid = cell.Uid;
                // Width is stored on the cell before ProcessSizeUpdating runs with the same value.
                cell.ParentWidth = width;
                cell.ProcessSizeUpdating(width);
            }
        }

        /// <summary>
        /// Guards against re-entrant UpdateCellsVisibility calls; it stays true only for the length
        /// of one pass.
        /// </summary>
        bool busyProcessVisibility = false;

        /// <summary>
        /// Decides for each cell whether it is visible by comparing its view's vertical edges with
        /// the window from Y to Y + Height of this list.
        /// </summary>
        public void UpdateCellsVisibility()
        {
            double acumHeight = 0;
            double altura = Height;

            if (busyProcessVisibility)
                return;

            busyProcessVisibility = true;

            // Example: a list at Y 100 with Height 500 gives the window 100 to 600.
            var beginVision = acumHeight + this.Y;
            var endVision = acumHeight + altura + this.Y;

            var i = 0;

            foreach (var cell in Cells)
            {
                i++;
                var visivel = false;

                var yCell = (cell as XamCell).View.Y;
                var yCellBottom = (cell as XamCell).View.Bounds.Bottom;

                // A cell whose top edge lies in the window counts as visible, e.g. top 550 in the
                // window 100 to 600.
                if (yCell <= endVision && yCell >= beginVision)
                {
                    visivel = true;
                }
                else if (yCellBottom >= beginVision)
                {
                    if (yCellBottom <= endVision)
                    {
                        visivel = true;
                    }
                }

                // Every cell receives exactly one of the two notifications on each pass.
                if (visivel)
                    cell.SendAppearing();
                else
                    cell.SendDisappearing();
            }

            busyProcessVisibility = false;
        }

        public void Dispose()
        {
            // Going through the custom setter detaches from the old source's CollectionChanged and
            // clears the counters and LastItem.
            ItemsSource = null;

            CommandToRenderer?.Invoke("Dispose", null);


            ItemAppearing -= OnItemAppearing;
            ItemDisappearing -= OnItemDisappearing;
        }

        protected virtual void OnDisposing()
        {
        }

        void OnItemDisappearing(object sender, ItemVisibilityEventArgs e)
        {
        }

        /// <summary>
        /// Reaching LastItem means the user has scrolled to the end of the loaded items. Items
        /// whose type name contains "Grouping" are skipped, so group objects never count as the
        /// last item.
        /// </summary>
        private void OnItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            if (e.Item != null)
            {
                if (!e.Item.GetType().Name.Contains("Grouping"))
                {
                    if (LastItem == e.Item)
                    {
                        // Passes the item itself when it derives from EventArgs, otherwise
                        // EventArgs.Empty.
                        EventShownBottom?.Invoke(this, (object) LastItem as EventArgs ?? EventArgs.Empty);

                        if (PagingEnabled)
                            LoadMore();
                    }
                }
            }

            // AnyCellShown is reset by the ItemsSource setter and by OnPropertyChanged, so
            // OnRendered fires once per new source.
            if (!AnyCellShown)
            {
                OnRendered?.Invoke(this, e);
            }

            AnyCellShown = true;
        }

        /// <summary>
        /// Before ItemsSource changes, disposes every cell in Cells. The disposal is queued on the
        /// main thread, so it runs after this call returns rather than before the base handler.
        /// </summary>
        protected override void OnPropertyChanging(string propertyName = null)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (propertyName == nameItemsSource)
                {
                    foreach (var cell in Cells)
                    {
                        cell.Dispose();
                    }
                }
            });

            base.OnPropertyChanging(propertyName);
        }

        /// <summary>
        /// Reads base.ItemsSource, the collection actually given to the ListView. In paging mode
        /// that is the paged collection, so LastItem is the last loaded item rather than the last
        /// item of the full source. With grouping, the last group becomes LastGroup and its last
        /// element becomes LastItem. The method returns LastItem.
        /// </summary>
        public object DetectLastItem()
        {
            if (ItemsSource == null)
                return null;

            if (IsGroupingEnabled)
            {
                var group = base.ItemsSource.Cast<object>().LastOrDefault();
                var list = (IEnumerable<object>) group;
                // An empty source yields a null group, which clears both values.
                if (list == null)
                {
                    this.LastGroup = null;
                    LastItem = null;
                    return null;
                }

                LastGroup = group;
                LastItem = list.LastOrDefault();
            }
            else
            {
                // Flat lists have no group to continue.
                LastGroup = null;

                var list = base.ItemsSource.Cast<object>();
                if (list == null)
                    return null;

                LastItem = list.LastOrDefault();
            }

            return LastItem;
        }


        private dynamic _LastItem;

        /// <summary>
        /// The protected setter raises a change notification only when the new value differs.
        /// </summary>
        public dynamic LastItem
        {
            get => _LastItem;
            protected set
            {
                if (_LastItem != value)
                {
                    _LastItem = value;
                    OnPropertyChanged();
                }
            }
        }

        private dynamic _LastGroup;

        /// <summary>
        /// LoadMoreInsideGroups also writes this when it opens a new group, so it names the group
        /// that receives continued items.
        /// </summary>
        public dynamic LastGroup
        {
            get => _LastGroup;
            set
            {
                if (_LastGroup != value)
                {
                    _LastGroup = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The complete, unpaged collection last assigned; LoadMore pages from it and
        /// OnCollectionChanged re-applies it.
        /// </summary>
        protected IEnumerable FullItemsSource { get; set; }
        /// <summary>
        /// The source whose CollectionChanged is subscribed, kept so the next assignment can detach
        /// from it.
        /// </summary>
        private INotifyCollectionChanged oldSource { get; set; }

        private const string nameItemsSource = "ItemsSource";
        private NiftyObservableCollection<object> _PagedItemsSource;

        /// <summary>
        /// Hides ListView.ItemsSource. Assignments go through this setter, which may substitute a
        /// paged collection, and OnPropertyChanged then copies the stored value to the base
        /// property.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get => (IEnumerable) GetValue(ItemsSourceProperty);

            set
            {
                var tag = this.Tag;
                // Detaches the previous source first, so its later changes no longer rebuild this
                // list.
                if (oldSource != null)
                {
                    oldSource.CollectionChanged -= OnCollectionChanged;
                    oldSource = null;
                }

                AnyCellShown = false;

                FullItemsSource = value;
                // Every assignment restarts paging at page 1.
                PagingLastPage = 1;

                if (value == null)
                {
                    PagingLastLoaded = 0;
                    ItemsCount = 0;
                    this.LastItem = null;
                    base.SetValue(ItemsSourceProperty, null);
                    return;
                }

                if (PagingEnabled)
                {
                    //pagging

                    int totCount = 0;

                    // Builds the first page across groups. Each group contributes up to the number
                    // of items still missing from PagingSize; once that is reached, later groups
                    // are only counted. Example: groups of 15, 10 and 10 with PagingSize 20 give
                    // paged groups of 15 and 5, ItemsCount 35 and PagingLastLoaded 20.
                    if (IsGroupingEnabled)
                    {
                        //verifico o paging setado entre todos os grupos.



                        List<Grouping<string, object>> list = new List<Grouping<string, object>>();

                        int numberCount = 0;
                        bool complete = false;

                        foreach (IEnumerable<object> group in value)
                        {
                            if (!complete)
                            {
                                var key = ((object) group).GetPropertyValueFor("Key");

                                var totalItemsPagging = PagingSize - totCount;

                                var pagedItems = group.Take(totalItemsPagging).ToList();
                                // Each group key is read by reflection and reused, so a paged
                                // group keeps the key of its source group.
                                var newgroup = new Grouping<string, object>(key, pagedItems);

                                list.Add(newgroup);

                                totCount += pagedItems.Count;

                                if (totCount >= PagingSize)
                                {
                                    complete = true;
                                }
                            }

                            // Runs for every group, including those beyond the first page, so
                            // ItemsCount covers the whole source.
                            numberCount += group.Count();
                        }

                        ItemsCount = numberCount;
                        PagedItemsSource = new NiftyObservableCollection<object>(list, "initial");
                        // Sets this class's ItemsSourceProperty; OnPropertyChanged then forwards
                        // the paged collection to the base ListView.
                        base.SetValue(ItemsSourceProperty, PagedItemsSource);
                    }
                    else
                    {
                        var pagedItems = value.Cast<object>().Take(PagingSize).ToList();
                        totCount = pagedItems.Count;
                        PagedItemsSource = new NiftyObservableCollection<object>(pagedItems, "initial");
                        base.SetValue(ItemsSourceProperty, PagedItemsSource);
                        // Enumerates the full source, because LoadMore compares PagingLastLoaded
                        // with this total to know when to stop.
                        ItemsCount = value.Cast<object>().Count();
                    }

                    // The number of items shown so far; LoadMore resumes at this offset.
                    PagingLastLoaded = totCount;
                    DetectLastItem();
                }
                else
                {
                    base.SetValue(ItemsSourceProperty, value);
                    if (value != null)
                    {
                        // Without paging everything is shown at once, so loaded and total counts
                        // are equal and LoadMore returns immediately.
                        PagingLastLoaded = value.GetCount();
                        ItemsCount = PagingLastLoaded;
                        DetectLastItem();
                    }
                }


                // Any change in an observable source later rebuilds the view from page 1 through
                // OnCollectionChanged.
                var col = value as INotifyCollectionChanged;
                if (col != null)
                    col.CollectionChanged += OnCollectionChanged;
                oldSource = col;
            }
        }

        /// <summary>
        /// Reassigning FullItemsSource reruns the whole setter: it re-subscribes, rebuilds the
        /// first page and resets PagingLastPage, so pages loaded earlier are dropped.
        /// </summary>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ItemsSource = FullItemsSource;


            DetectLastItem();
        }

        public int PagingLastLoaded { get; protected set; }
        /// <summary>
        /// Starts at 1 on assignment and grows by one per LoadMore that added items.
        /// </summary>
        public int PagingLastPage { get; protected set; }
        public int PagingTotalPages { get; protected set; }
        public int ItemsCount { get; protected set; }

        /// <summary>
        /// Builds new Grouping objects holding the next items of groups past the loaded offset and
        /// appends all of them with a single AddRange. It returns the number of items added and
        /// leaves PagingLastLoaded unchanged.
        /// </summary>
        protected int LoadMoreAddNewGroup()
        {
            var totCount = 0;
            var groupsLoaded = 0;

            var list = new List<Grouping<string, object>>();

            foreach (IEnumerable<object> group in FullItemsSource)
            {
                var key = ((object) group).GetPropertyValueFor("Key");
                var totCountGroupItems = group.Count();

                if (totCountGroupItems > (PagingLastLoaded + groupsLoaded))
                {
                    var totalItemsPagging = PagingSize - totCount;

                    if (totalItemsPagging > totCountGroupItems)
                        totalItemsPagging = totCountGroupItems;

                    var start = PagingLastLoaded - groupsLoaded;

                    var pagedItems = group.Skip(start).Take(totalItemsPagging).ToList();
                    var newgroup = new Grouping<string, object>(key, pagedItems);

                    list.Add(newgroup);

                    totCount += pagedItems.Count;

                    if (totCount >= PagingSize)
                    {
                        break;
                    }
                }

                groupsLoaded += group.Count();
            }

            PagedItemsSource.AddRange(list, NotifyCollectionChangedAction.Add);
            return totCount;
        }

        /// <summary>
        /// Appends the next page when grouping is on. groupsLoaded is the running item count of
        /// earlier groups, so PagingLastLoaded - groupsLoaded is the offset inside the current
        /// group where loading resumes. Items continuing LastGroup are added to it in place, and
        /// the others go into new groups. It returns the number added, and LoadMore updates the
        /// counters.
        /// </summary>
        protected int LoadMoreInsideGroups()
        {
            var totCount = 0;
            int groupsLoaded = 0;

            foreach (IEnumerable<object> group in FullItemsSource)
            {
                var key = ((object) group).GetPropertyValueFor("Key");
                var totCountGroupItems = group.Count();

                var totalItemsPagging = PagingSize - totCount;
                if ((totalItemsPagging > totCountGroupItems))
                    totalItemsPagging = totCountGroupItems;

                var start = PagingLastLoaded - groupsLoaded;

                // A negative offset means the group lies wholly past the loaded items, so it
                // starts at 0. Example with groups 15, 10 and 10 and 20 loaded: the first group
                // has offset 20 and is skipped, the second takes 5 items from offset 5, and the
                // third clamps -5 to 0 and takes 10, returning 15.
                if (start < 0)
                    start = 0;

                // A group is touched only while the page still has room and the group still has
                // unloaded items.
                if (totCount < PagingSize && start < totCountGroupItems)
                {
                    var pagedItems = group.Skip(start).Take(totalItemsPagging).ToList();

                    var added = false;

                    // When the group's key matches LastGroup, the items continue the group already
                    // shown. They are added to its Items collection through reflection and the
                    // change is reported, so the key does not appear twice.
                    if (LastGroup != null)
                    {
                        if (Reflection.GetPropertyValueFor(LastGroup, "Key") ==
                            (key))
                        {
                            //pode ser o mesmo grupo

                            IEnumerable<object> grid =
                                Reflection.GetPropertyValueFor(LastGroup, "Items");

                            if (grid != null)
                            {
                                added = true;

                                foreach (var o in pagedItems)
                                {
                                    // If Add cannot be invoked, added becomes false and the whole
                                    // batch goes into a new group below.
                                    if (!grid.TryInvokeMethod("Add", o))
                                    {
                                        added = false;
                                        break;
                                    }
                                }

                                if (added)
                                {
                                    PagedItemsSource.ReportItemChange(LastGroup);
                                }
                            }
                        }
                    }

                    if (!added)
                    {
                        //criar novo grupo e incluir item nele.

                        var newgroup = new Grouping<string, object>(key, pagedItems);

                        PagedItemsSource.Add(newgroup);
                        // The new group becomes LastGroup so the next page can continue it.
                        LastGroup = newgroup;
                    }


                    totCount += pagedItems.Count;

                    if (totCount >= PagingSize)
                    {
                        break;
                    }
                }

                // Accumulates for skipped groups too, so the offsets of later groups stay correct.
                groupsLoaded += group.Count();
            }

            return totCount;
        }

        /// <summary>
        /// Appends the next page to PagedItemsSource. It returns early when there is no source,
        /// paging is off or all ItemsCount items are loaded. Counters move only if something was
        /// added; DetectLastItem then points LastItem at the new end, so that item triggers the
        /// following page.
        /// </summary>
        protected void LoadMore()
        {
            if (FullItemsSource == null)
                return;

            if (!PagingEnabled)
                return;

            if (PagingLastLoaded >= ItemsCount)
                return;

            var added = 0;

            if (IsGroupingEnabled)
            {
                added = LoadMoreInsideGroups();
            }
            else
            {
                // In flat mode the next page is the PagingSize items after the ones already
                // loaded.
                var pagedItems = FullItemsSource.Cast<object>().Skip(PagingLastLoaded).Take(PagingSize).ToList();
                added = pagedItems.Count;
                PagedItemsSource.AddRange(pagedItems, NotifyCollectionChangedAction.Add);
            }

            if (added > 0)
            {
                PagingLastLoaded += added;
                PagingLastPage += 1;

                DetectLastItem();
            }
        }

        /// <summary>
        /// The collection shown while paging: replaced on each ItemsSource assignment and grown in
        /// place by LoadMore.
        /// </summary>
        public NiftyObservableCollection<object> PagedItemsSource
        {
            get => _PagedItemsSource;
            set
            {
                if (_PagedItemsSource != value)
                {
                    _PagedItemsSource = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Keeps the base ListView in sync. When this class's ItemsSource changes and differs from
        /// base.ItemsSource, it is copied across and AnyCellShown is reset. When a property named
        /// "Renderer" changes, the renderer is told whether to pause image loading while scrolling,
        /// according to StopLoadingWhileScrolling.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameItemsSource)
            {
                if (base.ItemsSource != ItemsSource)
                {
                    AnyCellShown = false;
                    base.ItemsSource = ItemsSource;
                }

                return;
            }
            else if (propertyName == "OnCollectionChanged")
            {
                return;
            }
            else if (propertyName == "Renderer")
            {
                if ((StopLoadingWhileScrolling))
                {
                    CommandToRenderer?.Invoke("EnablePauseImageLoadingOnScroll", null);
                }
                else
                {
                    CommandToRenderer?.Invoke("DisablePauseImageLoadingOnScroll", null);
                }
            }
        }

        /// <summary>
        /// Raises Scrolling queued on the main thread, carrying the fastScrolling flag in the args.
        /// </summary>
        public void OnScrolling(bool fastScrolling = false)
        {
            var args = new XamScrollingEventArgs();
            args.FastScrolling = fastScrolling;

            Device.BeginInvokeOnMainThread(() => { Scrolling?.Invoke(this, args); });
        }

        /// <summary>
        /// Raises Scrolled, queued on the main thread.
        /// </summary>
        public void OnScrolled()
        {
            var args = new XamScrollingEventArgs();
            Device.BeginInvokeOnMainThread(() => { Scrolled?.Invoke(this, args); });
        }


        /// <summary>
        /// Only raises EventScrollToTop, queued on the main thread.
        /// </summary>
        public void ScrollToTop(object item, bool animate = true)
        {
            Device.BeginInvokeOnMainThread(() => { EventScrollToTop?.Invoke(this, EventArgs.Empty); });
        }


        /// <summary>
        /// Hides ListView.ItemsSourceProperty; inside this class the name refers to this property,
        /// which holds the displayed collection before it is forwarded to the base.
        /// </summary>
        public readonly static BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameItemsSource,
                typeof(System.Collections.IEnumerable), typeof(XamListView),
                default(System.Collections.IEnumerable), BindingMode.OneWay);

        /// <summary>
        /// Read when the "Renderer" property changes, to pick the image-loading command sent to the
        /// renderer.
        /// </summary>
        public readonly static BindableProperty StopLoadingWhileScrollingProperty =
            BindableProperty.Create(nameStopLoadingWhileScrolling,
                typeof(bool), typeof(XamListView),
                default(bool), BindingMode.OneWay);

        private const string nameStopLoadingWhileScrolling = "StopLoadingWhileScrolling";

        /// <summary>
        /// False until the first item appears after a new source has been assigned.
        /// </summary>
        protected bool AnyCellShown;

        public bool StopLoadingWhileScrolling
        {
            get => (bool) GetValue(StopLoadingWhileScrollingProperty);
            set => SetValue(StopLoadingWhileScrollingProperty, value);
        }

        /// <summary>
        /// A free-form string, empty by default.
        /// </summary>
        public readonly static BindableProperty TagProperty =
            BindableProperty.Create(nameTag,
                typeof(string), typeof(XamListView),
                string.Empty, BindingMode.OneWay);

        private const string nameTag = "Tag";

        public string Tag
        {
            get => (string) GetValue(TagProperty);
            set => SetValue(TagProperty, value);
        }
    }
}
