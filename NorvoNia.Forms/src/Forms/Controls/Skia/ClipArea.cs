/*
 * Draws a tint over the whole view and clips it to a rectangle centred in the view. Depending on
 * the clip operation, either only the rectangle is tinted or everything except the rectangle is.
 * Four bindable properties set the rectangle's size, the tint and the clip operation, and each
 * change invalidates the surface. The constructor hooks up the paint handler, which rebuilds the
 * picture from the current property values on every pass. Dispose unhooks that handler.
 */
using System;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace NorvoNia.Forms.Controls.Skia
{
    public class ClipArea : SKCanvasView, IDisposable
    {
        private const string nameClipWidth = "ClipWidth";
        private const string nameClipHeight = "ClipHeight";
        private const string nameTintColor = "TintColor";
        private const string nameClipOperation = "ClipOperation";

        /// <summary>
        /// Hides the base member rather than overriding it, and only detaches the paint handler
        /// that the constructor attached.
        /// </summary>
        public new void Dispose()
        {
            base.PaintSurface -= CanvasViewOnPaintSurface;
		}

		public ClipArea()
		{
			// Makes the canvas use device-independent units, so ClipWidth and ClipHeight are
			// measured in the same units as layout sizes rather than in raw pixels.
			IgnorePixelScaling = true;
			
			HorizontalOptions = LayoutOptions.Start;
			VerticalOptions = LayoutOptions.Start;
			BackgroundColor = Color.Transparent;

            PaintSurface += CanvasViewOnPaintSurface;
		}

		public static readonly BindableProperty ClipWidthProperty = BindableProperty.Create(
			"ClipWidth",
			typeof(double),
			typeof(ClipArea),
			defaultValue: 40.0,
			propertyChanged: RedrawCanvas);

		public static readonly BindableProperty ClipHeightProperty = BindableProperty.Create(
			"ClipHeight",
			typeof(double),
			typeof(ClipArea),
			defaultValue: 40.0,
			propertyChanged: RedrawCanvas);

		public static readonly BindableProperty TintColorProperty = BindableProperty.Create(
			"TintColor",
			typeof(Color),
			typeof(ClipArea),
			defaultValue: Color.DarkGray,
			propertyChanged: RedrawCanvas);
		
		public static readonly BindableProperty ClipOperationProperty = BindableProperty.Create(
			"ClipOperation",
			typeof(SKClipOperation),
			typeof(ClipArea),
			defaultValue: SKClipOperation.Intersect,
			propertyChanged: RedrawCanvas);

		public double ClipWidth
		{
			get => (double)GetValue(ClipWidthProperty);
			set => SetValue(ClipWidthProperty, value);
		}
		
		public double ClipHeight
		{
			get => (double)GetValue(ClipHeightProperty);
			set => SetValue(ClipHeightProperty, value);
		}

		public Color TintColor
		{
			get => (Color)GetValue(TintColorProperty);
			set => SetValue(TintColorProperty, value);
		}
		
		public SKClipOperation ClipOperation
		{
			get => (SKClipOperation)GetValue(ClipOperationProperty);
			set => SetValue(ClipOperationProperty, value);
		}
		
        private void CanvasViewOnPaintSurface(object sender, SKPaintSurfaceEventArgs argsSurface)
        {
	        SKCanvas canvas = argsSurface.Surface.Canvas;
	        canvas.Clear(SKColors.Transparent);

	        SKImageInfo info = argsSurface.Info;
	        SKSurface surface = argsSurface.Surface;
	        
	        // centered clip rectangle
	        SKRect r = new SKRect(0,0,(float)ClipWidth,(float)ClipHeight);
	        // These offsets centre the rectangle. For a 200 by 100 canvas and the default 40 by 40
	        // clip they are 80 and 30, which gives a rectangle from (80,30) to (120,70).
	        float centerX = (info.Width - r.Width) / 2,
		        centerY = (info.Height - r.Height) / 2;
	        r.Offset(new SKPoint(centerX, centerY));
	        SKPath path = new SKPath();
	        path.AddRect(r);
	        
	        // The clip has to be set before the fill so that it limits the fill. Intersect keeps
	        // only the rectangle, and Difference keeps everything outside it.
	        canvas
		        .ClipPath(path, ClipOperation);
	        
	        // fill with tint color
	        SKPaint paint = new SKPaint
	        {
		        Style = SKPaintStyle.Fill,
		        Color = TintColor.ToSKColor()
	        };
	        // Covers the whole canvas, so the clip alone decides which part shows the tint.
	        canvas.DrawRect(0,0,info.Width,info.Height,paint);
	        paint.Dispose();
	        path.Dispose();
        }

		/// <summary>
		/// Shared change callback for all four properties. Requesting a new paint pass is enough
		/// because the handler rereads every value each time.
		/// </summary>
		private static void RedrawCanvas(BindableObject bindable, object oldvalue, object newvalue)
		{
            (bindable as ClipArea)?.InvalidateSurface();
		}
	}
}
