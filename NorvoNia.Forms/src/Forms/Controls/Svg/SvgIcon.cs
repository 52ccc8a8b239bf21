/*
 * Renders an icon inside a Xamarin.Forms view by painting on a single SkiaSharp canvas, either as
 * an SVG document or, when no SVG is loaded, as a line of text. SVG markup comes from an embedded
 * resource (IconFilePath plus UseAssembly) or directly from SvgString; OnPropertyChanged decides
 * which source wins, and both paths end in the protected image property. Setting image repaints
 * the canvas and updates HasContent. CanvasViewOnPaintSurface then scales, aligns, tints or
 * gradient-fills the picture. Most appearance properties repaint through RedrawCanvas, and the
 * paint handler reads their current values on each paint.
 */
using NorvoNia.Forms.Controls.Skia;
using SkiaSharp;
using SkiaSharp.Extended.Svg;
using SkiaSharp.Views.Forms;
using System;
using System.IO;
using System.Reflection;
using System.Text;
using Xamarin.Forms;
using AppExtensions = SkiaSharp.Views.Forms.Extensions;

namespace NorvoNia.Forms.Controls.Svg
{
    public class SvgIcon : ContentView,IDisposable
    {
        /// <summary>
        /// Only detaches the paint handler, so the canvas view stops calling back into this
        /// control. The canvas view itself is left as the control's content.
        /// </summary>
        public void Dispose()
        {
            _canvasView.PaintSurface -= CanvasViewOnPaintSurface;
        }

        private const string nameUseAssembly = "UseAssembly";
        /// <summary>
        /// Any object may be supplied; only the assembly of its runtime type is used when looking
        /// up IconFilePath. There is no redraw callback: OnPropertyChanged reloads the file when
        /// this changes and IconFilePath is set.
        /// </summary>
        public static readonly BindableProperty UseAssemblyProperty =
       BindableProperty.Create(nameUseAssembly, typeof(object), typeof(SvgIcon), default(object), defaultBindingMode: BindingMode.OneWay);

        public object UseAssembly
        {
            get => GetValue(UseAssemblyProperty);
            set => SetValue(UseAssemblyProperty, value);
        }

        private const string nameAspect = "Aspect";
        /// <summary>
        /// Picks the SVG scale factor at paint time: Uniform takes the smaller axis ratio,
        /// UniformToFill the larger, and AspectFitFill the ratio of the canvas's longer side.
        /// </summary>
        public static readonly BindableProperty AspectProperty =
            BindableProperty.Create(nameAspect, typeof(BitmapStretch), typeof(SvgIcon), BitmapStretch.Uniform, defaultBindingMode: BindingMode.OneWay, propertyChanged: RedrawCanvas);
        public BitmapStretch Aspect
        {
            get => (BitmapStretch)GetValue(AspectProperty);
            set => SetValue(AspectProperty, value);
        }

        private const string nameUseGradient = "UseGradient";
        /// <summary>
        /// When true, both text and SVG are filled with a linear gradient from StartColor to
        /// EndColor, and TintColor is ignored for the SVG.
        /// </summary>
        public static readonly BindableProperty UseGradientProperty =
            BindableProperty.Create(nameUseGradient, typeof(bool), typeof(SvgIcon), false, defaultBindingMode: BindingMode.OneWay, propertyChanged: RedrawCanvas);

        public bool UseGradient
        {
            get => (bool)GetValue(UseGradientProperty);
            set => SetValue(UseGradientProperty, value);
        }

        private const string nameIsGhost = "IsGhost";
        /// <summary>
        /// When true, painting clears the canvas and draws nothing, while the loaded content is
        /// kept.
        /// </summary>
        public static readonly BindableProperty IsGhostProperty =
            BindableProperty.Create(nameIsGhost, typeof(bool), typeof(SvgIcon), false, defaultBindingMode: BindingMode.OneWay, propertyChanged: RedrawCanvas);

