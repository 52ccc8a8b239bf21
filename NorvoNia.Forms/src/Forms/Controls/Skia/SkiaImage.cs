/*
 * Draws a bitmap onto a Skia canvas: turned by SensorRotation, made to fill the canvas when Aspect
 * is UniformToFill (as its callers set it), zoomed by ZoomX/ZoomY and centred. The bitmap is
 * either set directly or loaded from the file named by ImageSource; a load raises OnSuccess when
 * it gives a bitmap and then OnFinishedLoading in any case. SvgIcon fits by the other stretches.
 */
using System;
using System.Threading.Tasks;
using SkiaSharp;

namespace NorvoNia.Forms.Controls.Skia
{
    public enum BitmapStretch
    {
        Uniform,
        UniformToFill,
        AspectFitFill
    }

    public enum BitmapAlignment
    {
        Center
    }

    public class SkiaImage : IDisposable
    {
        public double SensorRotation { get; set; }
        public BitmapAlignment HorizontalAlignment { get; set; } = BitmapAlignment.Center;
        public BitmapAlignment VerticalAlignment { get; set; } = BitmapAlignment.Center;
        public BitmapStretch Aspect { get; set; }
        public double ZoomX { get; set; } = 1;
        public double ZoomY { get; set; } = 1;

        public SKBitmap Bitmap { get; set; }

        public event EventHandler OnSuccess;
        public event EventHandler OnFinishedLoading;

        SKBitmap _loaded;
        string _imageSource;
        public string ImageSource
        {
            get => _imageSource;
            set
            {
                _imageSource = value;
                Task.Run(() =>
                {
                    try
                    {
                        var bitmap = SKBitmap.Decode(value);
                        if (bitmap != null)
                        {
                            Dispose();
                            Bitmap = bitmap;
                            _loaded = bitmap;
                            OnSuccess?.Invoke(this, EventArgs.Empty);
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                    }
                    OnFinishedLoading?.Invoke(this, EventArgs.Empty);
                });
            }
        }

        public void RenderImage(SKImageInfo info, SKCanvas canvas)
        {
            if (Bitmap == null)
                return;

            var turned = ((int)SensorRotation / 90) % 2 != 0;
            float imageWidth = turned ? Bitmap.Height : Bitmap.Width;
            float imageHeight = turned ? Bitmap.Width : Bitmap.Height;

            var scaleX = info.Width / imageWidth;
            var scaleY = info.Height / imageHeight;
            if (Aspect == BitmapStretch.UniformToFill)
                scaleX = scaleY = Math.Max(scaleX, scaleY);
            scaleX *= (float)ZoomX;
            scaleY *= (float)ZoomY;

            var width = imageWidth * scaleX;
            var height = imageHeight * scaleY;
            var centerX = info.Width / 2f;
            var centerY = info.Height / 2f;

            canvas.Save();
            canvas.Translate(centerX, centerY);
            canvas.RotateDegrees((float)SensorRotation);
            // After the turn the bitmap's own axes may be swapped against the canvas.
            var drawWidth = turned ? height : width;
            var drawHeight = turned ? width : height;
            using (var paint = new SKPaint { FilterQuality = SKFilterQuality.High, IsAntialias = true })
            {
                canvas.DrawBitmap(Bitmap, new SKRect(-drawWidth / 2, -drawHeight / 2, drawWidth / 2, drawHeight / 2), paint);
            }
            canvas.Restore();
        }

        /// <summary>
        /// Releases a bitmap that was loaded from ImageSource; a bitmap set by the caller stays
        /// the caller's.
        /// </summary>
        public void Dispose()
        {
            _loaded?.Dispose();
            if (Bitmap == _loaded)
                Bitmap = null;
            _loaded = null;
        }
    }
}
