/*
 * Implements a navigation bar control with a title, up to four tappable icons and a search field
 * that slides in from the right. The XAML named controls are fed through bindable properties: the
 * OnPropertyChanged override copies each changed value into the matching label, image or entry.
 * Size-change handlers recompute the grid column widths of the sliding container and shrink the
 * title so it does not overlap the icons. Icon taps share one lock flag, so while an icon
 * animation runs, further taps are dropped. Search show and hide slide cNavBarSlider sideways and
 * keep IsPopupSearchVisible in step, and a completed search of three or more characters is passed
 * on through SearchExecute.
 */
using System;
using System.Threading.Tasks;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Touch;
using NorvoNia.Utils;
using NorvoNia.Xam;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.UI
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavBar
    {
        
    /// <summary>
    /// Its value reaches the entry only through OnPropertyChanged, so the XAML placeholder stays
    /// until this property is set to something different from its default.
    /// </summary>
    public static readonly BindableProperty SearchPlaceholderProperty = BindableProperty.Create(nameof(SearchPlaceholder), typeof(string), typeof(NavBar), ResStrings.EnterString, defaultBindingMode: BindingMode.OneWay);

    public static readonly BindableProperty LeftIcon2SourceProperty = BindableProperty.Create(nameof(LeftIcon2Source), typeof(ImageSource), typeof(NavBar), null, defaultBindingMode: BindingMode.OneWay);
    public static readonly BindableProperty RightIcon2SourceProperty = BindableProperty.Create(nameof(RightIcon2Source), typeof(ImageSource), typeof(NavBar), null, defaultBindingMode: BindingMode.OneWay);

	
	/// <summary>
	/// The Symbol CLR properties below return the XAML labels directly and have no setter, so these
	/// registrations are only reached through GetValue or SetValue and bindings.
	/// </summary>
	public static readonly BindableProperty RightIcon2SymbolProperty =
		BindableProperty.Create(
			nameof(RightIcon2Symbol),
			typeof(FontIconLabel),
			typeof(NavBar),
			null,
			defaultBindingMode: BindingMode.OneWay
		);		
	public static readonly BindableProperty RightIcon1SymbolProperty =
		BindableProperty.Create(
			nameof(RightIcon1Symbol),
			typeof(FontIconLabel),
			typeof(NavBar),
			null,
			defaultBindingMode: BindingMode.OneWay
		);

	public static readonly BindableProperty LeftIcon2SymbolProperty =
		BindableProperty.Create(
			nameof(LeftIcon2Symbol),
			typeof(FontIconLabel),
			typeof(NavBar),
			null,
			defaultBindingMode: BindingMode.OneWay
		);		
	public static readonly BindableProperty LeftIcon1SymbolProperty =
		BindableProperty.Create(
			nameof(LeftIcon1Symbol),
			typeof(FontIconLabel),
			typeof(NavBar),
			null,
			defaultBindingMode: BindingMode.OneWay
		);	
		
		
    public static readonly BindableProperty RightIcon1SourceProperty = BindableProperty.Create(nameof(RightIcon1Source), typeof(ImageSource), typeof(NavBar), null, defaultBindingMode: BindingMode.OneWay);
    public static readonly BindableProperty LeftIcon1SourceProperty = BindableProperty.Create(nameof(LeftIcon1Source), typeof(ImageSource), typeof(NavBar), null, defaultBindingMode: BindingMode.OneWay);
    /// <summary>
    /// Title is the only property here that binds two-way by default.
    /// </summary>
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(NavBar), string.Empty, defaultBindingMode: BindingMode.TwoWay);
    public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(NavBar), 1.0, defaultBindingMode: BindingMode.OneWay);
    public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(NavBar), string.Empty, defaultBindingMode: BindingMode.OneWay);
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(NavBar), Color.Black, defaultBindingMode: BindingMode.OneWay);
    public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(NavBar), FontAttributes.None, defaultBindingMode: BindingMode.OneWay);
    public static readonly BindableProperty TitleImageProperty = BindableProperty.Create(nameof(TitleImage), typeof(string), typeof(NavBar), "", defaultBindingMode: BindingMode.OneWay);
    

    
    /// <summary>
    /// Only written by the ScreenWidth setter; the getter never reads it.
    /// </summary>
    private double _ScreenWidth;

    private bool _IsPopupSearchVisible;

    // search
    private const double popupSearchOffset = 51;
    public const uint PopupOptionsTimeIn = 300;
    public const uint PopupOptionsTimeOut = 300;
    public const uint PopupShadowTime = 100;

    /// <summary>
    /// Left3 and Right3 have no branch in ToggleButtonVisibility, so passing them changes nothing.
    /// </summary>
    public enum ButtonType
    {
        Left1 = 0,
        Left2 = 1,
        Left3 = 2,

        Right1 = 3,
        Right2 = 4,
        Right3 = 5
    }

    public NavBar()
	{
		// InitializeComponent must run first, because Initialize and SetTitleImage touch the named
		// XAML controls it creates.
		InitializeComponent();
        Initialize();
        SetTitleImage("");
    }

	/// <summary>
	/// The string goes through the implicit string-to-ImageSource conversion, so it is read as a
	/// file name or URI.
	/// </summary>
	public void SetTitleImage  (String image)
	{
		TitleLogo.Source = image;
	}

    /// <summary>
    /// The height comes from AppUI.NavBarHeight and not from the orientation argument, and it is
    /// applied to the bar, its main container and the title label. The value is returned so the
    /// caller can lay out the rest of the page.
    /// </summary>
    public double Update (NiftyPage.Rotation Orientation)
    {
        this.Margin = new Thickness(0, 0, 0, 0);

        double height = AppUI.NavBarHeight;

        this.HeightRequest = height;
        cTitleBarMain.HeightRequest = height;
        txtTitle.HeightRequest = height;


        return height;
    }

    void Initialize ()
    {

        // Only switches bold on. A later change of the FontAttributes property overwrites this
        // setting.
        if (AppUI.NavBarFontBold)
            txtTitle.FontAttributes = FontAttributes.Bold;



        // The bar and its main container both feed the same handler, and the
        // _titlebar_changingsize guard stops the two from overlapping.
        this.SizeChanged += OnSizeChanged_TitleBarMain;
        cTitleBarMain.SizeChanged += OnSizeChanged_TitleBarMain;
        cTitleContainer.SizeChanged += OnSizeChanged_TitleLabel;

        ControlSearchEntry.ReturnType = ReturnType.Search;
    }

    #region  search

    /// <summary>
    /// The getter returns the live Width, so the setter only updates the backing field and raises
    /// PropertyChanged. A read straight after a set still returns Width.
    /// </summary>
    public double ScreenWidth
    {
        get { return Width; }
        set
        {
            if (_ScreenWidth != value)
            {
                _ScreenWidth = value;
                OnPropertyChanged();
            }
        }
    }

    public bool IsPopupSearchVisible
    {

        get { return _IsPopupSearchVisible; }
        set
        {
            if (_IsPopupSearchVisible != value)
            {
                _IsPopupSearchVisible = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Re-entrancy guard for OnSizeChanged_TitleBarMain. ForceLayout and the awaited translate can
    /// raise SizeChanged again, and those nested calls return at once.
    /// </summary>
    private bool _titlebar_changingsize { get; set; }

    private async void OnSizeChanged_TitleBarMain(object sender, EventArgs e)
    {
        if (_titlebar_changingsize)
            return;

        _titlebar_changingsize = true;

        var width = ScreenWidth;
        // Because the getter returns Width, this assignment only raises PropertyChanged, and the
        // lines below still see Width. Example: Width 400 gives colOne 400, colTwo 349, and a
        // slide to -349 while search is open.
        ScreenWidth = width + 1; //force the container to recognize changed width

        // Below 52 units, colTwo would be zero or negative, so the column resize is skipped.
        if (ScreenWidth > popupSearchOffset)
        {
            colOne.Width = new GridLength(ScreenWidth, GridUnitType.Absolute);
            colTwo.Width = new GridLength(ScreenWidth - popupSearchOffset, GridUnitType.Absolute);
            cNavBarSlider.ForceLayout();


            ResizeTitleLabel();

            // With the search panel open, it is snapped to the new offset with duration 0 so it
            // stays aligned after the width changes.
            if (IsPopupSearchVisible)
            {
                try
                {
                    await cNavBarSlider.TranslateTo(-ScreenWidth + popupSearchOffset, 0, 0);
                }
                catch (Exception) { }
            }
        }

        _titlebar_changingsize = false;
    }

    private void ResizeTitleLabel()
    {
        //do not call unless we are fully lloaded. Call a second or two after initial loads
        if (hsLeftIcon2.X > 0)
        {
            var offsets = 2;
            if ((cTitleContainer.X - offsets) < hsLeftIcon2.X + hsLeftIcon2.Width)
            {
                cTitleContainer.WidthRequest = hsRightIcon2.X - (hsLeftIcon2.X + hsLeftIcon2.Width) - (offsets * 2);
            }
        }
    }

    /// <summary>
    /// Each button has an image view and a text label, and both are switched together so that
    /// neither form stays on screen alone.
    /// </summary>
    public void ToggleButtonVisibility(ButtonType button, bool visible)
    {
        switch (button)
        {
            default:
                break;
            case ButtonType.Left1:
                LeftIcon1.IsVisible = visible;
                LeftIcon1txt.IsVisible = visible;
                break;

            case ButtonType.Left2:
                LeftIcon2.IsVisible = visible;
                LeftIcon2txt.IsVisible = visible;
                break;

            case ButtonType.Right1:
                RightIcon1.IsVisible = visible;
                RightIcon1txt.IsVisible = visible;
                break;

            case ButtonType.Right2:
                RightIcon2.IsVisible = visible;
                RightIcon2txt.IsVisible = visible;
                break;

        }
    }

    /// <summary>
    /// Shared tap lock for the public AnimateIcon and all four OnDown handlers. While it is true,
    /// taps are ignored.
    /// </summary>
    private bool lock_down { get; set; }

    public void AnimateIcon()
    {
        if (lock_down)
            return;

        lock_down = true;

        Device.BeginInvokeOnMainThread(async () =>
        {
            try
            {
                // These are absolute scales (1.75 then 1), unlike the relative scales in the
                // private AnimateIcon overload.
                await RightIcon1.ScaleTo(1.75, 75);
                await RightIcon1.ScaleTo(1, 275);
                lock_down = false;
            }
            catch (Exception e)
            {

            }
        });
    }

    /// <summary>
    /// The direction is chosen by IsPopupSearchVisible. That flag is only updated after the slide
    /// finishes, so a second call during the animation repeats the same direction.
    /// </summary>
    public async Task ToggleSearch()
    {
        if (!IsPopupSearchVisible)
            await PopupSearchShow();
        else
            await PopupSearchHide();
    }

    public async Task PopupSearchInit(string message = null)
    {
        // Places the search panel just past the right edge of the main bar, 51 units narrower than
        // it, so the slide in PopupSearchShow brings it into view.
        Rectangle br = new Rectangle(cTitleBarMain.X + cTitleBarMain.Width, cTitleBarMain.Y, cTitleBarMain.Width - popupSearchOffset, cTitleBarMain.Height);
        AbsoluteLayout.SetLayoutBounds(cTitleBarSearch, br);
    }

    async Task PopupSearchShow()
    {
        await PopupSearchInit();
        try
        {
            // Slides left by the bar width minus 51 over 300 ms. Any animation exception is
            // swallowed, and the panel is still marked visible.
            await cNavBarSlider.TranslateTo(-cTitleBarMain.Width + popupSearchOffset, 0, PopupOptionsTimeIn, Easing.CubicInOut);

        }
        catch (Exception e)
        {
        }

        IsPopupSearchVisible = true;
        // Focus is given only after the slide, so the keyboard opens on a panel that is already in
        // place.
        ControlSearchEntry.Focus();
    }

    async Task PopupSearchHide(bool animate = true)
    {
        // Unfocusing raises ControlSearchEntry_OnUnfocused, which queues a second hide. Both slide
        // to 0, so the end position is the same.
        ControlSearchEntry.Unfocus();

        uint duration = NavBar.PopupOptionsTimeOut;
        // Passing animate false snaps the slider back with duration 0.
        if (animate == false)
            duration = 0;

        try
        {
            await cNavBarSlider.TranslateTo(0, 0, duration, Easing.CubicInOut);

        }
        catch (Exception e)
        {
        }

        IsPopupSearchVisible = false;
    }

    #endregion

    /// <summary>
    /// Any loss of focus closes the search panel, including taps elsewhere on the page.
    /// </summary>
    private void ControlSearchEntry_OnUnfocused(object sender, FocusEventArgs e)
    {
        Device.BeginInvokeOnMainThread(async () =>
        {
            await PopupSearchHide();
        });
    }

    async void OnSearch_Complete(object sender, EventArgs e)
    {

        // Null or empty text ends the method with no message and no hide.
        if (String.IsNullOrEmpty(ControlSearchEntry.Text))
            return;

        // SearchTerm is stored before the length check, so a rejected short term still replaces
        // the previous one.
        SearchTerm = ControlSearchEntry.Text;

        // The first test is always true after the empty check. In effect, one- and two-character
        // terms such as "ab" show a toast and keep the panel open.
        if (SearchTerm.Length > 0 && SearchTerm.Length < 3)
        {
            Toast.ShortMessage(ResStrings.PleaseEnterMoreCharacters);
            return;
        }

        // The hide is queued and not awaited, so SearchExecute is invoked while the panel is still
        // sliding out.
        Device.BeginInvokeOnMainThread(async () =>
        {
            await PopupSearchHide();
        });

        var msg = new NorvoNia.Models.MessageEventArgs();
        msg.Message = SearchTerm;

        // SearchExecute is a delegate property and not an event, so assigning it replaces any
        // earlier handler.
        SearchExecute?.Invoke(sender, msg);

    }


    public String SearchTerm { get; set; }

    public string SearchPlaceholder
    {
        get { return (string) GetValue(SearchPlaceholderProperty); }
        set { SetValue(SearchPlaceholderProperty, value);}
    }
    
    public ImageSource LeftIcon2Source
    {
        get { return (ImageSource) GetValue(LeftIcon2SourceProperty); }
        set { SetValue(LeftIcon2SourceProperty, value);}
    }

    public ImageSource RightIcon2Source
    {
        get { return (ImageSource) GetValue(RightIcon2SourceProperty); }
        set { SetValue(RightIcon2SourceProperty, value);}
    }
    
	
	/// <summary>
	/// Returns the XAML label itself, so callers change its glyph or style directly and not through
	/// a bound value.
	/// </summary>
	public FontIconLabel RightIcon2Symbol
	{
		get { return RightIcon2txt; ;}

	}	
	public FontIconLabel RightIcon1Symbol
	{
		get { return RightIcon1txt; ;}

	}		
	public FontIconLabel LeftIcon2Symbol
	{
		get { return LeftIcon2txt; ;}

	}		
	public FontIconLabel LeftIcon1Symbol
	{
		get { return LeftIcon1txt; ;}

	}	
		
    public ImageSource RightIcon1Source
    {
        get { return (ImageSource) GetValue(RightIcon1SourceProperty); }
        set { SetValue(RightIcon1SourceProperty, value);}
    }

    public ImageSource LeftIcon1Source
    {
        get { return (ImageSource) GetValue(LeftIcon1SourceProperty); }
        set { SetValue(LeftIcon1SourceProperty, value);}
    }

    public string Title
    {
        get { return (string) GetValue(TitleProperty); }
        set { SetValue(TitleProperty, value);}


    }
    
    public double FontSize
    {
        get { return (double) GetValue(FontSizeProperty); }
        set { SetValue(FontSizeProperty, value);}
    }

    public string FontFamily
    {
        get { return (string) GetValue(FontFamilyProperty);; }
        set { SetValue(FontFamilyProperty, value);}
    }

    public Color TextColor
    {
        get { return (Color) GetValue(TextColorProperty); }
        set { SetValue(TextColorProperty, value);}

    }

    public FontAttributes FontAttributes
    {
        get { return (FontAttributes) GetValue(FontAttributesProperty);  }
        set { SetValue(FontAttributesProperty, value);}
    }
    
    public event EventHandler OnDoubleTapped;
    /// <summary>
    /// Forwards the tap with this control as the sender and keeps the original TapEventArgs.
    /// </summary>
    private void OnDoubleTapped_TitleBar(object sender, TapEventArgs e)
    {
        OnDoubleTapped?.Invoke(this, e);
    }

    /// <summary>
    /// The scales are relative to the current Scale. Starting from 1, the icon goes to 0.8 in 40
    /// ms, to 1.35 in 125 ms, then springs back to 1 in 200 ms. Exceptions are swallowed, so
    /// callers always continue.
    /// </summary>
    private async Task AnimateIcon(View icon)
    {
        try
        {

            double initial = icon.Scale;
            await icon.ScaleTo(initial * 0.8, 40, null);
            await icon.ScaleTo(initial * 1.35, 125, null);
            await icon.ScaleTo(initial, 200, Easing.SpringIn);

            await Task.Delay(10);
        }
        catch (Exception e)
        {
        }
    }

    public event EventHandler OnDownRightIcon1;
    /// <summary>
    /// Animates the image if it has a Source, and the text label otherwise. The public event is
    /// raised only after the animation ends and the lock is cleared. Nothing happens when the image
    /// view is hidden, even if its label is showing.
    /// </summary>
    private void OnDown_RightIcon1(object sender, DownUpEventArgs e)
    {
        // The lock is set inside the queued lambda and not here, so taps that arrive before that
        // lambda runs still pass this check.
        if (lock_down)
            return;

        if (RightIcon1.IsVisible)
        {
            if (RightIcon1.Source != null)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    lock_down = true;
                    await AnimateIcon(RightIcon1);
                    lock_down = false;
                    OnDownRightIcon1?.Invoke(this, e);
                });
            }
            else
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    lock_down = true;
                    await AnimateIcon(RightIcon1txt);
                    lock_down = false;
                    OnDownRightIcon1?.Invoke(this, e);
                });
            }
        }
    }

    public event EventHandler OnDownRightIcon2;
    /// <summary>
    /// Same flow as OnDown_RightIcon1, applied to the second right icon and raising
    /// OnDownRightIcon2.
    /// </summary>
    private void OnDown_RightIcon2(object sender, DownUpEventArgs e)
    {
        if (lock_down)
            return;

        if (RightIcon2.IsVisible)
        {
            if (RightIcon2.Source != null)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    lock_down = true;
                    await AnimateIcon(RightIcon2);
                    lock_down = false;
                    OnDownRightIcon2?.Invoke(this, e);
                });
            }
            else
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    lock_down = true;
                    await AnimateIcon(RightIcon2txt);
                    lock_down = false;
                    OnDownRightIcon2?.Invoke(this, e);
                });
            }
        }
    }

    public event EventHandler OnDownLeftIcon1;
    /// <summary>
    /// Same flow as the right icons: the image or its text label is animated, then OnDownLeftIcon1
    /// is raised.
    /// </summary>
    private void OnDown_LeftIcon1(object sender, DownUpEventArgs e)
    {
        if (lock_down)
            return;

        if (LeftIcon1.IsVisible == true)
        {
            if (LeftIcon1.Source != null)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    lock_down = true;
                    await AnimateIcon(LeftIcon1);
                    lock_down = false;
                    OnDownLeftIcon1?.Invoke(this, e);
                });
            }
            else
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    lock_down = true;
                    await AnimateIcon(LeftIcon1txt);
                    lock_down = false;
                    OnDownLeftIcon1?.Invoke(this, e);
                });
            }
        }
    }

    public event EventHandler OnDownLeftIcon2;
    /// <summary>
    /// Same flow again for the second left icon and OnDownLeftIcon2.
    /// </summary>
    private void OnDown_LeftIcon2(object sender, DownUpEventArgs e)
    {
        if (lock_down)
            return;


        if (LeftIcon2.IsVisible == true)
        {
            if (LeftIcon2.Source != null)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    lock_down = true;
                    await AnimateIcon(LeftIcon2);
                    lock_down = false;
                    OnDownLeftIcon2?.Invoke(this, e);
                });
            }
            else
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    lock_down = true;
                    await AnimateIcon(LeftIcon2txt);
                    lock_down = false;
                    OnDownLeftIcon2?.Invoke(this, e);
                });
            }
        }
    }

    private void OnTapped_SearchIcon(object sender, DownUpEventArgs e)
    {
        // The returned task is not awaited, so the handler returns at once while the slide runs.
        ToggleSearch();
    }

    private void OnDown_TitleBar(object sender, DownUpEventArgs e)
    {
    }

    public EventHandler<NorvoNia.Models.MessageEventArgs> SearchExecute { get; set; }
    public EventHandler SearchReset { get; set; }

    /// <summary>
    /// A change in the title container's size re-runs the overlap check against the left and right
    /// icons.
    /// </summary>
    private void OnSizeChanged_TitleLabel(object sender, EventArgs e)
    {
        ResizeTitleLabel();
    }

    public string TitleImage
    {
        get { return (string) GetValue(TitleImageProperty); }
        set {
            SetValue(TitleImageProperty, value);

        }
    }

    /// <summary>
    /// The base call runs first so bindings and listeners see the change, and then the new value is
    /// copied into the named control. Properties not listed, such as ScreenWidth and the Symbol
    /// properties, are only reported.
    /// </summary>
    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        switch (propertyName)
        {
            case nameof(Title):
                txtTitle.Text = Title;
                break;
            case nameof(TitleImage):
                // Goes through the string-to-ImageSource conversion in SetTitleImage, the same
                // path the constructor uses.
                SetTitleImage(TitleImage);
                break;
            case nameof(TextColor):
                txtTitle.TextColor = TextColor;
                break;
            case nameof(FontAttributes):
                txtTitle.FontAttributes = FontAttributes;
                break;
            case nameof(FontFamily):
                txtTitle.FontFamily = FontFamily;
                break;
            case nameof(FontSize):
                txtTitle.FontSize = FontSize;
                break;
            case nameof(RightIcon1Source):
                RightIcon1.Source = RightIcon1Source;
                break;
            case nameof(RightIcon2Source):
                RightIcon2.Source = RightIcon2Source;
                break;
            case nameof(LeftIcon1Source):
                LeftIcon1.Source = LeftIcon1Source;
                break;
            case nameof(LeftIcon2Source):
                LeftIcon2.Source = LeftIcon2Source;
                break;
            case nameof(SearchPlaceholder):
                ControlSearchEntry.Placeholder = SearchPlaceholder;
                break;
        }
    }

    public event EventHandler<NorvoNia.Models.MessageEventArgs> SearchCanceled;
    public event EventHandler<NorvoNia.Models.MessageEventArgs> SearchChanged;

    public void AnimateLogoImage()
    {
    }
}
}
