/*
 * Adds touch gestures to the Xamarin.Forms label in the same way as Touch.Grid, Frame and
 * ContentView: the one gesture event its users listen to (Down) is forwarded to one GestureHandler
 * built on first use, and the parameters that IWithTouch asks for use GestureHandler's
 * BindableProperty keys.
 */
using System;
using Xamarin.Forms;

namespace NorvoNia.Touch
{
	public class Label : Xamarin.Forms.Label, IWithTouch
	{
        GestureHandler gestureHandler;
        public GestureHandler GestureHandler
        {
            get
            {
                if (gestureHandler == null)
                {
                    gestureHandler = new GestureHandler(this);
                }
                return gestureHandler;
            }
        }

        #region Commands

        public object DownCommandParameter
        {
            set { SetValue(GestureHandler.DownCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.DownCommandParameterProperty); }
        }

        public object TappedCommandParameter
        {
            set { SetValue(GestureHandler.TappedCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.TappedCommandParameterProperty); }
        }
        #endregion Commands

        #region Events
        public event EventHandler<DownUpEventArgs> Down
        {
            add
            {
                GestureHandler.Down += value;
                OnPropertyChanged(nameof(Down));
            }
            remove
            {
                GestureHandler.Down -= value;
                OnPropertyChanged(nameof(Down));
            }
        }
        #endregion Events
		
		
    }
}
