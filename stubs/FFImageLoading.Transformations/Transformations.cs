// Stand-in for FFImageLoading.Transformations (package Xamarin.FFImageLoading.Transformations, not served
// here): the tint, circle, grayscale and blur transformations, drawn on a new bitmap with SkiaSharp.
using System;
using FFImageLoading.Work;
using SkiaSharp;

namespace FFImageLoading.Transformations
{
    public abstract class TransformationBase : ITransformation
    {
        public SKBitmap Transform(SKBitmap source)
        {
            var result = new SKBitmap(source.Width, source.Height, SKColorType.Rgba8888, SKAlphaType.Premul);
            using (var canvas = new SKCanvas(result))
            {
                canvas.Clear(SKColors.Transparent);
                Draw(canvas, source);
            }
            return result;
        }

        protected abstract void Draw(SKCanvas canvas, SKBitmap source);
    }

    /// <summary>Colours the image with HexColor: over all its opaque pixels when EnableSolidColor, else blended.</summary>
    public class TintTransformation : TransformationBase
    {
        public TintTransformation()
        {
        }

        public TintTransformation(string hexColor)
        {
            HexColor = hexColor;
        }

        public string HexColor { get; set; } = "#000000";

        public bool EnableSolidColor { get; set; }

        protected override void Draw(SKCanvas canvas, SKBitmap source)
        {
            var color = SKColor.Parse(HexColor);
            var mode = EnableSolidColor ? SKBlendMode.SrcIn : SKBlendMode.Modulate;
            using (var paint = new SKPaint { ColorFilter = SKColorFilter.CreateBlendMode(color, mode) })
                canvas.DrawBitmap(source, 0, 0, paint);
        }
    }

    /// <summary>Cuts the largest centred circle out of the image.</summary>
    public class CircleTransformation : TransformationBase
    {
        protected override void Draw(SKCanvas canvas, SKBitmap source)
        {
            using (var path = new SKPath())
            {
                path.AddCircle(source.Width / 2f, source.Height / 2f, Math.Min(source.Width, source.Height) / 2f);
                canvas.ClipPath(path, SKClipOperation.Intersect, true);
                canvas.DrawBitmap(source, 0, 0);
            }
        }
    }

    public class GrayscaleTransformation : TransformationBase
    {
        protected override void Draw(SKCanvas canvas, SKBitmap source)
        {
            var matrix = new float[]
            {
                0.299f, 0.587f, 0.114f, 0, 0,
                0.299f, 0.587f, 0.114f, 0, 0,
                0.299f, 0.587f, 0.114f, 0, 0,
                0, 0, 0, 1, 0
            };
            using (var paint = new SKPaint { ColorFilter = SKColorFilter.CreateColorMatrix(matrix) })
                canvas.DrawBitmap(source, 0, 0, paint);
        }
    }

    public class BlurredTransformation : TransformationBase
    {
        public BlurredTransformation()
        {
        }

        public BlurredTransformation(double radius)
        {
            Radius = radius;
        }

        public double Radius { get; set; } = 20;

        protected override void Draw(SKCanvas canvas, SKBitmap source)
        {
            var sigma = (float)Radius;
            using (var paint = new SKPaint { ImageFilter = SKImageFilter.CreateBlur(sigma, sigma) })
                canvas.DrawBitmap(source, 0, 0, paint);
        }
    }
}