        public bool IsGhost
        {
            get => (bool)GetValue(IsGhostProperty);
            set => SetValue(IsGhostProperty, value);
        }
        private const string nameFontAwesomePrimaryColor = "FontAwesomePrimaryColor";
        /// <summary>
        /// Color.Default means the fa-primary class attribute is left as is. There is no
        /// propertyChanged callback; OnPropertyChanged rebuilds the image from SvgString or the
        /// file, so the fill is applied.
        /// </summary>
        public static readonly BindableProperty FontAwesomePrimaryColorProperty =
            BindableProperty.Create(nameFontAwesomePrimaryColor, typeof(Color), typeof(SvgIcon), Xamarin.Forms.Color.Default, defaultBindingMode: BindingMode.OneWay);

        public Color FontAwesomePrimaryColor
        {
            get =>(Color)GetValue(FontAwesomePrimaryColorProperty);
            set => SetValue(FontAwesomePrimaryColorProperty, value);
        }

        private const string nameFontAwesomeSecondaryColor = "FontAwesomeSecondaryColor";
        public static readonly BindableProperty FontAwesomeSecondaryColorProperty =
            BindableProperty.Create(nameFontAwesomeSecondaryColor, typeof(Color), typeof(SvgIcon), Xamarin.Forms.Color.Default, defaultBindingMode: BindingMode.OneWay);

        public Color FontAwesomeSecondaryColor
        {
            get => (Color)GetValue(FontAwesomeSecondaryColorProperty);
            set => SetValue(FontAwesomeSecondaryColorProperty, value);
        }

        private const string nameStartColor = "StartColor";
        /// <summary>
        /// First gradient stop, used at the start point given by StartXRatio and StartYRatio.
        /// </summary>
        public static readonly BindableProperty StartColorProperty =
            BindableProperty.Create(nameStartColor, typeof(Color), typeof(SvgIcon), Color.DarkGray, defaultBindingMode: BindingMode.OneWay, propertyChanged: RedrawCanvas);
        public Color StartColor
        {
            get => (Color)GetValue(StartColorProperty);
            set => SetValue(StartColorProperty, value);
        }

        private const string nameEndColor = "EndColor";
        public static readonly BindableProperty EndColorProperty =
            BindableProperty.Create(nameEndColor, typeof(Color), typeof(SvgIcon), Color.Gray, defaultBindingMode: BindingMode.OneWay, propertyChanged: RedrawCanvas);
        public Color EndColor
        {
            get => (Color)GetValue(EndColorProperty);
            set => SetValue(EndColorProperty, value);
        }

        private const string nameTintColor = "TintColor";
        /// <summary>
        /// Transparent turns SVG tinting off. For text, this is also the paint color when no
        /// gradient is used.
        /// </summary>
        public static readonly BindableProperty TintColorProperty =
            BindableProperty.Create(nameTintColor, typeof(Color), typeof(SvgIcon), Color.Transparent, defaultBindingMode: BindingMode.OneWay, propertyChanged: RedrawCanvas);
        public Color TintColor
        {
            get => (Color)GetValue(TintColorProperty);
            set => SetValue(TintColorProperty, value);
        }

        private const string nameGradientBlendMode = "GradientBlendMode";
        /// <summary>
        /// Blend mode used to draw the gradient rectangle over the already drawn SVG. The SrcIn
        /// default keeps gradient pixels only where the icon has drawn pixels.
        /// </summary>
        public static readonly BindableProperty GradientBlendModeProperty =
            BindableProperty.Create(nameGradientBlendMode, typeof(SKBlendMode), typeof(SvgIcon), SKBlendMode.SrcIn, defaultBindingMode: BindingMode.OneWay, propertyChanged: RedrawCanvas);
        public SKBlendMode GradientBlendMode
        {
            get => (SKBlendMode)GetValue(GradientBlendModeProperty);
            set => SetValue(GradientBlendModeProperty, value);
        }

