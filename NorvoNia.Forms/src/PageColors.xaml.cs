/*
 * Shows the app palette as a stack of swatches, one grid row per color, each labelled with its
 * name and hex value. The constructor passes a running row index to AddColor, which puts a box and
 * a label in the same cell so the text sits over the color. Tapping the close image dismisses the
 * modal page.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PageColors : ContentPage
    {
        /// <summary>
        /// Requested height of each swatch box, in device-independent units.
        /// </summary>
        private const int BoxHeight = 30;
        /// <summary>
        /// Guard for Image_OnTapped: it is false while a pop is in progress, so further taps return
        /// at once.
        /// </summary>
        bool _nocrash { get; set; } = true;

        public PageColors()
        {
            InitializeComponent();

            // Only iOS gets the "close" image source here; other platforms keep the source they
            // already have.
            if (Device.RuntimePlatform == Device.iOS)
                imgClose.Source = "close";
            
            // Grid row index, raised after each call, so the 21 colors fill rows 0 through 20 in
            // call order.
            var num = 0;
            AddColor(num, "primary highlight", AppColorsBase.PrimaryHighlight);num++;
            AddColor(num, "primary lightest", AppColorsBase.PrimaryLightest);num++;
            AddColor(num, "primary transparent", AppColorsBase.PrimaryTransparent); num++;
            AddColor(num, "primary light", AppColorsBase.PrimaryLight); num++;
            AddColor(num, "primary (set)", AppColorsBase.Primary); num++;
            AddColor(num, "primary dark", AppColorsBase.PrimaryDark); num++;
            AddColor(num, "primary icons", AppColorsBase.PrimaryIcons); num++;
            AddColor(num, "primary darkest", AppColorsBase.PrimaryDarkest); num++;
            
            AddColor(num, "accent highlight", AppColorsBase.AccentHighlight); num++;
            AddColor(num, "accent lightest", AppColorsBase.AccentLightest); num++;
            AddColor(num, "accent light", AppColorsBase.AccentLight); num++;
            AddColor(num, "accent lighter", AppColorsBase.AccentLighter); num++;
            AddColor(num, "accent (set)", AppColorsBase.Accent); num++;
            AddColor(num, "accent dark", AppColorsBase.AccentDark); num++;
            AddColor(num, "accent darkest", AppColorsBase.AccentDarkest); num++;
            
            AddColor(num, "bw highlight (set)", AppColorsBase.BwHighlight); num++;
            AddColor(num, "bw grey light", AppColorsBase.BwGreyLight); num++;
            AddColor(num, "bw grey", AppColorsBase.BwGrey); num++;
            AddColor(num, "bw grey dark", AppColorsBase.BwGreyDark); num++;
            AddColor(num, "bw darkest", AppColorsBase.BwDarkest); num++;
            AddColor(num, "bw black", AppColorsBase.BwBlack); num++;
        }

        private void AddColor(int row, string name, Color color)
        {

            BoxView box = new BoxView
            {
                HeightRequest = BoxHeight,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = color
            };

            Label label = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(2, 0, 0, 0),
                Text = name + " " + color.GetHexDesc()
            };
            // Picks text color for contrast: a luminosity above 0.8, such as white at 1.0, gets
            // black text; 0.8 exactly and anything darker get white.
            if (color.Luminosity > 0.8)
                label.TextColor = Color.Black;
            else
                label.TextColor = Color.White;

            // The box is added before the label in the same cell (column 0, same row), so the
            // label draws on top of the swatch.
            MyGrid.Children.Add(box, 0, row);
            MyGrid.Children.Add(label, 0, row);
        }

        private async void Image_OnTapped(object sender, EventArgs e)
        {
            // слишком быстро - выскакивает дважды
            if (!this._nocrash)
                return;
            // The flag is cleared before the await and restored only after PopModalAsync finishes,
            // so taps made during the pop are ignored.
            this._nocrash = false;
            await Navigation.PopModalAsync();
            this._nocrash = true;
        }
    }
}
