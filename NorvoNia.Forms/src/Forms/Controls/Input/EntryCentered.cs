/*
 * Extends the Xamarin.Forms Entry with bindable properties for focus state, centering, placeholder
 * styling, cursor color and text size. Outside code drives focus through OnFocused and
 * OnUnfocused, which update IsFocused and then notify listeners. Layout and some property changes
 * are passed on by invoking the RendererNeedUpdate delegate with null arguments, and
 * OnPropertyChanged decides which changes do so. Disposal is tied to changes of the "Renderer"
 * property, and subclasses add cleanup by overriding OnDisposing.
 */
using System;
using Xamarin.Forms;

#nullable enable

namespace NorvoNia.Forms.Controls.Input
{
    public class EntryCentered : Entry, IDisposable
    {    
        #region Fields
        
        /// <summary>
        /// These names must match the CLR property names, because OnPropertyChanged compares the
        /// incoming property name with these constants to decide when to signal an update.
        /// </summary>
        private const string nameFocusedEventCommand = "FocusedEventCommand";
        private const string nameUnfocusedEventCommand = "UnfocusedEventCommand";
        private const string nameIsFocused = "IsFocused";
        private const string nameMaxLines = "MaxLines";
        private const string nameUnfocusLocked = "UnfocusLocked";
        private const string nameSelectOnFocus = "SelectOnFocus";
        private const string nameCentered = "Centered";
        private const string namePlaceHolderCentered = "PlaceHolderCentered";
        private const string namePlaceHolderFontFamily = "PlaceHolderFontFamily";
        private const string namePlaceholderColor = "PlaceholderColor";
        private const string nameCursorColor = "CursorColor";
        private const string namePlaceholderTextSize = "PlaceholderTextSize";
        private const string nameTextSize = "TextSize";
                
        #endregion

        public EntryCentered()
        {

        }

        /// <summary>
        /// Starts false and flips on each "Renderer" property change, so the first change sets it
        /// and the next one clears it and disposes.
        /// </summary>
        private bool _isRendererSet;
        
        /// <summary>
        /// Hands off to the virtual OnDisposing, which is empty here, so subclasses put their
        /// cleanup in an override.
        /// </summary>
        public void Dispose()
        {
            OnDisposing();
        }

        protected virtual void OnDisposing()
        {            
        }

        #region Focus

        public event EventHandler? UnfocusedEvent;
        public event EventHandler? FocusedEvent;

        /// <summary>
        /// With OneTime binding mode, a binding reads the command once when it is applied, and
        /// later changes on the source are not picked up.
        /// </summary>
        public static readonly BindableProperty FocusedEventCommandProperty = BindableProperty.Create(nameFocusedEventCommand, typeof(System.Windows.Input.ICommand), typeof(EntryCentered), null, defaultBindingMode: BindingMode.OneTime);
        public System.Windows.Input.ICommand? FocusedEventCommand
        {
            get => (System.Windows.Input.ICommand?)GetValue(FocusedEventCommandProperty);
            set => SetValue(FocusedEventCommandProperty, value);
        }

        
        public static readonly BindableProperty UnfocusedEventCommandProperty = BindableProperty.Create(nameUnfocusedEventCommand, typeof(System.Windows.Input.ICommand), typeof(EntryCentered), null, defaultBindingMode: BindingMode.OneTime);
        public System.Windows.Input.ICommand? UnfocusedEventCommand
        {
            get => (System.Windows.Input.ICommand?)GetValue(UnfocusedEventCommandProperty);
            set => SetValue(UnfocusedEventCommandProperty, value);
        }
        
        public static readonly BindableProperty IsFocusedProperty = BindableProperty.Create(nameIsFocused, typeof(bool), typeof(EntryCentered), false, defaultBindingMode: BindingMode.OneWay);
        public event EventHandler? EditingEvent;

        /// <summary>
        /// Public so that code outside the control can raise EditingEvent; the event arguments are
        /// null rather than EventArgs.Empty, so handlers must not dereference them.
        /// </summary>
        public void OnEditing()
        {
            EditingEvent?.Invoke(this, null!);
        }

        public bool IsFocused
        {
            get { return (bool)GetValue(IsFocusedProperty); }
            set { SetValue(IsFocusedProperty, value); }
        }

        /// <summary>
        /// Defaults to 1, and a change calls UpdateControl through OnPropertyChanged.
        /// </summary>
        public static readonly BindableProperty MaxLinesProperty = BindableProperty.Create(nameMaxLines, typeof(int), typeof(EntryCentered), 1, defaultBindingMode: BindingMode.OneWay);
        public int MaxLines
        {
            get { return (int)GetValue(MaxLinesProperty); }
            set { SetValue(MaxLinesProperty, value); }
        }
        

        /// <summary>
        /// IsFocused is set first, so FocusedEvent handlers and the command already see true; the
        /// command is executed with a null parameter.
        /// </summary>
        public void OnFocused()
        {
            IsFocused = true;
            FocusedEvent?.Invoke(this, null!);
            FocusedEventCommand?.Execute(null);
        }

        /// <summary>
        /// Mirrors OnFocused: IsFocused is cleared before UnfocusedEvent handlers and
        /// UnfocusedEventCommand run.
        /// </summary>
        public void OnUnfocused()
        {
            IsFocused = false;
            UnfocusedEvent?.Invoke(this, null!);
            UnfocusedEventCommand?.Execute(null);
        }


        public static readonly BindableProperty UnfocusLockedProperty = BindableProperty.Create(nameUnfocusLocked, typeof(bool), typeof(EntryCentered), false, defaultBindingMode: BindingMode.OneWay);
        public bool UnfocusLocked
        {
            get { return (bool)GetValue(UnfocusLockedProperty); }
            set { SetValue(UnfocusLockedProperty, value); }
        }