        private const string nameStartXRatio = "StartXRatio";
        /// <summary>
        /// The gradient ratio properties are fractions of the canvas pixel size. With the defaults
        /// on a 200x100 canvas, the gradient runs from (20,100) to (180,10), bottom-left toward
        /// top-right.
        /// </summary>
        public static readonly BindableProperty StartXRatioProperty =
            BindableProperty.Create(nameStartXRatio, typeof(float), typeof(SvgIcon), 0.1f, defaultBindingMode: BindingMode.OneWay, propertyChanged: RedrawCanvas);
        public float StartXRatio
        {
            get => (float)GetValue(StartXRatioProperty);
            set => SetValue(StartXRatioProperty, value);
        }

        private const string nameStartYRatio = "StartYRatio";
        public static readonly BindableProperty StartYRatioProperty =
            BindableProperty.Create(nameStartYRatio, typeof(float), typeof(SvgIcon), 1.0f, defaultBindingMode: BindingMode.OneWay, propertyChanged: RedrawCanvas);
        public float StartYRatio
        {
            get => (float)GetValue(StartYRatioProperty);
            set => SetValue(StartYRatioProperty, value);
        }

        private const string nameEndXRatio = "EndXRatio";
        public static readonly BindableProperty EndXRatioProperty =
            BindableProperty.Create(nameEndXRatio, typeof(float), typeof(SvgIcon), 0.9f, defaultBindingMode: BindingMode.OneWay, propertyChanged: RedrawCanvas);
        public float EndXRatio
        {
            get => (float)GetValue(EndXRatioProperty);
            set => SetValue(EndXRatioProperty, value);
        }

        private const string nameEndYRatio = "EndYRatio";
        public static readonly BindableProperty EndYRatioProperty =
            BindableProperty.Create(nameEndYRatio, typeof(float), typeof(SvgIcon), 0.1f, defaultBindingMode: BindingMode.OneWay, propertyChanged: RedrawCanvas);
        public float EndYRatio
        {
            get => (float)GetValue(EndYRatioProperty);
            set => SetValue(EndYRatioProperty, value);
        }

        private const string nameText = "Text";
        /// <summary>
        /// Drawn only when no SVG image is loaded and this is non-empty.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameText, typeof(string), typeof(SvgIcon), String.Empty, defaultBindingMode: BindingMode.OneWay, propertyChanged: RedrawCanvas);
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        private const string nameFontSize = "FontSize";
        /// <summary>
        /// Given in control units; painting multiplies it by Core.DisplayDensity to get the Skia
        /// text size in pixels.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameFontSize, typeof(double), typeof(SvgIcon), 12.0, defaultBindingMode: BindingMode.OneWay, propertyChanged: RedrawCanvas);
        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        private const string nameFontFamily = "FontFamily";
        public static readonly BindableProperty FontFamilyProperty =
            BindableProperty.Create(nameFontFamily, typeof(string), typeof(SvgIcon), null, defaultBindingMode: BindingMode.OneWay, propertyChanged: RedrawCanvas);
        public string FontFamily
        {
            get => (string)GetValue(FontFamilyProperty);
            set => SetValue(FontFamilyProperty, value);
        }

        private const string nameSvgHorizontalOptions = "SvgHorizontalOptions";
        /// <summary>
        /// Neither alignment property has a redraw callback, so a change shows on the next paint
        /// that is triggered some other way.
        /// </summary>
        public static readonly BindableProperty SvgHorizontalOptionsProperty =
            BindableProperty.Create(nameSvgHorizontalOptions, typeof(LayoutAlignment), typeof(SvgIcon), LayoutAlignment.Center, defaultBindingMode: BindingMode.OneWay);
        public LayoutAlignment SvgHorizontalOptions
        {
            get => (LayoutAlignment)GetValue(SvgHorizontalOptionsProperty);
            set => SetValue(SvgHorizontalOptionsProperty, value);
        }

        private const string nameSvgVerticalOptions = "SvgVerticalOptions";
        public static readonly BindableProperty SvgVerticalOptionsProperty =
            BindableProperty.Create(nameSvgVerticalOptions, typeof(LayoutAlignment), typeof(SvgIcon), LayoutAlignment.Center, defaultBindingMode: BindingMode.OneWay);
        public LayoutAlignment SvgVerticalOptions
        {
            get => (LayoutAlignment)GetValue(SvgVerticalOptionsProperty);
            set => SetValue(SvgVerticalOptionsProperty, value);
        }

