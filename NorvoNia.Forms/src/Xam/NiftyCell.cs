/*
 * A cell of the templated stacks and lists, built on the touch content view. The stack that holds
 * it sets Appeared while the cell is inside the visible part of its scroll view. A cell usually
 * covers itself with an inner touch view; InitGesturesForCell makes that inner view's down, up
 * and tap reach the cell's own Down, Up and Tapped (and their commands) and raise CellOnDown and
 * CellOnUp. ShouldRender, OnRendered and RendererCommand are read by the platform renderer.
 */
using System;
using NorvoNia.Touch;
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public class NiftyCell : NorvoNia.Touch.ContentView
    {
        bool _Appeared;

        public bool Appeared
        {
            get => _Appeared;
            set
            {
                if (_Appeared != value)
                {
                    _Appeared = value;
                    OnPropertyChanged(nameof(Appeared));
                }
            }
        }

        public event EventHandler<DownUpEventArgs> CellOnDown;

        public event EventHandler<DownUpEventArgs> CellOnUp;

        public void InitGesturesForCell(View view)
        {
            if (!(view is IWithTouch touch) || view == this)
                return;

            touch.GestureHandler.Down -= OnInnerDown;
            touch.GestureHandler.Down += OnInnerDown;
            touch.GestureHandler.Up -= OnInnerUp;
            touch.GestureHandler.Up += OnInnerUp;
            touch.GestureHandler.Tapped -= OnInnerTapped;
            touch.GestureHandler.Tapped += OnInnerTapped;
        }

        void OnInnerDown(object sender, DownUpEventArgs e)
        {
            CellOnDown?.Invoke(this, e);
            GestureHandler.OnDown(e);
        }

        void OnInnerUp(object sender, DownUpEventArgs e)
        {
            CellOnUp?.Invoke(this, e);
            GestureHandler.OnUp(e);
        }

        void OnInnerTapped(object sender, TapEventArgs e)
        {
            GestureHandler.OnTapped(e);
        }

        /// <summary>
        /// While false, the platform renderer skips drawing the cell.
        /// </summary>
        public bool ShouldRender { get; set; } = true;

        public event EventHandler RendererCommand;

        /// <summary>
        /// Called by the platform renderer after it has drawn a child of the cell.
        /// </summary>
        public virtual void OnRendered()
        {
        }

        public virtual void Dispose()
        {
        }
    }
}
