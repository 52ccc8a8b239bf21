/*
 * A stack layout that makes one view per item of ItemsSource from ItemTemplate (a view, or the
 * View of a ViewCell), with the item as its binding context. With a PageSize above zero only the
 * first page is made at first; Render(page) adds the pages up to the one asked for. Any change of
 * the source, the template or the page size, and any change of an observable source, makes the
 * views again. FinishedDrawing is raised after each render. ProcessVisibility marks the cells that
 * lie inside the visible part of the enclosing scroll view as Appeared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using NorvoNia.Touch;
using Xamarin.Forms;
using StackLayout = Xamarin.Forms.StackLayout;

namespace NorvoNia.Xam
{
    public class NiftyDataStack : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource),
            typeof(IEnumerable), typeof(NiftyDataStack), null, propertyChanged: OnItemsSourceChanged);

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate),
            typeof(DataTemplate), typeof(NiftyDataStack), null, propertyChanged: OnLayoutChanged);

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public static readonly BindableProperty PageSizeProperty = BindableProperty.Create(nameof(PageSize),
            typeof(int), typeof(NiftyDataStack), 0, propertyChanged: OnLayoutChanged);

        /// <summary>
        /// Items per page; 0 renders all items at once.
        /// </summary>
        public int PageSize
        {
            get => (int)GetValue(PageSizeProperty);
            set => SetValue(PageSizeProperty, value);
        }

        public string Tag { get; set; }

        public int RenderedPage { get; protected set; } = -1;

        public int TotalPages
        {
            get
            {
                var count = Items.Count;
                if (PageSize <= 0)
                    return count > 0 ? 1 : 0;
                return (count + PageSize - 1) / PageSize;
            }
        }

        public IList<View> Views => Children;

        public event EventHandler FinishedDrawing;

        public event EventHandler<TapEventArgs> ItemTapped;

        public void CallItemTapped(object item, TapEventArgs e)
        {
            ItemTapped?.Invoke(item, e);
        }

        /// <summary>
        /// A cell of a NiftySlider reports here that it appears or disappears; nothing listens.
        /// </summary>
        public void SendCellAppearing(View cell)
        {
        }

        public void SendCellDisappearing(View cell)
        {
        }

        List<object> Items => ItemsSource?.Cast<object>().ToList() ?? new List<object>();

        static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var stack = (NiftyDataStack)bindable;
            if (oldValue is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= stack.OnCollectionChanged;
            if (newValue is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += stack.OnCollectionChanged;
            stack.Render(0);
        }

        static void OnLayoutChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((NiftyDataStack)bindable).Render(0);
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Device.IsInvokeRequired)
                Device.BeginInvokeOnMainThread(() => Render(0));
            else
                Render(0);
        }

        /// <summary>
        /// Makes the views of the pages up to this one. Page 0 starts again from an empty stack.
        /// </summary>
        public void Render(int page)
        {
            var items = Items;

            if (page <= 0 || page <= RenderedPage)
            {
                DisposeCells();
                Children.Clear();
                RenderedPage = -1;
                page = Math.Max(page, 0);
            }

            if (ItemTemplate != null)
            {
                var from = PageSize > 0 ? (RenderedPage + 1) * PageSize : 0;
                var to = PageSize > 0 ? Math.Min(items.Count, (page + 1) * PageSize) : items.Count;
                for (var i = from; i < to; i++)
                {
                    var view = CreateView(ItemTemplate, items[i], this);
                    if (view != null)
                        Children.Add(view);
                }
                RenderedPage = page;
            }

            FinishedDrawing?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The view the template makes for an item, with the item as binding context.
        /// </summary>
        public static View CreateView(DataTemplate template, object item, BindableObject container)
        {
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(item, container);

            var content = template?.CreateContent();
            var view = content as View ?? (content as ViewCell)?.View;
            if (view != null)
                view.BindingContext = item;
            return view;
        }

        /// <summary>
        /// Marks each cell as Appeared when it overlaps the range from offset to offset+viewport,
        /// measured along the stack.
        /// </summary>
        public void ProcessVisibility(double offset, double viewport, bool vertical)
        {
            foreach (var view in Children)
            {
                var start = vertical ? view.Y : view.X;
                var end = start + (vertical ? view.Height : view.Width);
                var visible = end > offset && start < offset + viewport;

                if (view is NiftyCell cell)
                    cell.Appeared = visible;
                else if (view is SliderCell sliderCell)
                    sliderCell.Appeared = visible;
            }
        }

        void DisposeCells()
        {
            foreach (var view in Children)
            {
                if (view is NiftyCell cell)
                    cell.Dispose();
                else if (view is SliderCell sliderCell)
                    sliderCell.Dispose();
            }
        }

        public void Dispose()
        {
            if (ItemsSource is INotifyCollectionChanged collection)
                collection.CollectionChanged -= OnCollectionChanged;
            DisposeCells();
        }
    }
}
