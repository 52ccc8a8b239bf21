// Stand-in for SkiaSharp.Views.Forms.SKCanvasView (package SkiaSharp.Views.Forms, not served here): a view
// that, when it is invalidated or resized, paints a raster SKSurface of its size in device pixels (in units
// with IgnorePixelScaling) on the main thread through OnPaintSurface and PaintSurface, as the platform
// renderer does on a phone.
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKCanvasView : View
    {
        public static readonly BindableProperty IgnorePixelScalingProperty =
            BindableProperty.Create(nameof(IgnorePixelScaling), typeof(bool), typeof(SKCanvasView), false,
                propertyChanged: (b, o, n) => ((SKCanvasView)b).InvalidateSurface());

        bool pending;

        public SKCanvasView()
        {
            SizeChanged += (s, e) => InvalidateSurface();
        }

        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        /// <summary>Paints in units of the view rather than in device pixels.</summary>
        public bool IgnorePixelScaling
        {
            get => (bool)GetValue(IgnorePixelScalingProperty);
            set => SetValue(IgnorePixelScalingProperty, value);
        }

        /// <summary>Asks for a new painting; it runs once on the main thread, however often it was asked for.
        /// A view without a size yet is painted when it gets one.</summary>
        public void InvalidateSurface()
        {
            if (pending || Width <= 0 || Height <= 0)
                return;
            pending = true;
            Device.BeginInvokeOnMainThread(() =>
            {
                pending = false;
                Paint();
            });
        }

        protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            PaintSurface?.Invoke(this, e);
        }

        void Paint()
        {
            // The screen's pixels a unit, or one pixel a unit when scaling is ignored.
            var scale = IgnorePixelScaling ? 1 : Device.Info.ScalingFactor;
            var width = (int)Math.Ceiling(Width * scale);
            var height = (int)Math.Ceiling(Height * scale);
            if (width <= 0 || height <= 0)
                return;
            var info = new SKImageInfo(width, height, SKImageInfo.PlatformColorType, SKAlphaType.Premul);
            using (var surface = SKSurface.Create(info))
            {
                OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
                surface.Canvas.Flush();
            }
        }
    }

    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }

        public SKSurface Surface { get; }

        public SKImageInfo Info { get; }
    }

    public static class Extensions
    {
        public static SKColor ToSKColor(this Color color)
        {
            return new SKColor((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255), (byte)(color.A * 255));
        }
    }
}
