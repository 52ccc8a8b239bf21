/*
 * Sizes a camera preview surface and builds the matrix that rotates, stretches and zooms the live
 * image inside it. Callers report the content size and camera rotation through
 * SetRotatedContentSize, then may change display mode or zoom; each requests a layout, and
 * OnMeasure reads the stored values to take a fill or fit path. The fill path keeps the whole
 * available area and records in ViewportScale how much the image was enlarged, while the fit path
 * may shrink the view to the content's shape.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using NorvoNia.Droid.Camera.Models;
using NorvoNia.Forms.Content.Camera.Controls;
using Java.Lang;


namespace NorvoNia.Droid.Camera.Views
{
    public class AutoFitTextureView : TextureView
    {
        /// <summary>
        /// Content size after any axis swap for rotation; both stay 0 until SetRotatedContentSize
        /// runs, and OnMeasure then simply fills the view.
        /// </summary>
        private int mRotatedContentWidth;
        private int mRotatedContentHeight;
        /// <summary>
        /// Camera rotation in degrees; only 90 and 270 add a rotation to the transform.
        /// </summary>
        protected int mRotateTexture;
        private StretchModes _displayMode;
        private global::Android.Renderscripts.RenderScript _rs;
        public override bool OnTouchEvent(MotionEvent e)
        {
            // Without a detector default handling applies; with one, the parent is told not to
            // intercept so pinches reach the detector, and the event is always consumed.
            if (ScaleGestureDetector == null)
                return base.OnTouchEvent(e);
            Parent.RequestDisallowInterceptTouchEvent(true);

            ScaleGestureDetector.OnTouchEvent(e);

            return true;
        }
        public ScaleGestureDetector ScaleGestureDetector { get; set; }
        public AutoFitType FitMode { get; set; }
        public AutoFitTextureView(Context context,global::Android.Renderscripts.RenderScript rs) : base(context, null)
        {
            _rs = rs;

        }

        public AutoFitTextureView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }

        public AutoFitTextureView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }
        
        public Size SetRotatedContentSize(int width, int height, int cameraRotation, StretchModes mode)
        {
            if (width < 0 || height < 0)
            {
                throw new IllegalArgumentException("Size cannot be negative.");
            }
            _displayMode = mode;
            mRotateTexture = cameraRotation;
            // Every rotation except 0 and 270 swaps the axes, so 1920x1080 at 90 is stored as
            // 1080x1920, while at 270 it stays 1920x1080.
            if (mRotateTexture != 0 && mRotateTexture != 270)
            {
                mRotatedContentHeight = width;
                mRotatedContentWidth = height;
            }
            else
            {
                mRotatedContentHeight = height;
                mRotatedContentWidth = width;
            }
            // The layout pass runs OnMeasure, which rebuilds the transform from these values.
            RequestLayout();
            Invalidate();

            return new Size(mRotatedContentWidth, mRotatedContentHeight);
        }

        public void SetDisplayMode(StretchModes mode)
        {
            _displayMode = mode;
            RequestLayout();
        }

        /// <summary>
        /// Multiplies both axes of every transform OnMeasure builds; SetZoomScale stores it without
        /// range checks.
        /// </summary>
        private float _RequestedZoomScale = 1;

        private float _ViewportScale = 1;
        public float ViewportScale
        {
            get { return _ViewportScale; }
            set
            {
                // NaN and unchanged values are ignored, so a NaN ratio keeps the previous scale.
                if (_ViewportScale != value && !float.IsNaN(value))
                {
                    _ViewportScale = value;
                }
            }
        }

        public void SetZoomScale(float scale)
        {
            _RequestedZoomScale = scale;
            RequestLayout();
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            if (widthMeasureSpec == 0 || heightMeasureSpec == 0)
            {
                return;
            }

            int width = View.MeasureSpec.GetSize(widthMeasureSpec);
            int height = View.MeasureSpec.GetSize(heightMeasureSpec);
            float scale = _RequestedZoomScale;
            if (mRotatedContentWidth == 0 || mRotatedContentHeight == 0)
            {
                //  Content size is unknown, fall back to just filling the view.
                SetMeasuredDimension(width, height);
                return;
            }

            //  Compensate for cameras not being oriented the same as the display.
            float contentWidth = mRotatedContentWidth;
            float contentHeight = mRotatedContentHeight;

            float aspect = (contentWidth / contentHeight);

            var matrix = new Matrix();

            
            int newWidth = width;
            int newHeight = (int) (width/aspect);
          
            // newWidth still equals width here, so this test always holds and only the display
            // mode chooses the fill path.
            if ((newHeight <= height || newWidth <= width)
                && (_displayMode == StretchModes.AspectFillY || _displayMode == StretchModes.None))
            {
                newWidth = width;
                newHeight = height; 
                
                var cx = newWidth/2;
                var cy = newHeight/2;

                if (mRotateTexture == 90 || mRotateTexture == 270)
                {
                    matrix.PreRotate(mRotateTexture, cx, cy);

                    // Base scales map the rotated image back onto the view: a 1080x2160 view gives
                    // 0.5 across and 2 down.
                    var viewportX = (float) newWidth/newHeight;
                    var viewportY = (float) newHeight/newWidth;


                    var viewportMinX = viewportX;
                    var viewportMinY = viewportY;

                    // The narrower axis is widened to the content aspect: with aspect 0.5625 and
                    // viewportX 0.5, viewportX becomes 0.5625 and viewportY stays 2.
                    if (viewportX > aspect)
                    {
                        viewportY /= aspect / viewportX;

                    }else if (viewportX < aspect)
                    {
                        viewportX *= aspect / viewportX;
                    }


                    // The growth over the starting ratios becomes ViewportScale: in that example
                    // 0.0625 across, giving 1.0625.
                    var cinWidth = viewportY - viewportMinY;
                    var cinHeight = viewportX - viewportMinX;
                    //calculate the camera fill scale for the viewport fitting
                    ViewportScale = 1 + System.Math.Max(cinWidth, cinHeight);

                    matrix.PostScale(viewportX*scale, viewportY*scale, cx, cy);

                }
                else
                {
                    var viewportX = 1f;
                    var viewportY = 1f;


                    var viewportMinX = viewportX;
                    var viewportMinY = viewportY;

                    // One axis shrinks to the aspect (0.5625 makes viewportX 0.5625) and the other
                    // stays 1, so both growths are zero or negative and ViewportScale comes out as
                    // 1.
                    if (viewportX > aspect)
                    {
                        viewportY /= aspect / viewportX;

                    }
                    else if (viewportX < aspect)
                    {
                        viewportX *= aspect / viewportX;
                    }
                    var cinWidth = viewportY - viewportMinY;
                    var cinHeight = viewportX - viewportMinX;
                    //calculate the camera fill scale for the viewport fitting
                    ViewportScale = 1 + System.Math.Max(cinWidth, cinHeight);
                    matrix.PostScale(viewportX * scale, viewportY * scale, cx, cy);
                }
            }
            else
            {
                // The view keeps the available width unless the content would be too tall, then
                // takes the full height and narrows; a 1080x1920 area with aspect 0.5 becomes
                // 960x1920.
                ViewportScale = 1;
                if (newHeight > height)
                {
                    newHeight = height;
                    newWidth = (int) (height*aspect);
                }

                float x = newWidth/2;
                float y = newHeight/2;
                if (mRotateTexture == 90 || mRotateTexture == 270)
                {
                    matrix.PreRotate(mRotateTexture, x, y);
                    // Each axis adds its excess over 1, so 960x1920 gives 0.5 and 2 and a
                    // ViewportScale of 2.
                    var viewportX = (float) newWidth/newHeight;
                    var viewportY = (float) newHeight/newWidth;

                    var cinHeight = viewportY - 1;
                    var cinWidth = viewportX - 1;
                    //calculate the camera fill scale for the viewport fitting
                    ViewportScale = 1 + System.Math.Max(cinWidth, cinHeight);

                    matrix.PostScale(viewportX*scale, viewportY*scale, x, y);
                }
                else
                    matrix.PostScale(scale, scale, x, y);
            }
            // The matrix transforms the texture, while the measured size, smaller than the area in
            // fit mode, sets the view bounds.
            SetTransform(matrix);
            
            SetMeasuredDimension(newWidth, newHeight);
        } 
        
    }
}
