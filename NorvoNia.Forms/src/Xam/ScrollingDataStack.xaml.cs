/*
 * Wraps a paged data stack in a scroll view, forwarding the item template and page size to it. On
 * each scroll, and whenever the stack finishes drawing, it reports the visible window to the
 * stack. When scrolling vertically it also raises top and bottom events once per arrival, tracked
 * by the TuchedTop and TuchedBottom flags. Reaching the bottom while pages remain renders the next
 * page, and LockRendering stays true until a timer sees the layout's height change.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Xam
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScrollingDataStack : ScrollView
    {
        /// <summary>
        /// The change callback copies the new value into PageSize, which stores it on
        /// ControlDataStack, so the stack holds the value in use.
        /// </summary>
        public static readonly BindableProperty PageSizeProperty = BindableProperty.Create(nameof(PageSize), typeof(int), typeof(ScrollingDataStack), 0, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((ScrollingDataStack)bindable).PageSize = (int)newValue);
        const string namePageSize = "PageSize";


        public ScrollingDataStack()
        {
            InitializeComponent();
            ControlDataStack.ItemTemplate = this.ItemTemplate;
        }

        public bool LockRendering { get; set; }

        /// <summary>
        /// Gets or sets the item template for the stack.
        /// </summary>
        /// <value>The data tempate.</value>
        public DataTemplate ItemTemplate
        {
            get { return ControlDataStack?.ItemTemplate; }
            set { if (ControlDataStack != null) ControlDataStack.ItemTemplate = value; }
        }

        public NiftyDataStack DataStack
        {
            get { return this.ControlDataStack; }
        }

        /// <summary>
        /// Gets or sets the size of the page.
        /// </summary>
        /// <value>The size of the page.</value>
        public int PageSize
        {
            // Falls back to 0 while ControlDataStack is null.
            get { return ControlDataStack?.PageSize ?? 0; }
            set { if (ControlDataStack != null)
                    ControlDataStack.PageSize = value;
            }
        }

        bool lock_onscrolled { get; set; }

        void OnScrolled_ScrollView(object sender, ScrolledEventArgs e)
        {
            // Guards against re-entry if updating visibility raises another scroll event.
            if (lock_onscrolled)
                return;

            lock_onscrolled = true;
            UpdateCellsVisibility();
            lock_onscrolled = false;
        }


        public bool TuchedTop { get; protected set; }
        public bool TuchedBottom { get; protected set; }

        protected void UpdateCellsVisibility()
        {

            if (this.Orientation == ScrollOrientation.Vertical)
            {
                // The final argument tells the stack the axis is vertical, so it measures against
                // ScrollY and Height.
                this.ControlDataStack.ProcessVisibility(this.MainScroll.ScrollY, this.MainScroll.Height, true);
                //fire event if we tuched top/bottom limits
                if (this.MainScroll.ScrollY < 1)
                {
                    // ScrollY below 1 counts as the top, and the event fires only on the move from
                    // not-at-top to at-top.
                    if (!this.TuchedTop)
                    {
                        this.TuchedTop = true;
                        ScrollTuchedTop?.Invoke(this, null);
                    }

                }
                else
                {
                    this.TuchedTop = false;
                    var lastView = this.ControlDataStack.Views.Last();
                    bool isVisible = false;
                    // The bottom counts as reached when the last view is a NiftyCell whose
                    // Appeared is true.
                    if (lastView != null && lastView is NiftyCell && ((NiftyCell)lastView).Appeared)
                    {
                        isVisible = true;
                        if (!TuchedBottom)
                        {
                            ScrollTuchedBottom?.Invoke(this, null);
                            Task.Delay(1);
                            OnScrollTuchedBottom();
                        }
                    }
                    // Resetting the flag once the last cell is no longer appeared lets the bottom
                    // event fire again on a later arrival.
                    this.TuchedBottom = isVisible;
                }
            }
            else
            {
                // Horizontal scrolling only reports visibility and raises no top or bottom events.
                this.ControlDataStack.ProcessVisibility(this.MainScroll.ScrollX, this.MainScroll.Width, false);
            }



        }

        public event EventHandler RendererCommand;

        public event EventHandler ScrollTuchedBottom;

        public event EventHandler ScrollTuchedTop;

        void OnFinishedDrawing_DataStack(object sender, EventArgs e)
        {
            // Rechecks visibility after drawing, so cells added by a newly rendered page are
            // evaluated without waiting for a scroll.
            UpdateCellsVisibility();
        }

        void OnScrollTuchedBottom()
        {
            // check before call renderpasses
            if (this.ControlDataStack.RenderedPage < (this.ControlDataStack.TotalPages - 1))
            {
                // With TotalPages 4, RenderedPage 0 to 2 reach here and the next page renders,
                // while RenderedPage 3 does nothing.
                this.LockRendering = true;
                // The sender is the string "StopScrolling" rather than this control.
                this.RendererCommand?.Invoke("StopScrolling", null);
                SendScrollFinished();
                Task.Delay(1);

                // The layout height before rendering is kept so the timer can tell when the new
                // page has been laid out.
                var savedHeight = this.ControlStackLayout.Height;

                this.ControlDataStack.Render(this.ControlDataStack.RenderedPage + 1);

                // Polls every 10 ms, repeating while it returns true, and stops and releases
                // LockRendering once the height differs.
                Device.StartTimer(TimeSpan.FromMilliseconds(10), () =>
                {
                    if (this.ControlStackLayout.Height != savedHeight)
                    {
                        this.LockRendering = false;
                        return false;
                    }
                    else
                        return true;
                });
            }
        }

        public void Dispose()
        {
            this.ControlDataStack.Dispose();
        }


    }
}