        /// <summary>
        /// Backing store for the image property: the SVG markup actually painted, after any fill
        /// replacement.
        /// </summary>
        private string _image;
        private const string nameSvgString = "SvgString";
        /// <summary>
        /// Raw SVG markup. Changes are handled in OnPropertyChanged rather than by a
        /// propertyChanged callback.
        /// </summary>
        public static readonly BindableProperty SvgStringProperty =
            BindableProperty.Create(nameSvgString, typeof(string), typeof(SvgIcon), string.Empty, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// The single drawing surface. It becomes the control's Content and raises PaintSurface
        /// whenever it is invalidated.
        /// </summary>
        private readonly SKCanvasView _canvasView = new SKCanvasView();

        public SvgIcon()
        {
            // Start alignment keeps a parent layout from stretching the control by default, and
            // zero padding lets the canvas take the whole area.
            HorizontalOptions = Xamarin.Forms.LayoutOptions.Start;
            VerticalOptions = Xamarin.Forms.LayoutOptions.Start;
            Padding = new Thickness(0);
            Content = _canvasView;
            _canvasView.PaintSurface += CanvasViewOnPaintSurface;
        }

        /// <summary>
        /// Reads a font from a manifest resource in the assembly that contains this code, under a
        /// fixed prefix plus the given name. Returns null when no such resource exists.
        /// </summary>
        public static SKTypeface GetTypeface(string fullFontName)
        {
            var resource = Assembly
                .GetExecutingAssembly()
                .GetManifestResourceStream($"ClassLibrary1.Font.{fullFontName}");
            return resource == null ? null : SKTypeface.FromStream(resource);
        }

        /// <summary>
        /// Runs on each canvas invalidation. It draws the SVG when image is non-empty, otherwise
        /// Text if that is set; with neither, the canvas is left cleared.
        /// </summary>
        private void CanvasViewOnPaintSurface(object sender, SKPaintSurfaceEventArgs args)
        {
            var canvas = args.Surface.Canvas;
            // Clearing first keeps the previous frame from showing through, including in the
            // IsGhost and empty cases.
            canvas.Clear();

            if (IsGhost)
                return;

            // Text is drawn only as a fallback; a loaded SVG takes priority over Text.
            if (string.IsNullOrEmpty(image) && !string.IsNullOrEmpty(Text))
            {
                var info = args.Info;
                var surface = args.Surface;

                var paint = new SKPaint
                {
                    Color = TintColor.ToSKColor(),
                    TextSize = (float)this.FontSize * Core.DisplayDensity,
                    IsAntialias = true,
                    Typeface = CustomFontManager.Instance.GetFont(FontFamily)
                };

                if (UseGradient)
                {
                    // Gradient points are in canvas pixels, computed from the ratio properties the
                    // same way as in the SVG branch.
                    paint.Shader = SKShader.CreateLinearGradient(
                       new SKPoint(info.Width * StartXRatio, info.Height * StartYRatio),
                       new SKPoint(info.Width * EndXRatio, info.Height * EndYRatio),
                       new SKColor[] { StartColor.ToSKColor(), EndColor.ToSKColor() },
                       null,
                       SKShaderTileMode.Clamp);
                }

                var textBounds = new SKRect();
                // The measured bounds are relative to the baseline origin, so their midpoint gives
                // the offset needed for centering.
                paint.MeasureText(Text, ref textBounds);

                // The integer halves of Width and Height drop a trailing half pixel. For example,
                // a width of 101 gives 50, and with a bounds MidX of 20 the text starts at x=30.
                float xText = info.Width / 2 - textBounds.MidX;
                float yText = info.Height / 2 - textBounds.MidY;

                canvas.DrawText(Text, xText, yText, paint);
                // The shader and paint are native Skia objects, so they are released right after
                // drawing.
                paint.Shader?.Dispose();
                paint.Dispose();
            }
            else if (!string.IsNullOrEmpty(image))
            {
                // The markup is parsed again on every paint; only the string is cached, not the
                // SKSvg picture.
                byte[] byteArray = Encoding.UTF8.GetBytes(image);
                using (var stream = new MemoryStream(byteArray))
                {
                    var svgImage = new SKSvg();
                    svgImage.Load(stream);

                    var info = args.Info;

                    // center the content
                    canvas.Translate(info.Width / 2f, info.Height / 2f);

                    // get the size of the svg content
                    var content = svgImage.ViewBox;

                    // The per-axis pixels per SVG unit. For a 200x100 canvas and a 50x50 view box,
                    // horRatio is 4 and vertRatio is 2.
                    var horRatio = info.Width / content.Width;
                    var vertRatio = info.Height / content.Height;

                    // calculate the scaling need to fit to screen
                    float scaleX = Math.Min(horRatio, vertRatio);
                    // Continuing that example: Uniform uses 2, UniformToFill uses 4, and
                    // AspectFitFill uses 4 because the width is not less than the height.
                    if (Aspect == BitmapStretch.UniformToFill)
                        scaleX = Math.Max(horRatio, vertRatio);
                    else if (Aspect == BitmapStretch.AspectFitFill)
                    {
                        if (info.Width < info.Height)
                            scaleX = info.Height / content.Height;
                        else
                            scaleX = info.Width / content.Width;
                    }

                    // Both axes start with the same factor, and alignment Fill may replace one of
                    // them below. The default translation centers the view box on the canvas
                    // center set above.
                    float scaleY = scaleX;
                    float translateX = -content.MidX;
                    float translateY = -content.MidY;

                    //---------------------------
                    if (SvgVerticalOptions == LayoutAlignment.Fill)
                    {
                        // Vertical Fill stretches the Y axis to the canvas height and keeps
                        // vertical centering.
                        scaleY = vertRatio;

                    }
                    else if (SvgVerticalOptions == LayoutAlignment.Start)
                    {
                        // t is the spare height in SVG units. With a height of 100, a cull height
                        // of 50 and a scale of 1, t is 50, and shifting by t/2 moves the content's
                        // middle to y=25, putting its top edge at 0.
                        float sizeY = svgImage.Picture.CullRect.Height * scaleX;
                        float t = (info.Height - sizeY) / scaleX;
                        translateY = -(content.MidY + t / 2);
                    }
                    else if (SvgVerticalOptions == LayoutAlignment.End)
                    {
                        float sizeY = svgImage.Picture.CullRect.Height * scaleX;
                        float t = (info.Height - sizeY) / scaleX;
                        // The mirror of Start: the content moves down by half the spare height, so
                        // its bottom edge meets the canvas bottom.
                        translateY = -content.MidY + t / 2;
                    }

                    //------------------------
                    if (SvgHorizontalOptions == LayoutAlignment.Fill)
                    {
                        // The vertical block has already used the uniform scaleX. Horizontal Fill
                        // overwrites scaleX only after that, so the order of the two blocks
                        // affects the result.
                        scaleX = horRatio;

                    }
                    else if (SvgHorizontalOptions == LayoutAlignment.Start)
                    {
                        float sizeX = svgImage.Picture.CullRect.Width * scaleX;
                        float t = (info.Width - sizeX) / scaleX;
                        translateX = -(content.MidX + t / 2);
                    }
                    else if (SvgHorizontalOptions == LayoutAlignment.End)
                    {
                        float sizeX = svgImage.Picture.CullRect.Width * scaleX;
                        float t = (info.Width - sizeX) / scaleX;
                        translateX = -content.MidX + t / 2;
                    }
                    //-------------------

                    canvas.Scale(scaleX, scaleY);
                    // This translation comes after Scale, so its values are in SVG units, not
                    // pixels.
                    canvas.Translate(translateX, translateY);

                    // The SrcIn color filter keeps each drawn pixel's alpha but replaces its color
                    // with TintColor, turning the whole icon into one color.
                    if (TintColor != Xamarin.Forms.Color.Transparent && !UseGradient)
                    {
                        using (var paint = new SKPaint())
                        {
                            paint.IsAntialias = true;

                            paint.ColorFilter = SKColorFilter.CreateBlendMode(TintColor.ToSKColor(), SKBlendMode.SrcIn);
                            canvas.DrawPicture(svgImage.Picture, paint);
                        }
                    }
                    else
                    if (UseGradient)
                    {
                        // The picture is drawn unmodified first, so the gradient rectangle below
                        // can blend with its pixels.
                        canvas.DrawPicture(svgImage.Picture,
                            default(SKPaint));

                        // Removes the centering, scale and translation, so the gradient rectangle
                        // and its points are in raw canvas pixels.
                        canvas.ResetMatrix();

                        using (var paint = new SKPaint())
                        {
                            paint.IsAntialias = true;

                            paint.Shader = SKShader.CreateLinearGradient(
                                new SKPoint(info.Width * StartXRatio,
                                            info.Height * StartYRatio),
                                new SKPoint(info.Width * EndXRatio,
                                            info.Height * EndYRatio),
                                new SKColor[] { StartColor.ToSKColor(), EndColor.ToSKColor() },
                                null,
                                SKShaderTileMode.Clamp);

                            // With the default SrcIn, the rectangle leaves gradient color only
                            // over the icon's drawn pixels.
                            paint.BlendMode = GradientBlendMode;

                            canvas.DrawRect(info.Rect, paint);
                            paint.Shader.Dispose();
                        }
                    }
                    else
                    {
                        canvas.DrawPicture(svgImage.Picture,
                            default(SKPaint));
                    }

                }

            }

        }

        /// <summary>
        /// Every SVG source path ends here. A change in value updates HasContent and repaints; an
        /// unchanged value does nothing.
        /// </summary>
        protected string image
        {
            get => _image;
            set
            {
                if (_image != value)
                {
                    _image = value;
                    // Any non-empty markup counts as content, even if it later fails to draw
                    // anything.
                    HasContent = !string.IsNullOrEmpty(value);
                    _canvasView?.InvalidateSurface();
                }
            }
        }

        /// <summary>
        /// Keeps the two SVG sources in order. Whichever of IconFilePath or SvgString was changed
        /// is used if it is non-empty, otherwise the other one is used; when both are empty, the
        /// image is cleared.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // A new UseAssembly matters only when there is a file path to resolve against it.
            if (propertyName == nameUseAssembly)
            {
                if (!string.IsNullOrEmpty(IconFilePath))
                    this.UpdateImageFromFile();
            }
            else
            {
                // This comparison depends on the name registered for IconFilePathProperty matching
                // nameof(IconFilePath).
                if (propertyName == nameof(IconFilePath))
                {
                    if (string.IsNullOrEmpty(IconFilePath) && string.IsNullOrEmpty(SvgString))
                        this.image = "";

                    else if (!string.IsNullOrEmpty(IconFilePath))
                        this.UpdateImageFromFile();

                    else this.UpdateImageFromString(SvgString);
                }
                else
                if (propertyName == nameSvgString)
                {
                    // A non-empty SvgString wins over a file path. Setting it to empty falls back
                    // to the file if one is set.
                    if (string.IsNullOrEmpty(IconFilePath) && string.IsNullOrEmpty(SvgString))
                        this.image = "";

                    else if (!string.IsNullOrEmpty(SvgString))
                        this.UpdateImageFromString(SvgString);

                    else this.UpdateImageFromFile();
                }
                else
                if (propertyName == nameFontAwesomePrimaryColor ||
                    propertyName == nameFontAwesomeSecondaryColor)
                {
                    // The colors are applied by text replacement, so the image is rebuilt from its
                    // source. SvgString is preferred, and the file is used when SvgString is
                    // empty.
                    if (!string.IsNullOrEmpty(SvgString))
                        this.UpdateImageFromString(SvgString);
                    else 
                        this.UpdateImageFromFile();
                }
            }

        }

