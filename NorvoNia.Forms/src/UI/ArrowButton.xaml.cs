/*
 * A list-style cell with a main label, a secondary "selected" label, an image on the left or
 * right, a background image and a chevron icon. Each bindable property stores its value, and the
 * base class reports every change to OnPropertyChanged, which copies the new value onto the
 * matching child control built by InitializeComponent. ImagePosition decides which of the two
 * image controls gets the image settings. A press plays a short scale bounce, blocked from
 * overlapping by a flag. A tap goes through an AntiSpamClick, which decides when the Clicked event
 * is raised.
 */
using System;
using System.Threading.Tasks;
using NorvoNia.Touch;
using NorvoNia.Xam;
using NorvoNia.Xam.Antispam;
using FFImageLoading.Forms;
using FFImageLoading.Work;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.UI
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ArrowButton : NiftyCell
	{
		#region Properties

		/// <summary>
		/// Each property is registered under its name constant, and OnPropertyChanged switches on
		/// that same string, so the name passed here must match a case below or the value never
		/// reaches a child control.
		/// </summary>
		public static readonly BindableProperty ImageAspectProperty = BindableProperty.Create(nameImageAspect, typeof(Aspect), typeof(NiftyImageButton), Aspect.Fill);
		public static readonly BindableProperty ImageMarginProperty = BindableProperty.Create(nameImageMargin, typeof(Thickness), typeof(NiftyImageButton), new Thickness(0));
		public static readonly BindableProperty UppercaseProperty = BindableProperty.Create(nameUppercase, typeof(bool), typeof(NiftyImageButton), false);
		public static readonly BindableProperty ImagePositionProperty = BindableProperty.Create(nameImagePosition, typeof(LayoutPosition), typeof(NiftyImageButton), LayoutPosition.Left);
		public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(nameHorizontalTextAlignment, typeof(TextAlignment), typeof(NiftyImageButton), TextAlignment.Start);
		public static readonly BindableProperty SpacingProperty = BindableProperty.Create(nameSpacing, typeof(double), typeof(NiftyImageButton), 8d);
		public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameFontAttributes, typeof(FontAttributes), typeof(NiftyImageButton), FontAttributes.None);
		/// <summary>
		/// The default of 1.0 is overridden to 15 in the constructor.
		/// </summary>
		public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameFontSize, typeof(double), typeof(NiftyImageButton), 1.0);
		public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameFontFamily, typeof(string), typeof(NiftyImageButton), string.Empty);
		public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameTextColor, typeof(Color), typeof(NiftyImageButton), Color.Black);
		public static readonly BindableProperty SelectedTextColorProperty = BindableProperty.Create(nameSelectedTextColor, typeof(Color), typeof(NiftyImageButton), Color.Black);
		public static readonly BindableProperty FormattedTextProperty = BindableProperty.Create(nameFormattedText, typeof(string), typeof(NiftyImageButton), string.Empty);
		public static readonly BindableProperty TextProperty = BindableProperty.Create(nameText, typeof(string), typeof(NiftyImageButton), string.Empty);
		public static readonly BindableProperty SelectedProperty = BindableProperty.Create(nameSelected, typeof(string), typeof(NiftyImageButton), string.Empty);
		public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameImageSource, typeof(ImageSource), typeof(NiftyImageButton), default(ImageSource));
		public static readonly BindableProperty FxSourceProperty = BindableProperty.Create(nameFxSource, typeof(ImageSource), typeof(NiftyImageButton), default(ImageSource));
		public static readonly BindableProperty LeftAccessorySourceProperty = BindableProperty.Create(nameLeftAccessorySource, typeof(ImageSource), typeof(NiftyImageButton), default(ImageSource));
		public static readonly BindableProperty RightAccessorySourceProperty = BindableProperty.Create(nameRightAccessorySource, typeof(ImageSource), typeof(NiftyImageButton), default(ImageSource));
		public static readonly BindableProperty ImageHeightRequestProperty = BindableProperty.Create(nameImageHeightRequest, typeof(double), typeof(NiftyImageButton), 24.0);
		public static readonly BindableProperty ImageWidthRequestProperty = BindableProperty.Create(nameImageWidthRequest, typeof(double), typeof(NiftyImageButton), 24.0);
		/// <summary>
		/// Transparent is the "no tint" value: the ImageTintColor case adds a tint transformation
		/// only for other colours.
		/// </summary>
		public static readonly BindableProperty ImageTintColorProperty = BindableProperty.Create(nameImageTintColor, typeof(Color), typeof(NiftyImageButton), Color.Transparent);

		public Aspect ImageAspect
		{
			get { return (Aspect)GetValue(ImageAspectProperty); }
			set { SetValue(ImageAspectProperty, value); }
		}

		public Thickness ImageMargin
		{
			get { return (Thickness)GetValue(ImageMarginProperty); }
			set { SetValue(ImageMarginProperty, value); }
		}

		public bool Uppercase
		{
			get { return (bool)GetValue(UppercaseProperty); }
			set { SetValue(UppercaseProperty, value); }
		}

		public LayoutPosition ImagePosition
		{
			get { return (LayoutPosition)GetValue(ImagePositionProperty); }
			set { SetValue(ImagePositionProperty, value); }
		}

		public TextAlignment HorizontalTextAlignment
		{
			get { return (TextAlignment)GetValue(HorizontalTextAlignmentProperty); }
			set { SetValue(HorizontalTextAlignmentProperty, value); }
		}

		public double Spacing
		{
			get { return (double)GetValue(SpacingProperty); }
			set { SetValue(SpacingProperty, value); }
		}

		public FontAttributes FontAttributes
		{
			get { return (FontAttributes)GetValue(FontAttributesProperty); }
			set { SetValue(FontAttributesProperty, value); }
		}

		public double FontSize
		{
			get { return (double)GetValue(FontSizeProperty); }
			set { SetValue(FontSizeProperty, value); }
		}

		public string FontFamily
		{
			get { return (string)GetValue(FontFamilyProperty); }
			set { SetValue(FontFamilyProperty, value); }
		}

		public Color TextColor
		{
			get { return (Color)GetValue(TextColorProperty); }
			set { SetValue(TextColorProperty, value); }
		}

		public Color SelectedTextColor
		{
			get { return (Color)GetValue(SelectedTextColorProperty); }
			set { SetValue(SelectedTextColorProperty, value); }
		}

		public string FormattedText
		{
			get { return (string)GetValue(FormattedTextProperty); }
			set { SetValue(FormattedTextProperty, value); }
		}

		public string Text
		{
			// Only the returned text is upper-cased; the stored value keeps its casing, so turning
			// Uppercase off later gives back the original text. A null value stays null through
			// the ?. operator.
			get { return Uppercase ? ((string)GetValue(TextProperty))?.ToUpper() : (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		public string Selected
		{
			// Same rule as Text: the stored value is left alone and only the returned copy is
			// upper-cased.
			get { return Uppercase ? ((string)GetValue(SelectedProperty))?.ToUpper() : (string)GetValue(SelectedProperty); }
			set { SetValue(SelectedProperty, value); }
		}

		public ImageSource ImageSource
		{
			get { return (ImageSource)GetValue(ImageSourceProperty); }
			set { SetValue(ImageSourceProperty, value); }
		}

		public ImageSource FxSource
		{
			get { return (ImageSource)GetValue(FxSourceProperty); }
			set { SetValue(FxSourceProperty, value); }
		}

		public ImageSource LeftAccessorySource
		{
			get { return (ImageSource)GetValue(LeftAccessorySourceProperty); }
			set { SetValue(LeftAccessorySourceProperty, value); }
		}

		public ImageSource RightAccessorySource
		{
			get { return (ImageSource)GetValue(RightAccessorySourceProperty); }
			set { SetValue(RightAccessorySourceProperty, value); }
		}

		public double ImageHeightRequest
		{
			get { return (double)GetValue(ImageHeightRequestProperty); }
			set { SetValue(ImageHeightRequestProperty, value); }
		}

		public double ImageWidthRequest
		{
			get { return (double)GetValue(ImageWidthRequestProperty); }
			set { SetValue(ImageWidthRequestProperty, value); }
		}

		public Color ImageTintColor
		{
			get { return (Color)GetValue(ImageTintColorProperty); }
			set { SetValue(ImageTintColorProperty, value); }
		}

		#endregion Properties

		#region Names

		/// <summary>
		/// These strings arrive as propertyName in OnPropertyChanged when the matching bindable
		/// property changes, and they also label the registrations above.
		/// </summary>
		private const string nameImageAspect = "ImageAspect";
		private const string nameImageMargin = "ImageMargin";
		private const string nameUppercase = "Uppercase";
		private const string nameImagePosition = "ImagePosition";
		private const string nameHorizontalTextAlignment = "HorizontalTextAlignment";
		private const string nameSpacing = "Spacing";
		private const string nameFontAttributes = "FontAttributes";
		private const string nameFontSize = "FontSize";
		private const string nameFontFamily = "FontFamily";
		private const string nameTextColor = "TextColor";
		private const string nameSelectedTextColor = "SelectedTextColor";
		private const string nameFormattedText = "FormattedText";
		private const string nameText = "Text";
		private const string nameSelected = "Selected";
		private const string nameImageSource = "ImageSource";
		private const string nameFxSource = "FxSource";
		private const string nameLeftAccessorySource = "LeftAccessorySource";
		private const string nameRightAccessorySource = "RightAccessorySource";
		private const string nameImageHeightRequest = "ImageHeightRequest";
		private const string nameImageWidthRequest = "ImageWidthRequest";
		private const string nameImageTintColor = "ImageTintColor";

		#endregion Names

		public ArrowButton()
		{
			// This must run first because it creates SelectionBox, cMyArrow and the other named
			// controls that the following lines use.
			this.InitializeComponent();

			this.InitGesturesForCell(this.SelectionBox);
			// Assigning this raises OnPropertyChanged, which pushes 15 into ControlLabel.FontSize.
			this.FontSize = 15;
			this.cMyArrow.Font = "falight";
			this.cMyArrow.SetIcon(FontIcons.fa_chevron_right);
		}

		#region Logic Button

		/// <summary>
		/// True from the start of a press animation until 225 ms after it ends; presses in that
		/// time are ignored.
		/// </summary>
		bool lock_down { get; set; }

		private void NiftyImageButton_OnDown(object sender, DownUpEventArgs e)
		{
			if (lock_down)
			{
				return;
			}

			// The animation is queued on the main thread, where view animations run.
			Device.BeginInvokeOnMainThread(async () =>
			{
				lock_down = true;
				try
				{
					// Three 75 ms steps shrink the grid to 0.85, ease back to 0.9 and then return
					// to 1, so the bounce takes about 225 ms.
					await this.cSelectedGrid.ScaleTo(0.85, 75);
					await this.cSelectedGrid.ScaleTo(0.9, 75);
					await this.cSelectedGrid.ScaleTo(1, 75);
				}
				catch (Exception)
				{
				}

				// With the delay, the lock lasts about 450 ms from the press. Because animation
				// exceptions are swallowed above, this line and the reset still run.
				await Task.Delay(225);

				lock_down = false;
			});
		}
		#endregion Logic Button

		#region Handling Tap

		public event EventHandler Clicked;

		/// <summary>
		/// Created on the first tap and then reused, so ClickFunc is subscribed only once. Whether
		/// a given tap reaches ClickFunc is decided by AntiSpamClick.Click.
		/// </summary>
		private NorvoNia.Xam.Antispam.AntiSpamClick Clicker_Grid_OnTapped;
		void OnTapped_Frame(object sender, EventArgs e)
		{
			if (Clicker_Grid_OnTapped == null)
			{
				Clicker_Grid_OnTapped = new NorvoNia.Xam.Antispam.AntiSpamClick();

				Clicker_Grid_OnTapped.ClickFunc += async (sEnder, pArams) =>
				{
					// The handler is copied to a local first, so an unsubscribe between the null
					// check and the call cannot leave a null delegate to invoke.
					EventHandler tapHandler = Clicked;
					if (tapHandler != null)
					{
						tapHandler(this, EventArgs.Empty);
					}
				};
			}

			Clicker_Grid_OnTapped.Click(sender, e);
		}
		#endregion Handling Tap

		#region Functionality

		/// <summary>
		/// If the image control is null, the method returns before the switch, so even text changes
		/// are dropped. A value set then is applied only when that property changes again or is
		/// re-raised.
		/// </summary>
		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			CachedImage imgControl = this.GetImageControl();

			if (imgControl == null)
			{
				return;
			}

			switch (propertyName)
			{
				case nameText:
					this.ControlLabel.Text = Text;
					break;

				case nameSelected:
					this.txtSelected.Text = Selected;
					break;

				case nameFormattedText:
					this.ControlLabel.FormattedText = FormattedText;
					break;

				case nameTextColor:
					this.ControlLabel.TextColor = TextColor;
					break;

				case nameSelectedTextColor:
					this.txtSelected.TextColor = SelectedTextColor;
					break;

				case nameFontAttributes:
					this.ControlLabel.FontAttributes = FontAttributes;
					break;

				case nameFontFamily:
					this.ControlLabel.FontFamily = FontFamily;
					break;

				case nameFontSize:
					this.ControlLabel.FontSize = FontSize;
					break;

				case nameHorizontalTextAlignment:
					this.ControlLabel.HorizontalTextAlignment = HorizontalTextAlignment;
					break;

				case nameFxSource:
					this.imgBack.Source = FxSource;
					break;

				case nameImageSource:
					// A null source leaves the previous image in place rather than clearing it.
					// The image control is shown only after a non-null source has been assigned.
					if (ImageSource == null)
					{
						break;
					}

					try
					{
						imgControl.Source = ImageSource;
						imgControl.IsVisible = true;
					}
					catch
					{
					}
					break;

				case nameImageHeightRequest:
					imgControl.HeightRequest = ImageHeightRequest;
					// The minimum is set as well, so layout cannot shrink the image below the
					// requested height.
					imgControl.MinimumHeightRequest = ImageHeightRequest;
					break;

				case nameImageWidthRequest:
					imgControl.WidthRequest = ImageWidthRequest;
					break;

				case nameImageAspect:
					imgControl.Aspect = ImageAspect;
					break;

				case nameSpacing:
					this.ControlLayout.ColumnSpacing = Spacing;
					break;

				case nameImageTintColor:
					// Old transformations are cleared first, so repeated tint changes do not stack
					// and setting Transparent returns the image to no tint.
					imgControl.Transformations.Clear();
					if (ImageTintColor != Color.Transparent)
					{
						// EnableSolidColor makes the image draw in the tint colour itself instead
						// of blending it with the original pixels.
						var myTr = new FFImageLoading.Transformations.TintTransformation(ImageTintColor.ToHex()) {
							EnableSolidColor = true
						};
						imgControl.Transformations.Add(myTr);
					}
					break;

				case nameImageMargin:
					// The margin goes to both image controls whatever the position, so switching
					// sides keeps the same spacing.
					ControlImageLeft.Margin = ImageMargin;
					ControlImageRight.Margin = ImageMargin;
					break;

				case nameImagePosition:
					// This only hides the unused side. Neither branch makes a control visible
					// again; the chosen control becomes visible only through the ImageSource case.
					if (ImagePosition == LayoutPosition.Left)
					{
						ControlImageRight.IsVisible = false;
					}
					else
					if (ImagePosition == LayoutPosition.Right)
					{
						ControlImageLeft.IsVisible = false;
					}

					// Earlier image settings were applied to whichever control GetImageControl
					// returned at that time, so they are replayed here onto the newly chosen side.
					// For example, a source set while the position was Left is copied to
					// ControlImageRight when the position becomes Right.
					this.OnPropertyChanged(nameImageHeightRequest);
					this.OnPropertyChanged(nameImageWidthRequest);
					this.OnPropertyChanged(nameImageSource);
					this.OnPropertyChanged(nameImageTintColor);
					this.OnPropertyChanged(nameImageAspect);
					break;

				case nameUppercase:
					// Replaying these cases makes both labels read the getters again, which return
					// the new casing.
					this.OnPropertyChanged(nameText);
					this.OnPropertyChanged(nameSelected);
					break;
			}
		}

		/// <summary>
		/// Gets the CachedImage control where we should put the image.
		/// </summary>
		/// <returns></returns>
		private ref CachedImage GetImageControl()
		{
			// Any value other than Left falls through to the right-hand control. The method
			// returns a reference to the field, but callers here copy it into a local.
			if (ImagePosition == LayoutPosition.Left)
			{
				return ref ControlImageLeft;
			}

			return ref ControlImageRight;
		}

		private void OnImageErrors(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs e)
		{
		}

		public void Refresh()
		{
		}

		#endregion Functionality

		#region Gesture Events

		private void ImgBack_OnError(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs e)
		{
		}

		private void ImgBack_OnSuccess(object sender, FFImageLoading.Forms.CachedImageEvents.SuccessEventArgs e)
		{
		}

		#region Enum

		/// <summary>
		/// Used by ImagePosition to pick which image control receives the image and which one is
		/// hidden.
		/// </summary>
		public enum LayoutPosition
		{
			Left,
			Right
		}

		#endregion Enum

		#endregion Gesture Events

		void VisualElement_OnSizeChanged(object sender, EventArgs e)
		{
			// This stretches the sender, not the cell. When the sender has been laid out (height
			// above 0) and the cell is shorter than AppUI.MinimumHeightNormal, the sender's
			// HeightRequest is raised to that minimum. For example, with a minimum of 44 and a
			// cell height of 30, the sender requests 44.
			var item = (View)sender;
			if (item.Height > 0 && this.Height < AppUI.MinimumHeightNormal)
			{
				item.HeightRequest = AppUI.MinimumHeightNormal;
			}
		}
	}
}