        public static readonly BindableProperty SelectOnFocusProperty = BindableProperty.Create(nameSelectOnFocus, typeof(bool), typeof(EntryCentered), true, defaultBindingMode: BindingMode.OneWay);
        public bool SelectOnFocus
        {
            get { return (bool)GetValue(SelectOnFocusProperty); }
            set { SetValue(SelectOnFocusProperty, value); }
        }

        /// <summary>
        /// A plain delegate property, not an event, so assigning it replaces any earlier handler;
        /// every update signal in this class goes through it.
        /// </summary>
        public EventHandler? RendererNeedUpdate { get; set; }


        /// <summary>
        /// Only a positive width signals the handler, so layout passes that allocate zero width
        /// cause no update.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (width > 0)
            {
                RendererNeedUpdate?.Invoke(this, null!);
            }
        }

        #endregion

        #region Centered Text

        public static readonly BindableProperty CenteredProperty = BindableProperty.Create(nameCentered, typeof(bool), typeof(EntryCentered), true, defaultBindingMode: BindingMode.OneWay);
        public bool Centered
        {
            get => (bool)GetValue(CenteredProperty);
            set => SetValue(CenteredProperty, value);
        }

        public static readonly BindableProperty PlaceHolderCenteredProperty = BindableProperty.Create(namePlaceHolderCentered, typeof(bool), typeof(EntryCentered), true, defaultBindingMode: BindingMode.OneWay);
        public bool PlaceHolderCentered
        {
            get => (bool)GetValue(PlaceHolderCenteredProperty);
            set => SetValue(PlaceHolderCenteredProperty, value);
        }

        public static readonly BindableProperty PlaceHolderFontFamilyProperty = BindableProperty.Create(namePlaceHolderFontFamily, typeof(string), typeof(EntryCentered), string.Empty, defaultBindingMode: BindingMode.OneWay);
        public string PlaceHolderFontFamily
        {
            get => (string)GetValue(PlaceHolderFontFamilyProperty);
            set => SetValue(PlaceHolderFontFamilyProperty, value);
        }

        public static readonly BindableProperty PlaceholderColorProperty = BindableProperty.Create(namePlaceholderColor, typeof(Color), typeof(EntryCentered), Color.Gray, defaultBindingMode: BindingMode.OneWay);
        public Color PlaceholderColor
        {
            get => (Color)GetValue(PlaceholderColorProperty);
            set => SetValue(PlaceholderColorProperty, value);
        }
        
        public static readonly BindableProperty CursorColorProperty = BindableProperty.Create(nameCursorColor, typeof(Color), typeof(EntryCentered), Color.Black, defaultBindingMode: BindingMode.OneWay);
        public Color CursorColor
        {
            get => (Color)GetValue(CursorColorProperty);
            set => SetValue(CursorColorProperty, value);
        }
        
        public static readonly BindableProperty PlaceholderTextSizeProperty = BindableProperty.Create(namePlaceholderTextSize, typeof(double), typeof(EntryCentered), 12.0, defaultBindingMode: BindingMode.OneWay);
        public double PlaceholderTextSize
        {
            get => (double)GetValue(PlaceholderTextSizeProperty);
            set => SetValue(PlaceholderTextSizeProperty, value);
        }
        
        protected string FilterDefault(string input)
        {
            return input;
        }
        
        /// <summary>
        /// Assigning this property directly raises no update signal, unlike SetInputFilter, which
        /// stores the filter and then signals.
        /// </summary>
        public Func<string, int, int, string> InputFilter { get; set; }

        public void SetInputFilter(Func<string,int,int, string> filter)
        {
            InputFilter = filter;
            RendererNeedUpdate?.Invoke(this, null!);
        }
                
        public static readonly BindableProperty TextSizeProperty = BindableProperty.Create(nameTextSize, typeof(double), typeof(EntryCentered), 12.0, defaultBindingMode: BindingMode.OneWay);
        public double TextSize
        {
            get => (double)GetValue(TextSizeProperty);
            set => SetValue(TextSizeProperty, value);
        }
        

        /// <summary>
        /// Called automatically after changes to MaxLines, PlaceholderColor, Centered, TextSize and
        /// PlaceholderTextSize, after SetInputFilter, and after a positive-width size allocation;
        /// changes to the other properties here don't signal on their own.
        /// </summary>
        public void UpdateControl()
        {
            RendererNeedUpdate?.Invoke(this, null!);
        }

        /// <summary>
        /// Setting the empty string first makes Text change even when text equals the current
        /// value, because setting an equal value raises no PropertyChanged; for example, Set("abc")
        /// while Text is "abc" still produces two notifications.
        /// </summary>
        public void Set(string text)
        {
            Text = "";
            Text = text;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Each "Renderer" change toggles the flag, so the first, third and later odd changes
            // set it, while the second, fourth and later even changes call Dispose.
            if (propertyName == "Renderer")
            {
                _isRendererSet = !_isRendererSet;

                if (!_isRendererSet)
                {
                    Dispose();
                }
            }

            if (propertyName == nameMaxLines
                || propertyName == namePlaceholderColor
                || propertyName == nameCentered)
            {
                UpdateControl();
            }

            // Either size change copies TextSize, not PlaceholderTextSize, into the base FontSize;
            // for example, with TextSize 16 and PlaceholderTextSize 12, FontSize is 16 after
            // either change.
            if (propertyName == nameTextSize || propertyName == namePlaceholderTextSize)
            {
                FontSize = TextSize;
                UpdateControl();
            }
        }
        #endregion
    }
}