        /// <summary>
        /// Applies the FontAwesome fill colors to the markup and stores the result as image. Null
        /// or empty input clears the image.
        /// </summary>
        protected void UpdateImageFromString(string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                image = "";
                return;
            };

            if (FontAwesomePrimaryColor != Color.Default)
            {
                // Only the exact text class="fa-primary" with double quotes is matched. The whole
                // attribute is replaced by a fill attribute holding the color's hex string.
                source = source.Replace("class=\"fa-primary\"",
                    $"fill=\"{FontAwesomePrimaryColor.ToHex()}\"");
            }
            if (FontAwesomeSecondaryColor != Color.Default)
            {
                source = source.Replace("class=\"fa-secondary\"",
                    $"fill=\"{FontAwesomeSecondaryColor.ToHex()}\"");
            }

            image = source;

            // Invalidates even when image did not change, so a repaint is requested in every case.
            _canvasView?.InvalidateSurface();
        }

        /// <summary>
        /// Loads markup from a manifest resource and passes it through UpdateImageFromString, so
        /// the FontAwesome colors also apply to file icons.
        /// </summary>
        protected void UpdateImageFromFile()
        {
            // Clears SvgString so the file becomes the source. If SvgString held text, this raises
            // its change in OnPropertyChanged, which with IconFilePath set calls this method
            // again; the inner call finds SvgString already empty and loads the file.
            SvgString = "";

            if (string.IsNullOrEmpty(IconFilePath))
            {

                image = "";
                return;
            }

            Assembly assembly;
            // The resource is looked up in the UseAssembly object's assembly, or otherwise in the
            // assembly of this control's runtime type.
            if (UseAssembly != null)
                assembly = this.UseAssembly.GetType().Assembly;
            else
                assembly = this.GetType().Assembly;

            var assemblyName = assembly.GetName().Name;

            this._part1 = assemblyName + ".Images.";


            // The ID is the assembly's simple name, then ".Images.", then the path. For example,
            // assembly App with path icons.home.svg gives App.Images.icons.home.svg.
            var resourceID =  _part1 + IconFilePath;

            using (var stream = assembly.GetManifestResourceStream(resourceID))
            {
                if (stream == null)
                {
                    // When no resource has that ID, the image is cleared rather than keeping the
                    // previous icon.
                    image = "";
                    return;
                }

                string xml = "";

                using (StreamReader reader = new StreamReader(stream))
                {
                    xml = reader.ReadToEnd();
                    // The text read here goes through the same color replacement and assignment as
                    // SvgString input.
                    UpdateImageFromString(xml);
                }

            }

            _canvasView?.InvalidateSurface();
        }

