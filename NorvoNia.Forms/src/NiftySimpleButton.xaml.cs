/*
 * Wraps a single button whose text follows Caption and whose text colour and input acceptance
 * follow IsOn, and forwards its clicks as the Pressed event. The control sets its own width: after
 * a measure pass it takes the value from GetButtonWidth for the caption and adds a per-platform
 * multiple of PaddingWidth. Two flags keep that WidthRequest change from starting the cycle again.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NiftySimpleButton
    {
        public static readonly BindableProperty CaptionProperty =
            BindableProperty.Create(nameCaption, typeof(string), typeof(NiftySimpleButton), string.Empty,
                propertyChanged: null, defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// PaddingWidth is held as a string but must parse as an integer when the width is
        /// computed.
        /// </summary>
        public static readonly BindableProperty PaddingWidthProperty =
            BindableProperty.Create(namePaddingWidth, typeof(string), typeof(NiftySimpleButton), string.Empty,
                propertyChanged: null, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty IsOnProperty =
            BindableProperty.Create(nameIsOn, typeof(bool), typeof(NiftySimpleButton), true,
                propertyChanged: null, defaultBindingMode: BindingMode.TwoWay);


        const string nameCaption = "Caption";
        const string namePaddingWidth = "PaddingWidth";
        const string nameIsOn = "IsOn";

        public NiftySimpleButton()
        {
            this.InitializeComponent();

            // Replaces the empty default, which int.Parse would reject in OnSizeAllocated.
            this.PaddingWidth = "0";
        }

        public event EventHandler Pressed;
        
        private void BtnNifty_OnClicked(object sender, EventArgs e)
        {
            Pressed?.Invoke(this, EventArgs.Empty);
        }

        
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameCaption)
            {
                this.btnNifty.Text = this.Caption;
            }
            else if (propertyName == nameIsOn)
            {
                // Only a real change of IsOn runs this branch, so while IsOn keeps its default
                // true neither colour is applied.
                if (this.IsOn)
                {
                    this.btnNifty.TextColor = Color.FromHex("fafafa");
                }
                else
                {
                    this.btnNifty.TextColor = Color.FromHex("598285");
                }

                // While off, the whole control ignores touches, so Pressed cannot fire from a tap.
                this.InputTransparent = !this.IsOn;
            }
        }

        /// <summary>
        /// _measured marks a measure pass this control did not cause itself; _self marks the layout
        /// pass started by its own WidthRequest change.
        /// </summary>
        bool _measured { get; set; }
        bool _self { get; set; }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            if (!_self)
            {
                _measured = true;
            }

            return base.OnMeasure(widthConstraint, heightConstraint);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Example: PaddingWidth "5" and a caption width of 80 give 80 + 5*6 = 110 on Android
            // and 80 + 5*4 = 100 elsewhere. Setting _self first means the re-measure caused by
            // WidthRequest leaves _measured false, so the next allocation only clears _self
            // instead of recomputing.
            if (_measured)
            {
                _measured = false;
                _self = true;

                double widthText = Xam.CoreBase.Native.GetButtonWidth(this.Caption);

                if (Device.RuntimePlatform == "Android")
                    this.WidthRequest = widthText + int.Parse(this.PaddingWidth) * 6;
                else
                    this.WidthRequest = widthText + int.Parse(this.PaddingWidth) * 4;
            }
            else
            {
                _self = false;
            }
        }

        public string Caption
        {
            get
            {
                return (string) this.GetValue(NiftySimpleButton.CaptionProperty);
            }
            set
            {
                this.SetValue(NiftySimpleButton.CaptionProperty, value);
            }
        }

        public string PaddingWidth
        {
            get
            {
                return (string) this.GetValue(NiftySimpleButton.PaddingWidthProperty);
            }
            set
            {
                this.SetValue(NiftySimpleButton.PaddingWidthProperty, value);
            }
        }

        public bool IsOn
        {
            get { return (bool) this.GetValue(IsOnProperty); }
            set { this.SetValue(IsOnProperty, value); }
        }
    }
}
