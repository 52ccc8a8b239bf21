/*
 * Renders a single string onto a Skia canvas and positions it using the view's own alignment
 * options and margin. It can also rotate the text by a sensor angle. Bindable properties for the
 * text, colours, rotation and layout mode each invalidate the surface when they change; a font
 * size change reaches the same redraw through OnPropertyChanged. Each paint pass clears the canvas
 * and calls Render. Render builds the paint, computes a baseline position, applies any rotation
 * and hands off to the static DrawText, which draws an optional outline underneath the fill. A
 * separate word-wrapping path splits text into lines that fit a given width and centres them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;

namespace NorvoNia.Forms.Controls.Skia
{
	public class SkiaLabel: SKCanvasView, IDisposable
	{
		/// <summary>
		/// One wrapped line produced by SplitLines, holding its text and its measured width; both
		/// include a trailing space.
		/// </summary>
		public class Line
		{
			public string Value { get; set; }
			public float Width { get; set; }
		}

		/// <summary>
		/// Hides the base member and only detaches the paint handler that the constructor attached.
		/// </summary>
		public new void Dispose()
		{
            base.PaintSurface -= CanvasViewOnPaintSurface;
		}

		/// <summary>
		/// Multiplier applied to the text size to get the distance between baselines in the
		/// wrapped-text drawing.
		/// </summary>
		private float LineSpacing = 1.2f;

        private const string nameSensorRotation = "SensorRotation";

        private const string nameText = "Text";
        private const string nameTextColor = "TextColor";
        
        private const string nameTextStrokeColor = "TextStrokeColor";

        private const string nameFontSize = "FontSize";

        private const string nameRotateLayoutParameters = "RotateLayoutParameters";

        public enum UseRotationDirection
		{
			None,
			UpsideDown,
			All
		}

		public SkiaLabel()
		{
			HorizontalOptions = LayoutOptions.Start;
			VerticalOptions = LayoutOptions.Start;
			BackgroundColor = Color.Transparent;

            PaintSurface += CanvasViewOnPaintSurface;
        }

		/// <summary>
		/// Factor applied to the outline's text size in the static DrawText; at 1 the outline
		/// matches the size of the fill text.
		/// </summary>
		private static float _scaleResampleText = 1;

		/// <summary>
		/// Each kernel property builds a new array on every access, so a caller can change the
		/// returned values without affecting later callers.
		/// </summary>
		public static float[] KernelEdgeDetection => new float[]{
	        -1, -1, -1,
	        -1,  8, -1,
	        -1, -1, -1
        };

		public static float[] KernekLaplacianOfGaussian => new float[] {
			0, 0, -1,0, 0,
			0, -1, -2, -1, 0,
			-1, -2, 16, -2, -1,
			0, -1, -2, -1, 0,
			0, 0, -1, 0, 0 };

		public static float[] KernelEmboss => new float[]{
	        -2, -1, 0,
	        -1,  1, 1,
	        0,  1, 2
        };

        public static float[] KernelSharpen => new float[]{
	        0,-0.5f, 0,
	        -0.5f,  3, -0.5f,
	        0, -0.5f, 0
        };

        public double Sharpen { get; set; }

		private void CanvasViewOnPaintSurface(object sender, SKPaintSurfaceEventArgs argsSurface)
        {
	        SKCanvas canvas = argsSurface.Surface.Canvas;
	        canvas.Clear(SKColors.Transparent);

	        SKImageInfo info = argsSurface.Info;

	        canvas.Clear(SKColors.Transparent);

	        // -> skaia レンダー ステージ
	        Render(info, canvas);
		}
		
		/// <summary>
		/// Render the specified info, canvas and scale.
		/// </summary>
		/// <param name="info">Info.</param>
		/// <param name="canvas">Canvas.</param>
		/// <param name="scale">Scale.</param>
		public void Render(SKImageInfo info, SKCanvas canvas, float scale = 1)
		{
			// scale multiplies the font size, the margins and the outline width; the paint pass
			// uses the default of 1.
			using (SKPaint textPaint = new SKPaint())
			{
				textPaint.TextSize = (float) (FontSize * scale);
                textPaint.Color = TextColor.ToSKColor();
                textPaint.IsAntialias = true;
				textPaint.Typeface = TypeFace;

				float rotMarginLeftRight = 0, rotMarginUpDown = 0;
				// The text size stands in for the glyph height throughout the positioning below.
				float textHeight = textPaint.TextSize;
				float textWidth = textPaint.MeasureText(Text);

				int infoWidth = info.Width;
				int infoHeight = info.Height;

				var	methodMargin = new Thickness(Margin.Left, Margin.Top, Margin.Right, Margin.Bottom);
				var methodHorizontalOptions = new LayoutOptions(HorizontalOptions.Alignment, HorizontalOptions.Expands);
				var method = new LayoutOptions(VerticalOptions.Alignment, VerticalOptions.Expands);

				float pL = 0;
				// With rotated layout at 90 or 270 degrees, alignment is computed in a swapped
				// frame: width and height trade places, and pL is half their difference. For a 400
				// by 800 canvas, infoWidth becomes 800, infoHeight becomes 400 and pL becomes 200.
				if (RotateLayoutParameters)
				{
					if (SensorRotation == 90 || SensorRotation == 270)
					{
						infoWidth = info.Height;
						infoHeight = info.Width;
						pL = (info.Height - info.Width) / 2f;
					}
				}

				// x is the left edge of the text. In the example above, a 100-wide string that is
				// centred gets x = (800 - 100) / 2 - 200 = 150.
				float x = pL;
				if (methodHorizontalOptions.Alignment == LayoutAlignment.Center)
				{
					x = (infoWidth - textWidth) / 2 - pL;
				}
				else if (methodHorizontalOptions.Alignment == LayoutAlignment.End)
				{
					x = infoWidth - textWidth - (float)Margin.Right * scale - pL;
				}
				else
				{
					x = (float)Margin.Left * scale - pL;
				}

				// y is the text baseline. For Start, the text height is added below the top
				// margin; for Center, half the height is added so the glyphs straddle the middle.
				float y = pL;
				if (method.Alignment == LayoutAlignment.Center)
				{
					y = infoHeight / 2f + textHeight / 2 + pL;
				}
				else if (method.Alignment == LayoutAlignment.End)
				{
					y = infoHeight - (float)Margin.Bottom * scale;
				}
				else
				{
					// The Start case truncates the baseline to a whole number.
					y = (int) (pL + Margin.Top * scale + textHeight);
				}

				// Without rotated layout, fixed offsets per angle and alignment shift the text,
				// which is then rotated about the middle of its own box. With rotated layout, the
				// whole canvas turns about its centre instead.
				if (SensorRotation != 0)
				{
					if (!RotateLayoutParameters)
					{
						if (SensorRotation == 270)
						{
							if (HorizontalOptions.Alignment == LayoutAlignment.End)
							{
								rotMarginLeftRight = textWidth / 2 + textHeight;
							}

							if (VerticalOptions.Alignment == LayoutAlignment.Start)
							{
								rotMarginUpDown = (float) (-textHeight - Margin.Top + textWidth / 2 + Margin.Right - 4);
							}
						}
						else if (SensorRotation == 90)
						{
							if (HorizontalOptions.Alignment == LayoutAlignment.Start)
							{
								rotMarginLeftRight = -textWidth / 2 - textHeight;
							}

							if (VerticalOptions.Alignment == LayoutAlignment.Start)
							{
								rotMarginUpDown = (float) (-textHeight - Margin.Top + textWidth / 2 + Margin.Right - 4);
							}
						}
						else if (SensorRotation == 180)
						{
							rotMarginUpDown = (float) (-textHeight - Margin.Top + textHeight / 2 - Margin.Top + Margin.Bottom);
						}

						x += rotMarginLeftRight;
						y += rotMarginUpDown;
					}

					// Save and Restore bracket the rotation so that it applies only to this text
					// and not to later drawing on the same canvas.
					canvas.Save();

					if (RotateLayoutParameters)
					{
						canvas.RotateDegrees((float) SensorRotation, info.Width / 2f,info.Height / 2f);
					}
					else
					{
						canvas.RotateDegrees((float) SensorRotation, x + textWidth / 2, y + textHeight / 2);
					}

					DrawText(canvas, (float)x, y, Text, textPaint, TextStrokeColor.ToSKColor(), scale);
					canvas.Restore();
				}
				else
				{
					DrawText(canvas,x, y, Text, textPaint, TextStrokeColor.ToSKColor(), scale);
				}
			}
		}

		/// <summary>
		/// Draws text at a baseline with an optional outline. A fully transparent outline colour
		/// skips the stroke and leaves the position unchanged.
		/// </summary>
		public static void DrawText(SKCanvas canvas, float x, float y, string text, SKPaint textPaint, SKColor colorOutline, float scale)
        {
			float pixelToEdge = 0;
            if (colorOutline.Alpha != 0)
            {
				pixelToEdge = 2 * scale; //2 px для обводки если есть
	            // Both the outline and the fill move up and left by the same amount, and both are
	            // drawn from that same point.
	            x -= pixelToEdge;
	            y -= pixelToEdge;
            }

            using (SKPaint paintOutline = new SKPaint())
            {
	            if (colorOutline.Alpha != 0)
	            {
		            // The outline copies the fill's typeface and antialiasing so that its glyph
		            // shapes line up with the text drawn over it.
		            paintOutline.TextSize = textPaint.TextSize * _scaleResampleText;
		            paintOutline.Color = colorOutline;
		            paintOutline.StrokeWidth = 2 * scale;
		            paintOutline.IsStroke = true;
		            paintOutline.IsAntialias = textPaint.IsAntialias;
		            paintOutline.Typeface = textPaint.Typeface;
	            }
	            
	            if (colorOutline.Alpha != 0)
	            {
                    canvas.DrawText(text, x, y, paintOutline); //сначала обводка
	            }
                canvas.DrawText(text, x, y, textPaint); //сам текст поверх
            }
        }

        public float LineHeight { get; protected set; }

        /// <summary>
        /// FontSize has no change callback of its own, so OnPropertyChanged sends its changes here
        /// to trigger a redraw.
        /// </summary>
        protected void UpdateFont()
        {
	        InvalidateSurface();
        }

        /// <summary>
        /// Draws wrapped text centred in area: the block of lines is centred vertically, and each
        /// line is centred horizontally by its own width. y starts half the block height above the
        /// middle and advances before each draw, so it marks baselines. With TextSize 10 and two
        /// lines in an area whose MidY is 100, lineHeight is 12 and the baselines fall at 100 and
        /// 112.
        /// </summary>
        private void DrawText(SKCanvas canvas, string text, SKRect area, SKPaint paint)
        {
	        var lineHeight = paint.TextSize * LineSpacing;
			var lines = SplitLines(text, paint, area.Width);
			var height = lines.Count() * lineHeight;
			var y = area.MidY - height / 2;

			foreach (var line in lines)
			{
				y += lineHeight;
				var x = area.MidX - line.Width / 2;
				canvas.DrawText(line.Value, x, y, paint);
			}
        }

        /// <summary>
        /// Greedy word wrap within each hard line break. A word stays on the current line while the
        /// width so far plus the word's width fits maxWidth. With maxWidth 100, spaces 5 wide and
        /// three words each 40 wide, the first two share a line of width 90 (since 45 + 40 = 85
        /// fits), and the third starts a new line because 90 + 40 = 130 does not fit.
        /// </summary>
        private Line[] SplitLines(string text, SKPaint paint, float maxWidth)
		{
			var spaceWidth = paint.MeasureText(" ");
			return text.Split('\n')
				.SelectMany(line =>
				{
					var resultLines = new List<Line>();
					var words = line.Split(new[] { " " }, StringSplitOptions.None);

					var sb = new StringBuilder();
					var currentWidth = 0f;
					foreach (var word in words)
					{
						var wordWidth = paint.MeasureText(word);
						var wordWithSpaceWidth = wordWidth + spaceWidth;
						var wordWithSpace = word + " ";
						// The fit test uses the word without its trailing space, but the stored
						// text and width both include that space.
						if (currentWidth + wordWidth > maxWidth)
						{
							resultLines.Add(new Line {Value = sb.ToString(), Width = currentWidth});
							sb = new StringBuilder(wordWithSpace);
							currentWidth = wordWithSpaceWidth;
						}
						else
						{
							sb.Append(wordWithSpace);
							currentWidth += wordWithSpaceWidth;
						}
					}
					// The remaining words are always added as a final line, so every input line
					// yields at least one Line.
					resultLines.Add(new Line {Value = sb.ToString(), Width = currentWidth});
					return resultLines.ToArray();
				})
				.ToArray();
		}

		#region BindablePropertisSensorRotation

		public static readonly BindableProperty SensorRotationProperty = BindableProperty.Create(
	        "SensorRotation",
	        typeof(double),
	        typeof(SkiaLabel),
	        defaultValue: 0.0,
	        propertyChanged: RedrawCanvas);

		public double SensorRotation
		{
			get => (double) GetValue(SensorRotationProperty);
			set => SetValue(SensorRotationProperty, value);
		}

		#endregion

		#region BindablePropertisText

		public static readonly BindableProperty TextProperty = BindableProperty.Create(
			"Text",
			typeof(string),
			typeof(SkiaLabel),
			defaultValue: "",
			propertyChanged: RedrawCanvas);

		public string Text
		{
			get => (string) GetValue(TextProperty);
			set => SetValue(TextProperty, value);
		}

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(
	        "TextColor",
	        typeof(Color),
	        typeof(SkiaLabel),
	        defaultValue: Color.GreenYellow,
	        propertyChanged: RedrawCanvas);

        public Color TextColor
		{
			get => (Color)GetValue(TextColorProperty);
			set => SetValue(TextColorProperty, value);
		}
		
		public static readonly BindableProperty TextStrokeColorProperty = BindableProperty.Create(
			"TextStrokeColor",
			typeof(Color),
			typeof(SkiaLabel),
			defaultValue: Color.Transparent,
			propertyChanged: RedrawCanvas);

		public Color TextStrokeColor
        {
			get => (Color)GetValue(TextStrokeColorProperty);
			set => SetValue(TextStrokeColorProperty, value);
		}

        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(
			"FontSize",
			typeof(double),
			typeof(SkiaLabel),
			defaultValue: 12.0);

		public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

		#endregion

		/// <summary>
		/// Compares against the stored property name so that only font size changes trigger this
		/// extra redraw.
		/// </summary>
		protected override void OnPropertyChanged(string propertyName = null)
        {
		    base.OnPropertyChanged(propertyName);

			if (propertyName == nameFontSize)
            {
                UpdateFont();
            }
		}

        /// <summary>
        /// Typeface for the text paint; setting it does not trigger a redraw by itself.
        /// </summary>
        public SKTypeface TypeFace { get; set; }

        #region BindablePropertyRotateLayoutParameters
        /// <summary>
        /// если устройство повернутов другую сторону, нужна ли доп обработка разметки.
        /// по умолчанию все элементы разворачиваются.
        /// </summary>
        public static readonly BindableProperty RotateLayoutParametersProperty = BindableProperty.Create(
	        "RotateLayoutParameters",
	        typeof(bool),
	        typeof(SkiaLabel),
	        defaultValue: false,
	        propertyChanged: RedrawCanvas);

        public bool RotateLayoutParameters
        {
	        get => (bool)GetValue(RotateLayoutParametersProperty);
	        set => SetValue(RotateLayoutParametersProperty, value);
        }

        #endregion

        /// <summary>
        /// Shared change callback. The paint handler reads every property afresh, so invalidating
        /// the surface is the whole response.
        /// </summary>
        private static void RedrawCanvas(BindableObject bindable, object oldvalue, object newvalue)
		{
            (bindable as SkiaLabel)?.InvalidateSurface();
		}
	}
}
