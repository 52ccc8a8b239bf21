/*
 * Draws one centred, stroked rectangle per item in ItemsSource on a transparent Skia canvas view,
 * labels each with its focal distance at a corner, and, when fog is on, fills everything outside
 * the frame whose Id equals OuterFrameId. Changes to size, focal length or rotation reach Update
 * and UpdateViewport through OnPropertyChanged or SizeChanged. UpdateViewport calls each item's
 * UpdateViewport, picks the largest frame that fits as OuterFrameId and invalidates the view, and
 * the paint handler then calls RenderFrames at screen density. RenderOverPhoto reuses RenderFrames
 * on an offscreen surface sized from the view's layout size, draws the photo beneath it, and
 * passes the surface to ToStream, which rotates it by SensorRotation and encodes it.
 */
using System;
using System.IO;
using System.Linq;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System.Collections.Generic;
using NorvoNia.Forms.Controls.Skia;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace NorvoNia.Forms.Content.Camera.Controls
{
    /// <summary>
    /// Dispose unhooks only PaintSurface; the SizeChanged handler attached in the constructor stays
    /// attached.
    /// </summary>
    public class ViewportFrames : SKCanvasView, IDisposable
    {
        /// <summary>
        /// Optional callback invoked at the end of every RenderFrames call, on screen and on
        /// photos, after all frames, so it paints on top; it receives the horizontal scale and the
        /// sensor rotation but not the vertical scale.
        /// </summary>
        public Action<SKImageInfo, SKCanvas, double, double> RenderOverlay;

        /// <summary>
        /// Equals the FontFamily property's name, so OnPropertyChanged sends a FontFamily change
        /// down the UpdateFont path.
        /// </summary>
        private const string nameFontFamily = "FontFamily";
        private bool _SavingToFile = false;
        /// <summary>
        /// Set by the first UpdateViewport pass that has items, so OnInitialized fires at most once
        /// per instance.
        /// </summary>
        private bool initialized = false;
        string _OuterFrameId;
        /// <summary>
        /// A change only invalidates the surface; the label paints take their typeface from
        /// TypeFace, not from this value.
        /// </summary>
        public static readonly BindableProperty FontFamilyProperty =
            BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(ViewportFrames), default(string),
                BindingMode.OneWay, null, propertyChanged: RedrawCanvas);
        public string FontFamily
        {
            get { return (string) GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        /// <summary>
        /// Only requests a repaint; called from the constructor and when FontFamily changes.
        /// </summary>
        private void UpdateFont()
        {
            InvalidateSurface();
        }

        /// <summary>
        /// Serialises UpdateViewport so two callers cannot interleave the per-item updates with the
        /// choice of OuterFrameId.
        /// </summary>
        private object _lockUpdateViewport = new object();

        /// <summary>
        /// Anchors the view at the start edges with a transparent background, and wires painting
        /// and size changes; PaintSurface is unhooked again in Dispose.
        /// </summary>
        public ViewportFrames()
        {
            this.HorizontalOptions = LayoutOptions.Start;
            this.VerticalOptions = LayoutOptions.Start;
            this.BackgroundColor = Color.Transparent;
            UpdateFont();
            this.PaintSurface += this.CanvasViewOnPaintSurface;
            this.SizeChanged += OnSizeChanged;
        }

        /// <summary>
        /// A size change re-runs Update, so frame sizes and the outer frame follow the new layout.
        /// </summary>
        void OnSizeChanged(object sender, EventArgs e)
        {
            Update();
        }

        public void Dispose()
        {
            this.PaintSurface -= CanvasViewOnPaintSurface;
        }

        /// <summary>
        /// Device pixels per layout unit. If it is left at 0, the first paint derives it from the
        /// canvas pixel width over the view Width, e.g. 1080 / 360 = 3. UpdateViewport also uses it
        /// as its fit tolerance, so that tolerance is 0 until the first paint unless this is set
        /// earlier.
        /// </summary>
        public float Density { get; set; }

        private static float _scaleResampleText = 3;

        /// <summary>
        /// Colour of the 4.5-pixel stroked halo drawn under each label so the text stays readable
        /// over any background; static, so every instance shares it.
        /// </summary>
        public static SKColor ColorOutline = SkiaSharp.Views.Forms.Extensions.ToSKColor(Color.FromHex("#99000000"));
        /// <summary>
        /// scaleX and scaleY convert frame sizes from layout units to canvas pixels, while stroke
        /// width, label size and label offset follow scaleX only. sensor picks the label placement
        /// and rotation; 0 draws the label upright at the frame's bottom-right inside corner.
        /// </summary>
        public void RenderFrames(SKImageInfo info, SKCanvas canvas, double scaleX = 1, double scaleY = 1, double sensor = 0)
        {
            // With no items, only the overlay callback below draws anything.
            if (ItemsSource != null && ItemsSource.Count > 0)
            {
                // At scale 3 the stroke is 3 px, the label offset 6 px and the text size 36 px.
                float strokeWidth = (float)(1 * scaleX);
                int textOffsetY = (int) (2 * scaleX);
                // Four paints: the coloured frame stroke, a translucent dark copy of it used as a
                // shadow, the label fill, and the label halo, whose 4.5-pixel width does not
                // follow the scale.
                using (var paintStroke = new SKPaint
                {
                    Style = SKPaintStyle.Stroke,
                    StrokeWidth = strokeWidth,
                    StrokeCap = SKStrokeCap.Square,
                    Color = FramesColor.ToSKColor()
                })
                using (var paintStrokeShadow = new SKPaint
                {
                    Style = SKPaintStyle.Stroke,
                    StrokeWidth = strokeWidth,
                    Color = SKColor.Parse("#33000000"),
                    StrokeCap = SKStrokeCap.Square
                })
                using (var textPaint = new SKPaint
                {
                    TextSize= (float)(12 * scaleX),
                    Color = AnnotationColor.ToSKColor(),
                    Typeface = TypeFace,
                    IsAntialias = true
                })
                using (var textPaintOutline= new SKPaint
                {
                    TextSize = (float)(12 * scaleX),
                    Color = ColorOutline,
                    StrokeWidth = 4.5f,
                    IsStroke=true,
                    IsAntialias = true,
                    Typeface = TypeFace
                })
                {
                    foreach (var item in ItemsSource)
                    {
                        // Every frame is centred. For example, a 300×200 frame at scale 3 on a
                        // 1080×1920 canvas becomes 900×600 with left (1080-900)/2 = 90 and top
                        // (1920-600)/2 = 660.
                        float width = (float) (item.FrameWidth * scaleX);
                        float height = (float) (item.FrameHeight * scaleY);
                        float left = ((float) info.Width - width) / 2f;
                        float top = ((float) info.Height - height) / 2f;

                        // Fog is drawn only for the item chosen as OuterFrameId, and before that
                        // item's frame and label, so its lines stay above the fog. Frames drawn
                        // earlier in the list are dimmed where they lie outside it, while later
                        // ones are not.
                        if (OuterFrameId == item.Id && FogEnabled)
                        {
                            // Save and Restore confine the difference clip to the fog fill, so
                            // frames and labels drawn afterwards are not clipped.
                            canvas.Save();
                            // The hole is the frame shrunk by one stroke width and capped at the
                            // canvas size, so an oversized frame leaves a hole as large as the
                            // canvas.
                            float crop = width - paintStroke.StrokeWidth;
                            if (crop >= info.Width)
                            {
                                crop = info.Width;
                            }

                            float cropHeight = height - paintStroke.StrokeWidth;
                            if (cropHeight > info.Height)
                            {
                                cropHeight = info.Height;
                            }

                            SKRect clipView = new SKRect( 
                                0, 0, crop, cropHeight
                                );
                            // Centres the hole in the canvas, clamping negative offsets to 0.
                            var left1 = ((float)info.Width - clipView.Width) / 2;
                            if (left1 < 0)
                            {
                                left1 = 0;
                            }

                            var top1 = ((float) info.Height - clipView.Height) / 2;
                            if (top1 < 0)
                            {
                                top1 = 0;
                            }
                            clipView.Offset(new SKPoint(left1,top1));

                            // Hole edges that lie exactly on the left or right canvas edge are
                            // moved 0.1 px inward; the top and bottom edges are left as they are.
                            if (clipView.Left==0)
                            {
                                clipView.Left = 0.1f;
                            }

                            if (clipView.Right == info.Width)
                            {
                                clipView.Right = info.Width - 0.1f;
                            }

                            SKPath clipPath = new SKPath();
                            clipPath.AddRect(clipView, SKPathDirection.Clockwise);
                            // The difference clip leaves only the area outside the hole paintable,
                            // so the full-canvas fill below dims just the surroundings.
                            canvas.ClipPath(clipPath, SKClipOperation.Difference);
                            clipPath.Dispose();

                            var shadow = new SKPaint() {Style = SKPaintStyle.StrokeAndFill, Color = FogColor.ToSKColor()};
                            canvas.DrawRect(0, 0, info.Width, info.Height, shadow);
                            shadow.Dispose();
                            canvas.Restore();

                        }

                        // A preset focal distance of 35 gives the label "35 mm".
                        var txt = $"{item.Preset.FocalDistance} mm";
                        var textSize = textPaint.TextSize;
                        var textLength = textPaint.MeasureText(txt);
                        // Default placement right-aligns the label just inside the right edge,
                        // with its baseline just above the bottom edge. With left 90, width 900,
                        // stroke 3, offset 6 and a 120-px label, x = 90 + 900 - 120 - 3 - 6 = 861.
                        var rectLeft = left + width - textLength - strokeWidth - textOffsetY;
                        var rectTop = top + height - strokeWidth - textOffsetY;

                        // For 90, 180 and 270 the start point is shifted so that, after rotation
                        // about the label's centre, the text lands near the bottom-left, top-left
                        // or top-right corner respectively; any other non-zero value keeps the
                        // default point but is still rotated.
                        if (sensor!=0)
                        {
                            if (sensor==90)
                            {
                                rectLeft = left - textLength / 2f- textSize / 2  + strokeWidth + textOffsetY;
                                rectTop = top+height - textLength / 2f- textSize / 2 - strokeWidth - textOffsetY;
                            }
                            else
                                if (sensor == 270)
                                {
                                    rectLeft = left + width - textLength / 2f + textSize / 2 - strokeWidth - textOffsetY ;
                                    rectTop = top + textLength / 2f - textSize / 2 + strokeWidth + textOffsetY;
                                }
                                else
                                    if (sensor == 180)
                                    {
                                        rectLeft = left + strokeWidth + textOffsetY ;
                                        rectTop = top - strokeWidth - textOffsetY;
                                    }

                        }

                        // The shadow is drawn first, one stroke width down and right, so the
                        // coloured stroke sits over it; this DrawRect overload takes x, y, width
                        // and height.
                        canvas.DrawRect(left + strokeWidth, top + strokeWidth, width, height, paintStrokeShadow);
                        canvas.DrawRect(left, top, width, height, paintStroke);

                        if (sensor!=0)
                        {
                            canvas.Save();
                            // The pivot is the label's horizontal centre, half a text size below
                            // the baseline point, so the text turns roughly in place.
                            canvas.RotateDegrees((float)sensor, rectLeft+textLength/2, rectTop + textSize / 2);
                            canvas.DrawText(txt,
                                rectLeft,
                                rectTop,
                                textPaintOutline);
                            canvas.DrawText(txt,
                                rectLeft,
                                rectTop,
                                textPaint);
                            canvas.Restore();

                        }
                        else
                        {
                            // The halo is drawn before the fill so the fill sits inside the dark
                            // outline.
                            canvas.DrawText(txt,
                                rectLeft,
                                rectTop,
                                textPaintOutline);

                            canvas.DrawText(txt,
                                rectLeft,
                                rectTop,
                                textPaint);
                        }

                    }
                }
            }

            // Runs whether or not there are items, after every frame and label.
            if (RenderOverlay != null)
            {
                RenderOverlay.Invoke(info, canvas, scaleX, sensor);
            }
        }

        /// <summary>
        /// On iOS the action is queued on the main thread and this method returns before it runs;
        /// on other platforms it runs synchronously on the calling thread.
        /// </summary>
        public static void ExecuteWithPlatformFix(Action action)
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                MainThread.BeginInvokeOnMainThread(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Creates an offscreen surface the size of this view times the rescale factors. It draws
        /// the bitmap through a SkiaImage set to fill and centre with the given zoom and sensor
        /// rotation, draws the frames over it with the same scales and, as on the screen, this view's
        /// SensorRotation, and returns ToStream's JPEG at quality 90, or null if the surface cannot be
        /// created or encoding fails.
        /// </summary>
        public async Task<Stream> RenderOverPhoto(SKBitmap bitmap,
            double rescaleCanvasX, double rescaleCanvasY, int previewWidth, int previewHeight,
            double zoomCapturedPhotoX = 1, double zoomCapturedPhotoY = 1,
            double sensorRotation = 0)

        {
            // The output size comes from the view's current layout size, so a view that has not
            // been laid out yields an empty size, which the null-surface branch below reports.
            double w = Width;
            double h = Height;

            double scaleX = rescaleCanvasX;
            double scaleY = rescaleCanvasY;

            // For 90 and 270 the scales are swapped so the surface matches a transposed image; for
            // example, rescale factors 4 and 3 become scaleX 3 and scaleY 4.
            if (sensorRotation == 90 || sensorRotation == 270)
            {
                scaleX = rescaleCanvasY;
                scaleY = rescaleCanvasX;
            }

            int width = (int) (w * scaleX);
            int height = (int) (h * scaleY);
            var info = new SKImageInfo(width, height);
            using (SKSurface surface = SKSurface.Create(info))
            {
                if (surface == null)
                {
                    Console.WriteLine($"Cannot create SKSurface {width}x{height}");
                    return null;
                }

                var canvas = surface.Canvas;
                // Gray shows through wherever the image does not cover the surface.
                canvas.Clear(SKColors.Gray);

                var preview = new SkiaImage()
                {
                    SensorRotation = sensorRotation,
                    HorizontalAlignment = BitmapAlignment.Center,
                    VerticalAlignment = BitmapAlignment.Center,
                    Aspect = BitmapStretch.UniformToFill,
                    ZoomX = zoomCapturedPhotoX,
                    ZoomY = zoomCapturedPhotoY,
                    Bitmap = bitmap
                };
                preview.RenderImage(info, canvas);

                await Task.Delay(50);

                RenderFrames(info, canvas, scaleX, scaleY, SensorRotation);

                // The helper is released once both layers are on the surface; the snapshot below
                // reads only the surface.
                preview?.Dispose();

                try
                {
                    var stream = ToStream(surface, SKEncodedImageFormat.Jpeg, 90);
                    return stream;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Same pipeline, except that SkiaImage loads the image from filenameInput. The method
        /// polls until OnFinishedLoading fires, and draws the photo and frames only if OnSuccess
        /// fired; otherwise the encoded JPEG is the plain gray surface.
        /// </summary>
        public async Task<Stream> RenderOverPhoto(string filenameInput,
            double rescaleCanvasX, double rescaleCanvasY, int previewWidth, int previewHeight,
            double zoomCapturedPhotoX = 1, double zoomCapturedPhotoY = 1,
            double sensorRotation = 0)
        {
            double w = Width;
            double h = Height;

            double scaleX = rescaleCanvasX;
            double scaleY = rescaleCanvasY;

            if (sensorRotation == 90 || sensorRotation == 270)
            {
                scaleX = rescaleCanvasY;
                scaleY = rescaleCanvasX;
            }

            int width = (int) (w * scaleX);
            int height = (int) (h * scaleY);
            var info = new SKImageInfo(width, height);
            using (SKSurface surface = SKSurface.Create(info))
            {
                if (surface == null)
                {
                    Console.WriteLine($"Cannot create SKSurface {width}x{height}");
                    return null;
                }

                var canvas = surface.Canvas;
                canvas.Clear(SKColors.Gray);

                var preview = new SkiaImage()
                {
                    SensorRotation = sensorRotation,
                    HorizontalAlignment = BitmapAlignment.Center,
                    VerticalAlignment = BitmapAlignment.Center,
                    Aspect = BitmapStretch.UniformToFill,
                    ZoomX = zoomCapturedPhotoX,
                    ZoomY = zoomCapturedPhotoY
                };

                // error starts true, so a load that finishes without raising OnSuccess is treated
                // as failed and nothing is drawn.
                bool isRendering = true;
                bool error = true;
                // The handlers are attached before ImageSource is set, so events raised by the
                // load are not missed.
                preview.OnSuccess += (sender, args) =>
                {
                    error = false;
                };
                preview.OnFinishedLoading += (sender, args) =>
                {
                    isRendering = false;
                };

                await Task.Delay(100);

                preview.ImageSource = filenameInput;

                // Polls every 10 ms; each await gives the load a chance to raise OnFinishedLoading
                // and clear the flag.
                while (isRendering)
                {
                    await Task.Delay(10);
                }

                if (!error)
                {
                    preview.RenderImage(info, canvas);
                    RenderFrames(info, canvas, scaleX, scaleY, SensorRotation);
                }

                preview?.Dispose();

                try
                {
                    var stream = ToStream(surface, SKEncodedImageFormat.Jpeg, 90);
                    return stream;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Snapshots the surface into a bitmap, rotates it according to this view's SensorRotation
        /// property rather than a parameter, and encodes it; any exception is logged and null is
        /// returned. The property can therefore differ from the sensorRotation passed to
        /// RenderOverPhoto.
        /// </summary>
        public Stream ToStream(SKSurface surface, SKEncodedImageFormat format = SKEncodedImageFormat.Jpeg, int quality = 90)
        {
            // Returns the same bitmap for 180 and for any value without a case, and returns a new
            // bitmap with width and height swapped for 90 and 270.
            SKBitmap Reorient(SKBitmap bitmap)
            {
                switch (SensorRotation)
                {
                    case 180:
                        using (var cv = new SKCanvas(bitmap))
                        {
                            // 180 is done in place: a copy of the pixels is drawn back onto the
                            // same bitmap through a canvas rotated about its centre.
                            cv.RotateDegrees(180, bitmap.Width / 2f, bitmap.Height / 2f);
                            using (var copy = bitmap.Copy())
                                cv.DrawBitmap(copy, 0, 0);
                            return bitmap;
                        }

                    case 270:
                        // A 1920×1080 input gives a 1080×1920 result. Translating by the new width
                        // and rotating by 90° maps (x, y) to (W' - y, x), so the input's top-left
                        // corner lands at the top-right, a quarter turn clockwise.
                        var correctImg = new SKBitmap(bitmap.Height, bitmap.Width, false);
                        using (var cv = new SKCanvas(correctImg))
                        {
                            cv.Translate(correctImg.Width, 0);
                            cv.RotateDegrees(90);
                            cv.DrawBitmap(bitmap, 0, 0);
                            return correctImg;
                        }
                    case 90:
                        // Translating down by the new height and rotating by 270° maps (x, y) to
                        // (y, H' - x), so the input's top-left corner lands at the bottom-left, a
                        // quarter turn counter-clockwise.
                        var correctImg2 = new SKBitmap(bitmap.Height, bitmap.Width, false);
                        using (var cv = new SKCanvas(correctImg2))
                        {
                            cv.Translate(0, correctImg2.Height);
                            cv.RotateDegrees(270);
                            cv.DrawBitmap(bitmap, 0, 0);
                            return correctImg2;
                        }
                    default:
                        return bitmap;
                }
            }



            try
            {
                using (SKImage image = surface.Snapshot())
                {
                    // Copies the snapshot into a raster bitmap that the canvases in Reorient can
                    // draw into.
                    using (SKBitmap bmp = SKBitmap.FromImage(image))
                    using (var output = Reorient(bmp))
                    {
                        // Encodes with the requested format and quality, JPEG at 90 by default, and
                        // returns the encoded data as a stream.
                        return output.Encode(format, quality).AsStream();
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        /// <summary>
        /// Does nothing unless width and height exceed 1 and the focal length is positive.
        /// Otherwise it calls each item's UpdateViewport and, among the frames that fit, keeps the
        /// last one that is taller or wider than the best found so far as OuterFrameId. For
        /// example, after 300×200 has been chosen, a 280×220 frame replaces it because it is
        /// taller.
        /// </summary>
        public void UpdateViewport(double width, double height, double cameraFocal)
        {
            lock (_lockUpdateViewport)
            {
                if (width > 1 && height > 1 && cameraFocal > 0)
                {
                    if (ItemsSource != null && ItemsSource.Count > 0)
                    {
                        double w = 0;
                        double h = 0;
                        string id = null;
                        // Fit tolerance: a frame may exceed the view by up to Density units in
                        // each direction and still count as fitting, e.g. by 3 units when Density
                        // is 3.
                        float safeScroll = 1f * Density;
                        foreach (var item in ItemsSource)
                        {
                            item.UpdateViewport(width, height, cameraFocal);
                            if ((item.FrameWidth-safeScroll <= width) && (item.FrameHeight-safeScroll <= height))
                            {
                                if (item.FrameHeight > h || item.FrameWidth > w)
                                {
                                    w = item.FrameWidth;
                                    h = item.FrameHeight;
                                    id = item.Id;
                                }
                            }
                        }

                        // When no frame fits, the item with the smallest FrameWidth (the first one
                        // on ties) becomes the outer frame, so the fog still has a frame to
                        // surround.
                        if (w==0 && h==0 && ItemsSource.Any())
                        {
                            //doesn't support any
                            // get small one
                            var minItem = ItemsSource.Min(m => m.FrameWidth);
                            var minPreview = ItemsSource.FirstOrDefault(x => x.FrameWidth == minItem);
                            if (minPreview != null)
                            {            
                                id = minPreview.Id;
                            }

                        }

                        // The setter raises a change notification only when the Id actually
                        // changes, but a repaint is requested every time.
                        OuterFrameId = id;
                        InvalidateSurface();
                        // OnInitialized fires once, with null event args, after the first pass
                        // that had items.
                        if (!initialized)
                        {
                            initialized = true;
                            OnInitialized?.Invoke(this, null);
                        }
                    }
                    else
                    {
                        // With no items there is nothing to select, but the surface still
                        // repaints.
                        InvalidateSurface();
                    }
                }
            }
        }

        public event EventHandler OnInitialized;

        public string OuterFrameId
        {
            get { return _OuterFrameId; }
            set
            {
                if (_OuterFrameId != value)
                {
                    _OuterFrameId = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Clears to transparent, derives Density on the first paint if it is unset, and draws the
        /// frames at Density in both axes with the bound SensorRotation.
        /// </summary>
        private void CanvasViewOnPaintSurface(object sender, SKPaintSurfaceEventArgs argsSurface)
        {
            SKCanvas canvas = argsSurface.Surface.Canvas;
            canvas.Clear(SKColors.Transparent);
            SKImageInfo info = argsSurface.Info;
            if (Density == 0)
            {
                Density = (float) (info.Width / Width);
            }

            canvas.Clear(SKColors.Transparent);
            RenderFrames(info, canvas, Density, Density, SensorRotation);
        }


        /// <summary>
        /// Replacing the list only repaints; frame sizes and OuterFrameId are recomputed when
        /// Update next runs, such as on a size, focal-length or rotation change.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IList<PresetViewport>), typeof(ViewportFrames), default(IList<PresetViewport>),
                BindingMode.OneWay, null, propertyChanged: RedrawCanvas);

        public IList<PresetViewport> ItemsSource
        {
            get { return (IList<PresetViewport>) GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        private const string nameItemsSource = "ItemsSource";

        /// <summary>
        /// Focal length handed to UpdateViewport; it has no propertyChanged callback, but
        /// OnPropertyChanged runs Update when it changes.
        /// </summary>
        public static readonly BindableProperty ViewportFocalLengthProperty =
            BindableProperty.Create(nameof(ViewportFocalLength), typeof(double), typeof(ViewportFrames), default(double), BindingMode.OneWay);
        public double ViewportFocalLength
        {
            get { return (double) GetValue(ViewportFocalLengthProperty); }
            set { SetValue(ViewportFocalLengthProperty, value); }
        }
        private const string nameViewportFocalLength = "ViewportFocalLength";

        /// <summary>
        /// Drives label placement in on-screen paints and the reorientation in ToStream; a change
        /// runs Update through OnPropertyChanged. Only 0, 90, 180 and 270 get dedicated handling.
        /// </summary>
        public static readonly BindableProperty SensorRotationProperty =
            BindableProperty.Create(nameof(SensorRotation), typeof(double), typeof(ViewportFrames), default(double), BindingMode.OneWay);
        public double SensorRotation
        {
            get { return (double)GetValue(SensorRotationProperty); }
            set { SetValue(SensorRotationProperty, value); }
        }
        private const string nameSensorRotation = "SensorRotation";

        /// <summary>
        /// Drawn as a solid fill over everything outside the outer frame, so its alpha decides how
        /// much of the view beneath shows through.
        /// </summary>
        public static readonly BindableProperty FogColorProperty =
            BindableProperty.Create(nameof(FogColor), typeof(Color), typeof(ViewportFrames), Color.DarkGray, 
                BindingMode.OneWay, null ,
                propertyChanged:RedrawCanvas);
        public Color FogColor
        {
            get { return (Color)GetValue(FogColorProperty); }
            set { SetValue(FogColorProperty, value); }
        }

        private const string nameFogColor = "FogColor";

        /// <summary>
        /// Fog is on by default; turning it off skips the fill but keeps the outer-frame selection.
        /// </summary>
        public static readonly BindableProperty FogEnabledProperty =
            BindableProperty.Create(nameof(FogEnabled), typeof(bool), typeof(ViewportFrames), true, 
                BindingMode.OneWay,null, 
                propertyChanged: RedrawCanvas);
        public bool FogEnabled
        {
            get { return (bool)GetValue(FogEnabledProperty); }
            set { SetValue(FogEnabledProperty, value); }
        }
        private const string nameFogEnabled = "FogEnabled";


        public static readonly BindableProperty FramesColorProperty =
            BindableProperty.Create(nameof(FramesColor), typeof(Color), typeof(ViewportFrames), Color.Red,
                BindingMode.OneWay, null,
                propertyChanged: RedrawCanvas);
        public Color FramesColor
        {
            get { return (Color)GetValue(FramesColorProperty); }
            set { SetValue(FramesColorProperty, value); }
        }
        private const string nameFramesColor = "FramesColor";


        public static readonly BindableProperty AnnotationColorProperty =
            BindableProperty.Create(nameof(AnnotationColor), typeof(Color), typeof(ViewportFrames), Color.Red,
                BindingMode.OneWay, null,
                propertyChanged: RedrawCanvas);
        /// <summary>
        /// Typeface for both label paints; a null value leaves Skia's default. It is not bindable,
        /// so a new value takes effect on the next paint.
        /// </summary>
        public SKTypeface TypeFace { get; set; }

        public Color AnnotationColor
        {
            get { return (Color)GetValue(AnnotationColorProperty); }
            set { SetValue(AnnotationColorProperty, value); }
        }
        private const string nameAnnotationColor = "AnnotationColor";


        public static readonly BindableProperty AnnotationBackgroundColorProperty =
            BindableProperty.Create(nameof(AnnotationBackgroundColor), typeof(Color), typeof(ViewportFrames), Color.Transparent,
                BindingMode.OneWay, null,
                propertyChanged: RedrawCanvas);
        public Color AnnotationBackgroundColor
        {
            get { return (Color)GetValue(AnnotationBackgroundColorProperty); }
            set { SetValue(AnnotationBackgroundColorProperty, value); }
        }
        private const string nameAnnotationBackgroundColor = "AnnotationBackgroundColor";

        /// <summary>
        /// Shared property-changed callback that only requests a repaint; the cast expects the
        /// bindable to be a ViewportFrames.
        /// </summary>
        private static void RedrawCanvas(BindableObject bindable, object oldvalue, object newvalue)
        {
            (bindable as ViewportFrames).InvalidateSurface();


        }


        /// <summary>
        /// Sends layout-size, focal-length and rotation changes to Update and FontFamily changes to
        /// a repaint. Width and Height arrive as separate notifications, so one resize can run
        /// Update several times, together with the SizeChanged handler.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(this.Width) || propertyName == nameof(this.Height) ||
                propertyName == nameViewportFocalLength || propertyName == nameSensorRotation )
            {
                Update();
            } else 
            if (propertyName == nameFontFamily)
            {
                UpdateFont();
            }

        }

        /// <summary>
        /// Skips until the view has been laid out larger than 1×1, so notifications that arrive
        /// before layout do nothing.
        /// </summary>
        public void Update()
        {
            if (Width>1 && Height>1)
            {
                UpdateViewport(Width, Height, ViewportFocalLength);
            }
        }
    }
}
