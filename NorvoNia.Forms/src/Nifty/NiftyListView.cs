/*
 * Scrolling strip that turns each item of ItemsSource into a view from ItemTemplate, sets the item
 * as that view's BindingContext, and places the view in an inner StackLayout used as the scroll
 * content. When the source implements INotifyCollectionChanged, one handler is subscribed and
 * kept, so later adds and removals update the strip in place. That handler is unsubscribed
 * whenever ItemsSource is replaced. Orientation and Spacing changes are forwarded to the inner
 * stack. ItemTemplate is read during each rebuild, so it has to be set before a non-empty
 * ItemsSource is assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using NorvoNia.Touch;
using Grid = Xamarin.Forms.Grid;
using NorvoNia.Xam;
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace NorvoNia.Nifty {
    public class NiftyListView : SolidScrollView {
        #region static properties

        public static readonly BindableProperty SpacingProperty = BindableProperty.Create("Spacing", typeof(double), typeof(NiftyListView), 0.0);
        public static readonly BindableProperty TagProperty = BindableProperty.Create("Tag", typeof(string), typeof(NiftyListView), string.Empty);
        public static readonly BindableProperty SelectedParamsProperty = BindableProperty.Create("SelectedParams", typeof(string), typeof(NiftyListView), string.Empty);
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create("ItemsSource", typeof(IList), typeof(NiftyListView), null, BindingMode.TwoWay);

        #endregion

        #region property names

        private const string nameSpacing = "Spacing";
        private const string nameTag = "Tag";
        private const string nameSelectedParams = "SelectedParams";
        private const string nameItemsSource = "ItemsSource";

        #endregion

        #region styled class

        public class MySel : NorvoNia.Touch.BoxView {
            public string Tag { get; set; }
            public int Position { get; set; }
            public string Params { get; set; }
        }

        public class MySelEventArgs : EventArgs {
            public string Tag { get; set; }
            public string Params { get; set; }
        }

        #endregion

        private NorvoNia.Touch.BoxView SelectionBox;
        private CachedImage SelectedIcon;

        public bool IsPressed { get; set; }
        public bool IsPanned { get; set; }

        #region attributes

        private readonly NorvoNia.Touch.StackLayout _imageStack;
        private Grid MyGrid = new Grid();
        private int SelectedRow = -1;
        private Color OriginalBackColor = Color.Transparent;
        private double VertMargin = 16;
        /// <summary>
        /// Kept together with the handler so the same delegate can be removed on the next
        /// ItemsSource change; without it, an old collection would keep adding views here.
        /// </summary>
        private INotifyCollectionChanged _observedCollection;
        private NotifyCollectionChangedEventHandler _collectionHandler;

        #endregion


        public NiftyListView() {
            // Runs before _imageStack exists, so this Orientation change reaches OnPropertyChanged
            // with a null stack. That is why the orientation branch checks for null and the stack
            // is created horizontal on its own.
            Orientation = ScrollOrientation.Horizontal;

            _imageStack = new NorvoNia.Touch.StackLayout {Orientation = StackOrientation.Horizontal};

            Content = _imageStack;
        }

        /// <summary>
        /// Exposes the stack's own list, so views added here bypass ItemsSource and are discarded
        /// on the next source change.
        /// </summary>
        public IList<View> Children => _imageStack.Children;

        protected override void OnPropertyChanged(string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(ItemsSource))
                ItemsSourceChanged();
            else if (propertyName == nameof(Orientation) && _imageStack != null) {
                // ScrollOrientation.Both matches neither branch and leaves the stack's orientation
                // as it was.
                if (Orientation == ScrollOrientation.Vertical) _imageStack.Orientation = StackOrientation.Vertical;
                else if (Orientation == ScrollOrientation.Horizontal) _imageStack.Orientation = StackOrientation.Horizontal;
            } else if (propertyName == nameof(Spacing)) {
                // Only changes are forwarded; until Spacing is set to something other than its
                // default of 0, the stack keeps its own spacing.
                if (_imageStack != null) _imageStack.Spacing = Spacing;
            }
        }

        public double Spacing {
            get { return (double) GetValue(SpacingProperty); }
            set { SetValue(SpacingProperty, value); }
        }

        public string Tag {
            get { return (string) GetValue(TagProperty); }
            set { SetValue(TagProperty, value); }
        }

        public string SelectedParams {
            get { return (string) GetValue(SelectedParamsProperty); }
            set { SetValue(SelectedParamsProperty, value); }
        }

        public void Dispose() {
            // Every child is cast to NiftyCell. A child of another type throws
            // InvalidCastException, which is swallowed like any error from Dispose, so the loop
            // still reaches the remaining children.
            if (_imageStack.Children == null) return;

            foreach (var _child in _imageStack.Children) {
                try {
                    ((NiftyCell) _child).Dispose();
                } catch (Exception) {
                }
            }
        }

        private void ItemsSourceChanged() {
            // Detaching first stops the replaced collection from firing into this control. A null
            // ItemsSource then leaves the strip empty and unsubscribed.
            if (_observedCollection != null) _observedCollection.CollectionChanged -= _collectionHandler;
            _observedCollection = null;

            Children.Clear();

            if (ItemsSource == null) return;

            foreach (var item in ItemsSource) {
                // Throws NullReferenceException if ItemTemplate is null and the source has at
                // least one item.
                var content = (View) ItemTemplate.CreateContent();

                var bindableObject = content as BindableObject;
                if (bindableObject != null) bindableObject.BindingContext = item;

                _imageStack.Children.Add(content);
            }

            // monitor the ItemsSource to create and add new view as user pushes new data into it
            var notifyCollection = ItemsSource as INotifyCollectionChanged;
            if (notifyCollection != null) {
                // Any event that carries NewItems takes this branch. Items are inserted upward
                // from NewStartingIndex, so adding two items at index 3 puts them at 3 and 4 in
                // order. An index of -1, or one past the end, appends them instead.
                _collectionHandler = (sender, args) => {
                    if (args.NewItems != null) {
                        var index = args.NewStartingIndex;
                        foreach (var item in args.NewItems) {
                            var content = (View) ItemTemplate.CreateContent();

                            var bindableObject = content as BindableObject;
                            if (bindableObject != null) bindableObject.BindingContext = item;

                            if (index >= 0 && index <= _imageStack.Children.Count) _imageStack.Children.Insert(index++, content);
                            else _imageStack.Children.Add(content);
                        }
                    } else if (args.OldItems != null && args.OldStartingIndex >= 0) {
                        // Removing repeatedly at the same index works because each RemoveAt shifts
                        // later children down: removing two items at index 1 from [a,b,c,d] leaves
                        // [a,d].
                        for (var i = 0; i < args.OldItems.Count; i++)
                            _imageStack.Children.RemoveAt(args.OldStartingIndex);
                    } else {
                        // Any other event, such as Reset, clears every child without recreating
                        // views for items still in the source.
                        Children.Clear();
                    }
                };
                notifyCollection.CollectionChanged += _collectionHandler;
                _observedCollection = notifyCollection;
            }
        }

        #region events

        public event EventHandler LongPressed;
        public event EventHandler Tapped;

        #endregion

        #region binding props

        /// <summary>
        /// Not bindable, and changing it does not rebuild existing children; only views created
        /// afterwards use the new template.
        /// </summary>
        public DataTemplate ItemTemplate { get; set; }

        public IList ItemsSource {
            get { return (IList) GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        #endregion
    }
}