        /// <summary>
        /// Shared propertyChanged callback for the appearance properties. It only requests a
        /// repaint, and the paint handler reads the new values.
        /// </summary>
        private static void RedrawCanvas(BindableObject bindable, object oldvalue, object newvalue)
        {
            (bindable as SvgIcon)?._canvasView.InvalidateSurface();
        }

        /// <summary>
        /// Holds the resource ID prefix from the most recent file load.
        /// </summary>
        private string _part1;

        public string SvgString
        {
            get => (string)GetValue(SvgStringProperty);
            set => SetValue(SvgStringProperty, value);
        }

        /// <summary>
        /// OneWayToSource pushes the value set by the image property out to a bound source, so a
        /// view model can observe whether an icon is loaded.
        /// </summary>
        public static readonly BindableProperty HasContentProperty =
     BindableProperty.Create(nameHasContent, typeof(bool), typeof(SvgIcon), false, defaultBindingMode: BindingMode.OneWayToSource);

        private const string nameHasContent = "HasContent";
        public bool HasContent
        {
            get => (bool)GetValue(HasContentProperty);
            set => SetValue(HasContentProperty, value);
        }

        /// <summary>
        /// The registered name must stay equal to nameof(IconFilePath), because OnPropertyChanged
        /// compares against nameof.
        /// </summary>
        public static readonly BindableProperty IconFilePathProperty =
           BindableProperty.Create("IconFilePath", typeof(string), typeof(SvgIcon), default(string),BindingMode.OneWay);

        public string IconFilePath
        {
            get => (string)GetValue(IconFilePathProperty);
            set => SetValue(IconFilePathProperty, value);
        }
    }
}
