/*
 * Defines a cell for a NiftySlider. It starts with no children and no spacing, fills vertically
 * and aligns to the start horizontally. Toggling Appeared runs OnAppearing or OnDisapearing
 * between the PropertyChanging and PropertyChanged notifications. Those hooks report the cell to
 * the parent slider's ControlDataStack.
 */
using System;
using System.Windows.Input;
using NorvoNia.Touch;
using Xamarin.Forms;
using View = Xamarin.Forms.View;
using ContentView = Xamarin.Forms.ContentView;

namespace NorvoNia.Xam
{
    public class SliderCell : NorvoNia.Touch.Grid
    {
        bool _Appeared;

        public virtual void Dispose()
        {
        }

        public SliderCell()
        {
            // A temporary ContentView is added, laid out at zero size, and removed before the cell
            // is configured.
            Children.Add(new ContentView());
            this.LayoutChildren(0, 0, 0, 0);
            Children.Clear();
            ColumnSpacing = 0;
            RowSpacing = 0;
            VerticalOptions = LayoutOptions.FillAndExpand;
            HorizontalOptions = LayoutOptions.Start;

        }

        public string Tag { get; set; }
        public int Index { get; set; }
        public double AmountAppeared { get; set; }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
        }


        public bool Appeared
        {
            get { return _Appeared; }
            set
            {
                if (_Appeared != value)
                {
                    // Only a real change does anything. The field is stored before
                    // PropertyChanging is raised, so PropertyChanging handlers already read the
                    // new value.
                    _Appeared = value;
                    OnPropertyChanging(nameof(Appeared));
                    if (value)
                    {
                        OnAppearing();
                    }
                    else
                    {
                        OnDisapearing();
                    }

                    OnPropertyChanged(nameof(Appeared));
                }
            }
        }

        public virtual void OnAppearing()
        {
            // Overrides must call base, or the slider is not told. When RealParent is not a
            // NiftySlider, nothing is reported.
            if(RealParent is NiftySlider sl)
                sl.ControlDataStack.SendCellAppearing(this);
        }

        public virtual void OnDisapearing()
        {
            if (RealParent is NiftySlider sl)
                sl.ControlDataStack.SendCellDisappearing(this);

        }
    }
}
