/*
 * Shows a horizontal row of tappable icons built from a bound list and reports which one was
 * tapped. Setting List rebuilds the grid. Each item gets its own column, holding a MySel box that
 * takes the touches and shows the highlight, with a font icon or image drawn over it that lets
 * touches pass through. Down and Tapped on a box move the highlight from the previous box to this
 * one. Tapped also writes the item's Tag and Parameters into the two-way Tag and SelectedParams
 * properties and raises Tapped 300 ms later. Grow pulses an image while IsPressed stays true.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorvoNia.Forms;
using NorvoNia.Specials;
using NorvoNia.UI;
using Xamarin.Essentials;
using Xamarin.Forms;
using NorvoNia.Xam;
using Device = Xamarin.Forms.Device;
using Grid = Xamarin.Forms.Grid;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;

namespace NorvoNia.UI
{
    public class IconsRow : NorvoNia.Touch.ContentView
    {
        /// <summary>
        /// The box currently highlighted; it is reset to OriginalBackColor when another box is
        /// pressed or tapped.
        /// </summary>
        NorvoNia.Touch.BoxView SelectionBox;
        
        object SelectedIcon;
        Grid MyGrid = new Grid();
        /// <summary>
        /// Column of the last pressed or tapped item; -1 until one is touched.
        /// </summary>
        int SelectedRow = -1;

        /// <summary>
        /// Per-item touch target; it carries the item's Tag, Params and column so handlers can read
        /// them from the sender.
        /// </summary>
        public class MySel : NorvoNia.Touch.BoxView
        {
            public string Tag { get; set; }
            public int Position { get; set; }

            public string Params { get; set; }
            public NorvoNia.Touch.BoxView SelectionBox { get; set; }

            public CachedImage SelectedIcon { get; set; }

            public MySel()
            {
                Tag = "";
                Position = -1;
                SelectionBox = null;
            }
        }

        public class MySelEventArgs : EventArgs
        {
            public string Tag { get; set; }
            public string Params { get; set; }
        }

        public event EventHandler Tapped;
        public event EventHandler LongPressed;

        private const string nameTag = "Tag";
        private const string nameSelectedParams = "SelectedParams";
        private const string nameList = "List";

        /// <summary>
        /// Two-way, so a tap writes the item's tag back to a bound source.
        /// </summary>
        public static readonly BindableProperty TagProperty = BindableProperty.Create(nameTag,
            typeof(string), typeof(IconsRow), string.Empty, BindingMode.TwoWay);

        public static readonly BindableProperty SelectedParamsProperty = BindableProperty.Create(nameSelectedParams,
            typeof(string), typeof(IconsRow), string.Empty, BindingMode.TwoWay);

        /// <summary>
        /// Changing this property triggers RedrawList through OnPropertyChanged.
        /// </summary>
        public static readonly BindableProperty ListProperty = BindableProperty.Create(nameList,
            typeof(System.Collections.IEnumerable), typeof(IconsRow), null, BindingMode.TwoWay);

        public string Tag
        {
            get { return (string) GetValue(TagProperty); }
            set { this.SetValue(TagProperty, value); }
        }

        public string SelectedParams
        {
            get { return (string) GetValue(SelectedParamsProperty); }
            set { this.SetValue(SelectedParamsProperty, value); }
        }

        public System.Collections.IEnumerable List
        {
            get { return (System.Collections.IEnumerable) GetValue(ListProperty); }
            set { this.SetValue(ListProperty, value); }
        }

        Color OriginalBackColor = Color.Transparent;

        public IconsRow()
        {
            MyGrid.RowSpacing = 0;
            MyGrid.ColumnSpacing = 16;

            Down += (s, e) => { };

            Up += (s, e) => { };

            // Replaces the field default of 16 before the first RedrawList, which returns at once
            // while List is still null.
            VertMargin = 14;
            RedrawList();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Only a new List value rebuilds the row; changes to Tag or SelectedParams made by a
            // tap do not.
            if (propertyName == nameList)
            {
                RedrawList();
            }
        }

        double VertMargin = 16;
        /// <summary>
        /// Highlight strength: Accent with its alpha multiplied by 0.15, so a fully opaque accent
        /// becomes 15 percent opaque.
        /// </summary>
        float alpha = 0.15f;

        private void RedrawList()
        {
            if (List == null)
                return;

            // Overrides the 16 set in the constructor; spacing between items comes from the 8-unit
            // left margin on each MySel instead.
            MyGrid.ColumnSpacing = 0;
            MyGrid.Children.Clear();

            CachedImage myimage;
            FontIconLabel mylabel;
            MySel mysel;
            Thickness mr = new Thickness(0, 0, 0, 0);
            mr.Left = 8;
            // List must be an IList<CMyListItem>; any other collection type makes this cast throw.
            var list = (IList<CMyListItem>) List;
            int index = -1;

            for (int i = 0; i < list.Count; i++)
            {
                index++;

                mylabel = new FontIconLabel();

                mysel = new MySel();
                myimage = new CachedImage();

                mysel.Tag = list[i].Tag;
                mysel.Params = list[i].Parameters;
                mysel.HorizontalOptions = LayoutOptions.Fill;
                mysel.VerticalOptions = LayoutOptions.Fill;
                mysel.Margin = mr;
                mysel.Color = OriginalBackColor;
                mysel.Position = index;
                // The box highlights itself, so the Down and Tapped handlers colour the sender
                // directly.
                mysel.SelectionBox = mysel;
                mysel.SelectedIcon = myimage;
                // Added first so it sits underneath the icon added to the same cell below.
                MyGrid.Children.Add(mysel, index, 0);

                if (list[i].FontIcon != null)
                {
                    Grid mybackcolor = new Grid();
                    mybackcolor.Margin = new Thickness(4, VertMargin, 4, VertMargin);
                    mybackcolor.VerticalOptions = LayoutOptions.FillAndExpand;

                    // Sets both the icon holder's height and this item's CachedImage width to 24.
                    mybackcolor.HeightRequest = myimage.WidthRequest = 24;
                    mybackcolor.WidthRequest = 24;
                    // Touches fall through the icon to the MySel box beneath it, which owns all
                    // the event handlers.
                    mybackcolor.InputTransparent = true;
                    mylabel.FontSize = 18;

                    if (list[i].FontOverride != null)
                        mylabel.Font= list[i].FontOverride;

                    if (Tenant.TenantOptions.DarkSkin)
                        mylabel.TextColor = AppColorsBase.ColoredIcons;
                    else
                        mylabel.TextColor = AppColorsBase.PrimaryDarkTransparent;

                    mylabel.TextColor = AppColorsBase.ColoredIcons;
                    mylabel.VerticalOptions = LayoutOptions.Center;
                    mylabel.HorizontalOptions = LayoutOptions.Center;
                    mylabel.SetIcon(list[i].FontIcon, -1, null);

                    mybackcolor.Children.Add(mylabel);
                    MyGrid.Children.Add(mybackcolor, index, 0);
                }
                else
                {
                    myimage.InputTransparent = true;
                    myimage.Source = list[i].Image;
                    myimage.HeightRequest = 23;
                    myimage.WidthRequest = 23;

                    myimage.DownsampleToViewSize = true;
                    myimage.VerticalOptions = LayoutOptions.Center;
                    // The 16-unit left inset, plus VertMargin above and below, places the image
                    // within its column.
                    myimage.Margin = new Thickness(16, VertMargin, 0, VertMargin);
                    MyGrid.Children.Add(myimage, index, 0);
                }

                mysel.Down += (s, e) =>
                {
                    IsPressed = true;
                    var selected = (MySel) s;
                    SelectedRow = selected.Position;


                    Color SelectionColor;
                    SelectionColor = AppColorsBase.Accent.MultiplyAlpha(alpha);

                    var myback = selected.SelectionBox;
                    if (myback != null)
                    {
                        if (SelectionBox != null)
                            SelectionBox.Color = OriginalBackColor;
                        SelectionBox = myback;
                        myback.Color = SelectionColor;
                        SelectedIcon = selected.SelectedIcon;
                    }
                };

                mysel.Up += (s, e) =>
                {
                    IsPressed = false;

                    // On Android the highlight stays after release, marking the item until another
                    // is pressed; elsewhere it is cleared on release.
                    if (SelectionBox != null && Device.RuntimePlatform != Device.Android )
                    {
                        SelectionBox.Color = OriginalBackColor;
                    }
                };

                mysel.Tapped += async (s, e) =>
                {
                    IsPressed = false;
                    var selected = (MySel) s;
                    SelectedRow = selected.Position;

                    Color SelectionColor;
                    SelectionColor = AppColorsBase.Accent.MultiplyAlpha(alpha);

                    var myback = selected.SelectionBox;
                    if (myback != null)
                    {
                        if (SelectionBox != null)
                            SelectionBox.Color = OriginalBackColor;
                        SelectionBox = myback;
                        myback.Color = OriginalBackColor;
                        myback.Color = SelectionColor;
                        SelectedIcon = selected.SelectedIcon;
                        // Written before the delay, so handlers of Tapped read the new Tag and
                        // SelectedParams.
                        SelectedParams = selected.Params;
                        Tag = selected.Tag;

                        // The 300 ms pause lets the highlight show before listeners act on the
                        // tap.
                        await Task.Delay(300);
                        Tapped?.Invoke(this, EventArgs.Empty);
                    }
                };
            }

            Content = MyGrid;
        }

        public async Task Grow(CachedImage myobject)
        {
            // _growbusy stops a second call from starting another animation loop while one is
            // running.
            if (_growbusy)
            {
                return;
            }

            _growbusy = true;
            try
            {
                // Each pass tints the image with the darker accent and pulses it to 1.25, then
                // tints it with the darkest accent and pulses it to 1.2. Each scale step takes 75
                // ms, so one pass takes 300 ms. The loop ends only once IsPressed is false, which
                // the Up and Tapped handlers set.
                while (IsPressed)
                {
                    myobject.Transformations.Clear();
                    myobject.Transformations.Add(new TintTransformation()
                    {
                        HexColor = AppColorsBase.accent_dark,
                        EnableSolidColor = true
                    });
                    myobject.ReloadImage();
                    await myobject.ScaleTo(1.25, 75);
                    await myobject.ScaleTo(1, 75);

                    myobject.Transformations.Clear();
                    myobject.Transformations.Add(new TintTransformation()
                    {
                        HexColor = AppColorsBase.accent_darkest,
                        EnableSolidColor = true
                    });
                    myobject.ReloadImage();
                    await myobject.ScaleTo(1.2, 75);
                    await myobject.ScaleTo(1, 75);
                }
            }
            catch
            {
            }

            // Reached after the loop ends or an animation throws, since the exception is ignored;
            // removes the tint and clears the busy flag so Grow can run again.
            myobject.Transformations.Clear();
            myobject.ReloadImage();
            _growbusy = false;
        }

        bool _growbusy = false;
        public bool IsPressed { get; set; }

        public bool IsPanned { get; set; }
    }
}
