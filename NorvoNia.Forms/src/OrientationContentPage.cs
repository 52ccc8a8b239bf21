/*
 * A content page that raises OnOrientationChanged with Portrait or Landscape when its allocated
 * width changes between size allocations. Construction copies Width and Height into private
 * fields. Each OnSizeAllocated compares the new size with them and stores it. It fires only if the
 * previous width was not -1 and differs from the new one.
 */
using System;
using Xamarin.Forms; 

namespace NorvoNia
{
    public class OrientationContentPage : ContentPage
    {
	    //Event to notify classes that are interested when the orientation changed.
	    public event EventHandler<PageOrientationEventArgs> OnOrientationChanged = delegate { };
 
		public OrientationContentPage()
		{
            //So this is gonna do initialize these properties.
		    Init();
		}
 
		private double _width;
	    private double _height;
 
		private void Init()
		{
			//Initialize the Width and Height properties for the first time. (These properties inherite from VisualElement.
			_width = Width;
		    _height = Height;

		}
 
	    protected override void OnSizeAllocated(double width, double height)
	    {
	        // Captured before the fields are overwritten, so the width comparison below sees the
	        // previous allocation rather than the current one.
	        var lastWidth = _width;
            //When we call the base Method, the Width and Height will get the actual values.
	        base.OnSizeAllocated(width, height);
 
			//If the current and previous width and heigth are the same, do nothing, because the orientation did not changed.
	        if (Equals(_width, width) && Equals(_height, height))
	            return;
 
	        //Update the current width and height properties.
	        _width = width;
	        _height = height;
 
			//The previous width was not initialized yet issue
	        if (Equals(lastWidth, -1d))
	            return;
 
			//Now just check if the current width and the previous width are not the same, if so, the orientation was changed.
	        if (!Equals(width, lastWidth))
	            OnOrientationChanged(this, new PageOrientationEventArgs(width < height ? PageOrientation.Vertical : PageOrientation.Horizontal));
	    }
	}
 
	/// <summary>
	/// Carries the orientation chosen by the page: 400 by 800 gives Portrait; any width not less
	/// than height, including a square, gives Landscape.
	/// </summary>
	public class PageOrientationEventArgs : EventArgs
    {
	    public PageOrientationEventArgs(PageOrientation orientation)
	    {
	        Orientation = orientation;
	    }

	    public PageOrientation Orientation { get; }
	}


}
