/*
 * Lays out one child view per item of a bound list, building each child from DataTemplate and
 * setting the item as its BindingContext. A new ItemsSource goes through OnPropertyChanged to
 * ItemsSourceChanged, and a new DataTemplate goes straight to BuildGrid. If the list raises
 * CollectionChanged, the grid subscribes to it and rebuilds all children on any change. The
 * subscription moves from the previous list to the new one. ItemsLoaded is cleared when the source
 * is swapped and set once BuildGrid has added the children.
 */
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace NorvoNia.Forms.Content.Camera
{
    public class BindableGrid : Grid
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameItemsSource, typeof(IList), typeof(BindableGrid), null, BindingMode.TwoWay);

        /// <summary>
        /// Compared against propertyName in OnPropertyChanged, so it must match the name registered
        /// for ItemsSourceProperty.
        /// </summary>
        private const string nameItemsSource = "ItemsSource";
        private DataTemplate _ItemTemplate;

        public static readonly BindableProperty ItemsLoadedProperty =
            BindableProperty.Create(nameItemsLoaded, typeof(bool), typeof(BindableGrid), false, BindingMode.OneWay);

        private const string nameItemsLoaded = "ItemsLoaded";

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameItemsSource)
            {
                ItemsSourceChanged();
                return;
            }

            // DataTemplate is a plain property, not a BindableProperty, so its setter raises this
            // name itself.
            if (propertyName == "DataTemplate")
            {
                BuildGrid();
                return;
            }
        }

        public IList ItemsSource
        {
            get { return (IList)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate DataTemplate
        {
            get
            {
                return _ItemTemplate;
            }
            set
            {
                if (_ItemTemplate != value)
                {
                    _ItemTemplate = value;
                    OnPropertyChanged("DataTemplate");
                }
            }
        }

        public bool ItemsLoaded
        {
            get { return (bool)GetValue(ItemsLoadedProperty); }
            private set { SetValue(ItemsLoadedProperty, value); }
        }

        private INotifyCollectionChanged oldSource { get; set; }

        /// <summary>
        /// Create new instance <see cref="BindableGrid"/>
        /// </summary>
        public BindableGrid()
        {
            // With no source set yet, this only clears Children, leaves ItemsLoaded false and
            // stores a null oldSource.
            ItemsSourceChanged();
        }

        private void ItemsSourceChanged()
        {
            App.ExecuteOnMainThread(() =>
            {
                ItemsLoaded = false;
                BuildGrid();
                // Detaching first stops a list that has been replaced from still triggering
                // rebuilds of this grid.
                if (oldSource != null)
                {
                    oldSource.CollectionChanged -= OnCollectionChanged;
                }

                // Stored even when null, so a later swap never detaches a handler from a list that
                // was already replaced.
                oldSource = ItemsSource as INotifyCollectionChanged;
                if (ItemsSource is INotifyCollectionChanged newSource)
                {
                    newSource.CollectionChanged += OnCollectionChanged;
                }
            });
        }

        /// <summary>
        /// Handles the <see cref="INotifyCollectionChanged.CollectionChanged"/> event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Arguments.</param>
        public virtual void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            App.ExecuteOnMainThread(() =>
            {
                BuildGrid();
            });
        }

        public void BuildGrid()
        {
            Children.Clear();
            // When either is null, the grid stays empty and ItemsLoaded is not set to true.
            if (ItemsSource == null || DataTemplate == null)
                return;

            foreach (var item in ItemsSource)
            {
                // The template's root must be a View, or this cast throws.
                View view = (View)DataTemplate.CreateContent();
                view.BindingContext = item;
                Children.Add(view);
            }

            // An empty list still sets this to true, with no children.
            ItemsLoaded = true;
        }
    }
}
