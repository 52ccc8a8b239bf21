/*
 * Renders a bindable list of CMyListItem entries as a two-column grid of icon and text rows, with
 * thin divider rows between items, and turns taps and long presses into a single highlighted
 * selection. Setting List rebuilds the grid through OnPropertyChanged and RedrawList. Each row's
 * MySel background box carries its item's Tag, Parameters and grid position. The shared handlers
 * copy these into the Tag and SelectedParams properties before raising Tapped or LongPressed. Grow
 * separately animates an image while IsPressed stays true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Xamarin.Forms;
using NorvoNia.Xam;

namespace NorvoNia.Nifty
{
    /// <summary>
    /// Only one row is highlighted at a time: SelectionBox and SelectedIcon point at the current
    /// row's box and image and are shared by every row's handlers.
    /// </summary>
    public class NiftyIconedList : NorvoNia.Touch.ContentView
    {
        NorvoNia.Touch.BoxView SelectionBox;
        object SelectedIcon;

        private Grid MyGrid = new Grid();
        /// <summary>
        /// Grid row of the last touched item; -1 until a row is tapped or long-pressed.
        /// </summary>
        private int SelectedRow = -1;
        /// <summary>
        /// Color a highlight is reset to when another row is selected; rows also start with it.
        /// </summary>
        private Color OriginalBackColor = Color.Transparent;

        public bool IsPressed { get; set; }
        public bool IsPanned { get; set; }
        /// <summary>
        /// Top and bottom margin of icons and labels; the constructor raises it to 14 before the
        /// first build.
        /// </summary>
        private double VertMargin = 10;
        private float alpha = (float)0.15;

        const string nameKeepHighlight = "KeepHighlight";

        /// <summary>
        /// Sets up a star-sized icon column and an auto-sized text column 16 units apart, with no
        /// row spacing so divider rows sit flush against items. The RedrawList call returns at once
        /// because List starts null; rows appear once List is assigned.
        /// </summary>
        public NiftyIconedList()
        {
            MyGrid.ColumnDefinitions.Add(new ColumnDefinition()
            {
                Width = new GridLength(1, GridUnitType.Star)
            });
            MyGrid.ColumnDefinitions.Add(new ColumnDefinition()
            {
                Width = new GridLength(1, GridUnitType.Auto)
            });
            MyGrid.RowSpacing = 0;
            MyGrid.ColumnSpacing = 16;
            VertMargin = 14;


            RedrawList();
        }

        /// <summary>
        /// Rebuilds only when the List property itself is reassigned; adding or removing items in
        /// the same collection raises nothing here, so the rows stay as they were.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameList)
                RedrawList();

        }

        public static readonly BindableProperty KeepHighlightProperty = BindableProperty.Create(
        propertyName: nameKeepHighlight,
        returnType: typeof(bool),
        declaringType: typeof(NiftyIconedList),
        defaultValue: true,
        defaultBindingMode: BindingMode.TwoWay);

        public bool KeepHighlight
        {
            get => (bool)GetValue(KeepHighlightProperty);
            set => SetValue(KeepHighlightProperty, value);
        }


        const string nameTag = "Tag";
        public static readonly BindableProperty TagProperty = BindableProperty.Create(
        propertyName: nameTag,
        returnType: typeof(string),
        declaringType: typeof(NiftyIconedList),
        defaultValue: "",
        defaultBindingMode: BindingMode.TwoWay);

        public string Tag
        {
            get => (string)GetValue(TagProperty);
            set => SetValue(TagProperty, value);
        }

        const string nameSelectedParams = "SelectedParams";
        public static readonly BindableProperty SelectedParamsProperty = BindableProperty.Create(
        propertyName: nameSelectedParams,
        returnType: typeof(string),
        declaringType: typeof(NiftyIconedList),
        defaultValue: "",
        defaultBindingMode: BindingMode.TwoWay);

        public string SelectedParams
        {
            get => (string)GetValue(SelectedParamsProperty);
            set => SetValue(SelectedParamsProperty, value);
        }




        /// <summary>
        /// Список объектов
        /// </summary>

        const string nameList = "List";
        public static readonly BindableProperty ListProperty = BindableProperty.Create(
        propertyName: nameList,
        returnType: typeof(IEnumerable),
        declaringType: typeof(NiftyIconedList),
        defaultValue: null,
        defaultBindingMode: BindingMode.TwoWay);

        public IEnumerable List
        {
            get => (IEnumerable)GetValue(ListProperty);
            set => SetValue(ListProperty, value);
        }


        public event EventHandler LongPressed;
        public event EventHandler Tapped;

        bool _growbusy;

        /// <summary>
        /// Background box for one row; it holds the data the shared touch handlers need, since they
        /// receive only the sender. Position stays -1 until RedrawList assigns the grid row.
        /// </summary>
        public class MySel : NorvoNia.Touch.BoxView
        {
            public string Tag { get; set; }
            public int Position { get; set; }
            public string Params { get; set; }
            public NorvoNia.Touch.BoxView SelectionBox { get; set; }
            public FFImageLoading.Forms.CachedImage SelectedIcon { get; set; }

            public MySel()
            {
                Tag = "";
                Position = -1;
                SelectionBox = null;
            }
        }

        /// <summary>
        /// Rebuilds the reused MyGrid from scratch: each item takes one row and each gap between
        /// items takes a divider row. Example with three items: items land on rows 0, 2 and 4,
        /// dividers on 1 and 3, giving five auto-height row definitions, so Position holds the grid
        /// row, not the item index.
        /// </summary>
        private void RedrawList()
        {
            if (List == null)
                return;

            // Old children, their handlers and any highlight go away here; the grid instance
            // itself is kept and set as Content again at the end.
            MyGrid.Children.Clear();
            MyGrid.RowDefinitions.Clear();

            FFImageLoading.Forms.CachedImage Icon;
            Label Name;
            NorvoNia.Xam.FontIconLabel FontIcon;

            var myinmargin = new Thickness(4, 0, 0, 0);
            
            // Throws InvalidCastException unless List really is a List<CMyListItem>.
            var items = (List<CMyListItem>)List;

            var myrow = -1;
            for (int i = 0; i < items.Count; i++)
            {
                myrow++;

                FontIcon = new NorvoNia.Xam.FontIconLabel();

                MySel BackHighlight;
                BackHighlight = new MySel();
                BackHighlight.Tag = items[i].Tag;
                BackHighlight.Params = items[i].Parameters;
                BackHighlight.HorizontalOptions = LayoutOptions.FillAndExpand;
                BackHighlight.VerticalOptions = LayoutOptions.FillAndExpand;
                BackHighlight.Margin = myinmargin;
                BackHighlight.Color = OriginalBackColor;
                BackHighlight.Position = myrow;
                // Each box is its own SelectionBox, so the null checks in the handlers below
                // always pass for rows built here.
                BackHighlight.SelectionBox = BackHighlight;

                Icon = new FFImageLoading.Forms.CachedImage();

                // The image is created and stored for every row, even when the row shows a font
                // icon and the image is never added to the grid.
                BackHighlight.SelectedIcon = Icon;
                // Added before the icon and label so it sits beneath them; spanning both columns
                // makes the whole row touchable.
                MyGrid.Children.Add(BackHighlight, 0, myrow);
                Grid.SetColumnSpan(BackHighlight, 2);

                // Rows with a FontIcon show a glyph centered in a 24-high holder grid; otherwise
                // the item's Image is loaded into the cached image.
                if (items[i].FontIcon != null)
                {
                    Grid holder = new Grid();
                    holder.Margin = new Thickness(0, VertMargin, 0, VertMargin);
                    holder.VerticalOptions = LayoutOptions.CenterAndExpand;
                    holder.HeightRequest = Icon.WidthRequest = 24;

                    FontIcon.FontSize = 19;
                    FontIcon.Font = "fasolid";
                    if (items[i].FontOverride != null)
                        FontIcon.Font = items[i].FontOverride;
                    if (NorvoNia.Tenant.TenantOptions.DarkSkin)
                        FontIcon.TextColor = AppColorsBase.Accent;
                    else
                        FontIcon.TextColor = AppColorsBase.PrimaryDarkTransparent;

                    FontIcon.StyleId = "NiftyIconedList";

                    FontIcon.TextColor = AppColorsBase.ColoredIcons;
                    
                    FontIcon.VerticalOptions = LayoutOptions.Center;
                    FontIcon.HorizontalOptions = LayoutOptions.Center;
                    FontIcon.SetIcon(items[i].FontIcon);

                    holder.Children.Add(FontIcon);

                    MyGrid.Children.Add(holder, 0, myrow);
                }
                else
                {
                    // Input-transparent so touches pass through to the highlight box underneath,
                    // as with the label below; DownsampleToViewSize decodes the image at its
                    // 23-unit size rather than full resolution.
                    Icon.InputTransparent = true;
                    Icon.Source = items[i].Image;
                    Icon.HeightRequest = Icon.WidthRequest = 23;
                    Icon.DownsampleToViewSize = true;
                    Icon.VerticalOptions = LayoutOptions.Center;
                    Icon.Margin = new Thickness(16, VertMargin, 0, VertMargin);
                    MyGrid.Children.Add(Icon, 0, myrow);
                }

                Name = new Label();
                Name.InputTransparent = true;
                Name.FontSize = 14.5;
                Name.TextColor = NorvoNia.Xam.TextColors.Title;
                Name.VerticalOptions = LayoutOptions.Center;
                Name.Margin = new Thickness(0, VertMargin, 17, VertMargin);
                Name.Text = items[i].Desc;

                MyGrid.Children.Add(Name, 1, myrow);

                MyGrid.RowDefinitions.Add(new RowDefinition()
                {
                    Height = GridLength.Auto
                });

                // Long press: restores the previous row's color, records this row as selected,
                // copies its Tag and Params into the bindable properties and tints it with the
                // accent, its alpha multiplied by 0.15. It then yields once via Task.Delay(1) so
                // the new color is set before LongPressed listeners run; they receive both values
                // in MySelEventArgs.
                BackHighlight.LongPressing += async (s, e) =>
                {
                    MySel t = (MySel)s;
                    SelectedRow = t.Position;

                    var highlightedcolor = AppColorsBase.Accent;
                    highlightedcolor = highlightedcolor.MultiplyAlpha(alpha);

                    var b = t.SelectionBox;

                    if (b != null)
                    {
                       
                        if (SelectionBox != null)
                            SelectionBox.Color = OriginalBackColor;
                        
                        SelectionBox = b;
                        SelectedIcon = t.SelectedIcon;
                        SelectedParams = t.Params;
                        Tag = t.Tag;
                        
                        b.Color = highlightedcolor;
                        await Task.Delay(1);
                        var args = new MySelEventArgs();
                        args.Tag = t.Tag;
                        args.Params = t.Params;
                        LongPressed?.Invoke(this, args);
                    }
                };

                // Tap: the same selection steps as a long press, but it first clears IsPressed,
                // which ends a running Grow loop, and raises Tapped with empty args, so listeners
                // read Tag and SelectedParams from the control.
                BackHighlight.Tapped += async (s, e) =>
                {
                    IsPressed = false;

                    MySel t = (MySel)s;
                    SelectedRow = t.Position;

                    var highlightedcolor = AppColorsBase.Accent;
                    highlightedcolor = highlightedcolor.MultiplyAlpha(alpha);

                    var b = t.SelectionBox;

                    if (b != null)
                    {

                        if (SelectionBox != null)
                            SelectionBox.Color = OriginalBackColor;

                        SelectionBox = b;
                        SelectedIcon = t.SelectedIcon;
                        SelectedParams = t.Params;
                        Tag = t.Tag;

                        b.Color = highlightedcolor;
                        await Task.Delay(1);
                        Tapped?.Invoke(this, EventArgs.Empty);
                    }
                };

                // Если есть еще - линия

                if (i != items.Count - 1)
                {
                    // Dividers go between items only, never after the last; they take their own
                    // row, which is why myrow advances twice per item.
                    myrow = myrow + 1;
                    var ashadowline = new BoxView();
                    ashadowline.HorizontalOptions = LayoutOptions.FillAndExpand;
                    ashadowline.VerticalOptions = LayoutOptions.Start;

                    ashadowline.Color = AppColorsBase.Divider;
                    ashadowline.Opacity = 0.5;
                    // Divider thickness and inset differ by platform: 0.5 with no margin on iOS,
                    // 0.8 with the row's 4-unit left inset elsewhere.
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        ashadowline.HeightRequest = 0.5;
                        ashadowline.Margin = new Thickness(0, 0, 0, 0);
                    }
                    else
                    {
                        ashadowline.HeightRequest = 0.8;
                        ashadowline.Margin = myinmargin;
                    }

                    MyGrid.Children.Add(ashadowline, 0, myrow);

                    Grid.SetColumnSpan(ashadowline, 2);

                    MyGrid.RowDefinitions.Add(new RowDefinition()
                    {
                        Height = GridLength.Auto
                    });

                }

            }

            this.Content = MyGrid;
        }

        /// <summary>
        /// Pulses an image while IsPressed stays true, alternating a dark accent tint scaled to
        /// 1.25 with a darker tint scaled to 1.2; each cycle runs four 75 ms scale steps. The
        /// _growbusy flag makes overlapping calls return immediately, and animation errors are
        /// swallowed so the cleanup below always runs.
        /// </summary>
        public async Task Grow(CachedImage myobject)
        {
            if (_growbusy)
                return;

            _growbusy = true;

            try
            {
                while (IsPressed)
                {
                    myobject.Transformations.Clear();
                    myobject.Transformations.Add(new TintTransformation
                    {
                        HexColor = AppColorsBase.accent_dark,
                        EnableSolidColor = true
                    });
                    myobject.ReloadImage();
                    await myobject.ScaleTo(1.25, 75);
                    await myobject.ScaleTo(1, 75);

                    myobject.Transformations.Clear();
                    myobject.Transformations.Add(new TintTransformation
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
            { }

            // Removes the tint and reloads so the image returns to its plain look, then frees the
            // control for the next Grow call.
            myobject.Transformations.Clear();
            myobject.ReloadImage();
            _growbusy = false;
        }

        /// <summary>
        /// Event data for LongPressed, carrying the pressed row's Tag and Params.
        /// </summary>
        public class MySelEventArgs: EventArgs
        {
            public string Tag { get; set; }
            public string Params { get; set; }
        }

    }
}
