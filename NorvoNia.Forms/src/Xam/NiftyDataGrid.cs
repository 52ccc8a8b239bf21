/*
 * A grid that makes one view per item of ItemsSource from ItemTemplate and places them row by row
 * in Columns equal columns. Any change of the source, the template or the column count, and any
 * change of an observable source, places the views again.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;
using Grid = Xamarin.Forms.Grid;

namespace NorvoNia.Xam
{
    /// <summary>
    /// Render rebuilds everything from scratch: the views made for earlier items are dropped and
    /// new ones are built from the template, so view state not held in the item is not kept across
    /// changes.
    /// </summary>
    public class NiftyDataGrid : Grid
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource),
            typeof(IEnumerable), typeof(NiftyDataGrid), null, propertyChanged: OnItemsSourceChanged);

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate),
            typeof(DataTemplate), typeof(NiftyDataGrid), null, propertyChanged: OnLayoutChanged);

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        /// <summary>
        /// A value of 0 or less is laid out as a single column.
        /// </summary>
        public static readonly BindableProperty ColumnsProperty = BindableProperty.Create(nameof(Columns),
            typeof(int), typeof(NiftyDataGrid), 1, propertyChanged: OnLayoutChanged);

        public int Columns
        {
            get => (int)GetValue(ColumnsProperty);
            set => SetValue(ColumnsProperty, value);
        }

        static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (NiftyDataGrid)bindable;
            // Moves the change subscription from the old source to the new one so the grid listens
            // only to the current source; a plain IEnumerable raises no change events, so edits to
            // it show only after another property change.
            if (oldValue is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= grid.OnCollectionChanged;
            if (newValue is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += grid.OnCollectionChanged;
            grid.Render();
        }

        static void OnLayoutChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((NiftyDataGrid)bindable).Render();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // CollectionChanged may arrive on another thread, and the rebuild touches Children, so
            // it is queued on the main thread in that case. Every kind of change, even one add,
            // rebuilds the whole grid.
            if (Device.IsInvokeRequired)
                Device.BeginInvokeOnMainThread(Render);
            else
                Render();
        }

        void Render()
        {
            Children.Clear();
            ColumnDefinitions.Clear();
            RowDefinitions.Clear();

            // Columns are defined before the null check, so an empty grid still keeps its column
            // layout.
            var columns = Columns > 0 ? Columns : 1;
            for (var c = 0; c < columns; c++)
                ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            if (ItemTemplate == null || ItemsSource == null)
                return;

            // Copies the source once so the count and the indexing below see the same items.
            var items = ItemsSource.Cast<object>().ToList();
            for (var i = 0; i < items.Count; i++)
            {
                // Item i goes to column i % columns and row i / columns, and a new Auto row starts
                // at each multiple of columns. Example: 3 columns and 7 items give three rows,
                // with item 6 at column 0, row 2.
                if (i % columns == 0)
                    RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var view = NiftyDataStack.CreateView(ItemTemplate, items[i], this);
                // A null view leaves its slot empty while its row still exists, so later items
                // keep their positions.
                if (view != null)
                    Children.Add(view, i % columns, i / columns);
            }
        }
    }
}
