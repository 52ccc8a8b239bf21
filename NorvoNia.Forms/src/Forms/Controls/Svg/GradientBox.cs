/*
 * Paints a two-colour linear gradient onto a SkiaSharp canvas view, either over the whole view or
 * inside a four-sided shape whose bottom edge slopes upward to the right. Every bindable property
 * shares one change handler that invalidates the surface, so OnPaintSurface runs again and
 * rebuilds the path, paint and shader from the current property values. The gradient's endpoints
 * are fractions of the canvas size. Light darkens or lightens both colours by a percentage, and
 * HasShadow adds a soft drop shadow under what is drawn.
 */
using System.Linq;
using System.Reflection;
using NorvoNia.Xam;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace NorvoNia.Forms.Controls.Svg
{
    public class GradientBox : SKCanvasView
    {
        private SKBitmap _bitmap = null;
        readonly string _part1;

        #region Bindable Things

        private const string nameStartXRatio = "StartXRatio";

        /// <summary>
        /// The four ratio properties are multiplied by the canvas pixel width and height, so 0 is
        /// the left or top edge and 1 is the right or bottom edge. With the defaults on a 200×100
        /// canvas, the gradient runs from (20,100) to (100,0), from lower left to top middle.
        /// </summary>
        public static readonly BindableProperty StartXRatioProperty = BindableProperty.Create(
            nameStartXRatio, typeof(float), typeof(GradientBox), 0.1f,
            propertyChanged: RedrawCanvas);

        public float StartXRatio
        {
            get => (float) GetValue(StartXRatioProperty);
            set => SetValue(StartXRatioProperty, value);
        }

        private const string nameStartYRatio = "StartYRatio";

        public static readonly BindableProperty StartYRatioProperty = BindableProperty.Create(
            nameStartYRatio, typeof(float), typeof(GradientBox), 1f,
            propertyChanged: RedrawCanvas);

        public float StartYRatio
        {
            get => (float) GetValue(StartYRatioProperty);
            set => SetValue(StartYRatioProperty, value);
        }

        private const string nameEndXRatio = "EndXRatio";

        public static readonly BindableProperty EndXRatioProperty = BindableProperty.Create(
            nameEndXRatio, typeof(float), typeof(GradientBox), 0.5f,
            propertyChanged: RedrawCanvas);

        public float EndXRatio
        {
            get => (float) GetValue(EndXRatioProperty);
            set => SetValue(EndXRatioProperty, value);
        }

        private const string nameEndYRatio = "EndYRatio";

        public static readonly BindableProperty EndYRatioProperty = BindableProperty.Create(
            nameEndYRatio, typeof(float), typeof(GradientBox), 0f,
            propertyChanged: RedrawCanvas);

        public float EndYRatio
        {
            get => (float) GetValue(EndYRatioProperty);
            set => SetValue(EndYRatioProperty, value);
        }

        private const string nameHasShadow = "HasShadow";

        /// <summary>
        /// When true, the fill is painted with a drop-shadow image filter.
        /// </summary>
        public static readonly BindableProperty HasShadowProperty = BindableProperty.Create(
            nameHasShadow, typeof(bool), typeof(GradientBox), false,
            propertyChanged: RedrawCanvas);

        public bool HasShadow
        {
            get => (bool) GetValue(HasShadowProperty);
            set => SetValue(HasShadowProperty, value);
        }

        private const string nameIsClipped = "IsClipped";

        /// <summary>
        /// When true, only the sloped shape built in OnPaintSurface is filled, instead of the whole
        /// rectangle.
        /// </summary>
        public static readonly BindableProperty IsClippedProperty = BindableProperty.Create(
            nameIsClipped, typeof(bool), typeof(GradientBox), false,
            propertyChanged: RedrawCanvas);

        public bool IsClipped
        {
            get => (bool) GetValue(IsClippedProperty);
            set => SetValue(IsClippedProperty, value);
        }

        private const string nameSource = "Source";

        public static readonly BindableProperty SourceProperty = BindableProperty.Create(
            nameSource, typeof(string), typeof(GradientBox), string.Empty,
            propertyChanged: RedrawCanvas);

        public string Source
        {
            get => (string) GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        private const string nameLight = "Light";

        /// <summary>
        /// A value of 1 leaves both colours unchanged. Below 1 darkens them and above 1 lightens
        /// them, by the difference from 1 expressed in percent.
        /// </summary>
        public static readonly BindableProperty LightProperty = BindableProperty.Create(
            nameLight, typeof(double), typeof(GradientBox), 1d,
            propertyChanged: RedrawCanvas);

        public double Light
        {
            get => (double) GetValue(LightProperty);
            set => SetValue(LightProperty, value);
        }

        private const string nameStartColor = "StartColor";

        public static readonly BindableProperty StartColorProperty = BindableProperty.Create(
            nameStartColor, typeof(Color), typeof(GradientBox), Color.DarkGray,
            propertyChanged: RedrawCanvas);

        public Color StartColor
        {
            get => (Color) GetValue(StartColorProperty);
            set => SetValue(StartColorProperty, value);
        }

        private const string nameEndColor = "EndColor";

        public static readonly BindableProperty EndColorProperty = BindableProperty.Create(
            nameEndColor, typeof(Color), typeof(GradientBox), Color.Gray,
            propertyChanged: RedrawCanvas);

        public Color EndColor
        {
            get => (Color) GetValue(EndColorProperty);
            set => SetValue(EndColorProperty, value);
        }

        /// <summary>
        /// A single handler for every property here; the as-cast with ?. does nothing for any other
        /// kind of bindable object.
        /// </summary>
        private static void RedrawCanvas(BindableObject bindable, object oldVal, object newVal)
        {
            (bindable as GradientBox)?.InvalidateSurface();
        }
        #endregion

        #region Constructor

        public GradientBox()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            _part1 = assembly.GetName().Name + ".Images.";
        }


        #endregion

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs args)
        {
            // info holds the surface size in pixels, which can differ from the view's size in
            // layout units.
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;
            // Clearing first stops the previous paint from showing through around the clipped
            // shape.
            canvas.Clear();

            using (SKPath path = new SKPath())
            {
                // Number of pixels by which the shape's bottom-left corner is raised above the
                // bottom edge.
                int chop = 10;
          
                if (IsClipped)
                {
                    // On a 200×100 canvas the outline is (0,0), (200,0), (200,60), (0,90): the
                    // right side stops at 60% of the height and the left side stops 10 px short of
                    // the bottom.
                    path.MoveTo(0, 0);
                    path.LineTo(info.Width, 0);
                    path.LineTo(info.Width, 0.6f * info.Height);
                    path.LineTo(0, 1f * info.Height - chop);
                    path.LineTo(0, 0);
                    path.Close();
                }

                using (SKPaint paint = new SKPaint())
                {
                    paint.IsAntialias = true;

                    if (HasShadow)
                    {
                        // The shadow is shifted 0 px across and 2 px down, blurred only vertically
                        // with sigma 8, and drawn together with the fill itself.
                        paint.ImageFilter = SKImageFilter.CreateDropShadow(
                            0,
                            2,
                            0,
                            8,
                            Color.FromHex("#bbbbcc").ToSKColor(),
                            SKDropShadowImageFilterShadowMode.DrawShadowAndForeground,
                            null);
                    }

                    Color start = StartColor;
                    Color end = EndColor;

                    // For example, Light 0.8 passes 20 to MakeDarker and Light 1.5 passes 50 to
                    // MakeLighter; exactly 1 skips both.
                    if (Light < 1.0)
                    {
                        start = start.MakeDarker(100 - Light * 100);
                        end = end.MakeDarker(100 - Light * 100);
                    }
                    else if (Light > 1.0)
                    {
                        start = start.MakeLighter(Light * 100 - 100);
                        end = end.MakeLighter(Light * 100 - 100);
                    }

                    // With null positions the two colours sit at the two endpoints, and Clamp
                    // repeats the end colours beyond the endpoints.
                    paint.Shader = SKShader.CreateLinearGradient(
                        new SKPoint(info.Width * StartXRatio, info.Height * StartYRatio),
                        new SKPoint(info.Width * EndXRatio, info.Height * EndYRatio),
                        new[]
                        {
                            start.ToSKColor(),
                            end.ToSKColor(),
                        },
                        null,
                        SKShaderTileMode.Clamp);

                    // The same paint, carrying the shader and any shadow, fills either the shape
                    // or the whole surface rectangle.
                    if (IsClipped)
                        canvas.DrawPath(path, paint);
                    else
                        canvas.DrawRect(info.Rect, paint);

                    paint.ImageFilter = null;

                    if (IsClipped)
                    {
                        path.GetTightBounds(out var bound);
                        canvas.ClipPath(path, SKClipOperation.Intersect, true);
                    }
                }
            }
        }
    }
}
