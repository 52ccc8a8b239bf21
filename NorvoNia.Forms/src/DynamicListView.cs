/*
 * A ListView that sets its own HeightRequest to the summed height of its rendered rows.
 * SetupContent collects each ViewCell's view into Cells. EventOnAppeared waits until cells exist
 * and the first visible one has a height, then adds up the rounded heights. WatchContent and
 * _event_busy keep that measurement from running twice at once. A size allocation that follows a
 * measure sets _stop, which ends the wait for cells and stops further collection.
 */
using System;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorvoNia
{
    public class DynamicListView : ListView
    {
        bool _event_busy = false;

        public List<View> Cells = new List<View>();
		public double TrueHeight { get; set; } = -1;

        public DynamicListView() : base(ListViewCachingStrategy.RecycleElement)
        {
            WatchContent();
        }


        bool _stop { get; set; }
		public async Task Redraw() 
        {
            await WatchContent();
		}
        public async Task EventOnAppeared()
        {
            if (_event_busy)
                return;
            
            _event_busy = true;

            await Task.Delay(10);
            // Polls every 10 ms. With no cells, this loops until OnSizeAllocated sets _stop.
            while (Cells.Count == 0 && !_stop)
            {
                await Task.Delay(10);
            }

            if (Cells.Count == 0)
            {
                _event_busy = false;
                return;
            }

            var firstCell = Cells[0];

            // An invisible first cell ends this wait at once.
            while (firstCell.Height < 1 && firstCell.IsVisible)
            {
                await Task.Delay(10);
            }

            double tmp = 0; 
            for  (int i = 0; i < Cells.Count; i++)
            {
                // Example: heights 44.5 and 30.2 round to 45 and 30, and the 2-unit margin then
                // gives a TrueHeight of 77.
                tmp += Math.Round(Cells[i].Height, 0, MidpointRounding.AwayFromZero);
            }

            TrueHeight = tmp + 2;
            this.HeightRequest = TrueHeight;

            _event_busy = false;
        }
        
        bool _watch { get; set; }
        async Task WatchContent()
        {
            if (_watch)
                return;
            _watch = true;

            await EventOnAppeared();

            _watch = false;
        }

        protected override void SetupContent(Cell content, int index)
        {
            base.SetupContent(content, index);

            var viewCell = content as ViewCell;

            if ((viewCell != null) && (!_stop))
                Cells.Add(viewCell.View);

        }


        bool _measured { get; set; }
        bool _self { get; set; }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            _measured = true;
            return base.OnMeasure(widthConstraint, heightConstraint);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (_measured)
            {
                _measured = false;
                _self = true;
                _stop = true;

                WatchContent();
                return;
            }
            _self = false;
        }
    }
}
