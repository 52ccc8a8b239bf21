/*
 * Shows a bindable list of CMyListItem entries as rows of a 24-unit image and gray text separated
 * by 1-unit lines, with press feedback and tap selection. Assigning List rebuilds the grid. A
 * press on a row's MySel box lightly tints it and pulses its image through Grow. A tap switches to
 * an accent tint, copies the row's Tag and Parameters into Tag and SelectedParams, waits 300 ms
 * and raises Tapped. SelectionBox and OldColor carry the current highlight between these handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using FFImageLoading.Forms;
using Xamarin.Forms;
using static NorvoNia.Tenant.TenantOptions;

namespace NorvoNia.Nifty
{
    public class NiftyNewsList : ContentView
    {
        /// <summary>
        /// Current highlighted box and the color to restore on it when another row is highlighted;
        /// both are shared by every row's handlers.
        /// </summary>
        NorvoNia.Touch.BoxView SelectionBox;
        Color OldColor;
        CachedImage SelectedIcon;

        private Grid MyGrid = new Grid();
        private int SelectedRow = -1;

        const string nameTag = "Tag";
        public static readonly BindableProperty TagProperty = BindableProperty.Create(
        propertyName: nameTag,
        returnType: typeof(string),
        declaringType: typeof(NiftyNewsList),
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
        declaringType: typeof(NiftyNewsList),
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
        declaringType: typeof(NiftyNewsList),
        defaultValue: null,
        defaultBindingMode: BindingMode.TwoWay);

        public IEnumerable List
        {
            get => (IEnumerable)GetValue(ListProperty);
            set => SetValue(ListProperty, value);
        }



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


        public event EventHandler Tapped;
        bool _growbusy;

        /// <summary>
        /// List starts null, so this first RedrawList returns without building rows.
        /// </summary>
        public NiftyNewsList()
        {
            RedrawList();
        }

        /// <summary>
        /// Only reassigning List rebuilds; changing items inside the same collection does not.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameList)
                RedrawList();

        }

        /// <summary>
        /// Items go on even grid rows with a divider row between neighbours, so three items use
        /// rows 0 to 4 and Position is the grid row, not the item index. Divider rows are fixed at
        /// 1 unit high while item rows size to content. List must be a List&lt;CMyListItem&gt; or
        /// the cast throws InvalidCastException.
        /// </summary>
        private void RedrawList()
        {
            if (List == null)
                return;

            MyGrid.Children.Clear();
            MyGrid.RowDefinitions.Clear();

            CachedImage Icon;

            var Holder = new Grid();

            Label Name;


            var items = (List<CMyListItem>)List;

            var myrow = -1;
            for (int i = 0; i < items.Count; i++)
            {
                myrow++;
                MySel BackHighlight;

                Icon = new CachedImage();
                Name = new Label();

                BackHighlight = new MySel();
                BackHighlight.Tag = items[i].Tag;
                BackHighlight.Params = items[i].Parameters;
                BackHighlight.HorizontalOptions = LayoutOptions.FillAndExpand;
                BackHighlight.VerticalOptions = LayoutOptions.FillAndExpand;
                BackHighlight.Margin = new Thickness(8,0,8,0);
                BackHighlight.Color = Color.Transparent;
                // Every row starts transparent, so after a rebuild OldColor is transparent too.
                OldColor = BackHighlight.Color;
                BackHighlight.Position = myrow;
                BackHighlight.SelectionBox = BackHighlight;
                // Kept so the press handler can pulse this row's image.
                BackHighlight.SelectedIcon = Icon;

                Icon.Source = items[i].Image;

                // Added first so the image and label, both input-transparent, sit on top while
                // touches fall through to this box.
                MyGrid.Children.Add(BackHighlight, 0, myrow);
                Grid.SetColumnSpan(BackHighlight, 2);
                
                Icon.InputTransparent = true;
                Icon.HeightRequest = Icon.WidthRequest = 24;
                Icon.DownsampleToViewSize = true;
                Icon.VerticalOptions = LayoutOptions.Center;
                Icon.Margin = new Thickness(16, 16, 0, 16);
                MyGrid.Children.Add(Icon, 0, myrow);

                Name.InputTransparent = true;
                Name.FontSize = 14.5;
                Name.TextColor =  Color.FromHex("747575");
                Name.VerticalOptions = LayoutOptions.Center;
                Name.Margin = new Thickness(0, 16, 17, 16);
                Name.Text = items[i].Desc;

                MyGrid.Children.Add(Name, 1, myrow);

                MyGrid.RowDefinitions.Add(new RowDefinition()
                {
                    Height = GridLength.Auto
                });

                // Press: restores the previous box to OldColor, saves this box's current color,
                // then tints it with the primary color, its alpha multiplied by 0.05. It queues
                // Grow on the main thread without awaiting it and does not touch Tag or
                // SelectedParams.
                BackHighlight.Down += (s, e) =>
                {
                    MySel t = (MySel)s;
                    SelectedRow = t.Position;

                    var highlightedcolor = AppColorsBase.Primary;
                    highlightedcolor = highlightedcolor.MultiplyAlpha(0.05);

                    var b = t.SelectionBox;

                    if (b != null)
                    {
                        if (SelectionBox != null)
                            SelectionBox.Color = OldColor;
                        OldColor = b.Color;
                        SelectionBox = b;
                        b.Color = highlightedcolor;
                        SelectedIcon = t.SelectedIcon;

                        Device.BeginInvokeOnMainThread(() => { Grow(t.SelectedIcon); });
                    }
                };
                // Tap: the application resources must hold a Color under the accent key, whose
                // alpha is multiplied by 0.2. Example after a press on the same row: SelectionBox
                // is already this box, so it is first reset to the saved transparent OldColor,
                // OldColor stays transparent, and the accent tint replaces the faint press tint.
                BackHighlight.Tapped += async (s, e) =>
                {
                    MySel t = (MySel)s;
                    SelectedRow = t.Position;

                    var highlightedcolor = (Color)Application.Current.Resources["accent"];
                    highlightedcolor = highlightedcolor.MultiplyAlpha(0.2);

                    var b = t.SelectionBox;

                    if (b != null)
                    {

                        if (SelectionBox != null)
                            SelectionBox.Color = OldColor;
                        OldColor = b.Color;
                        SelectionBox = b;
                        b.Color = highlightedcolor;
                        SelectedIcon = t.SelectedIcon;
                        SelectedParams = t.Params;
                        Tag = t.Tag;

                        // Waits 300 ms, as long as the Grow pulse's four 75 ms steps, before
                        // listeners run; they read the Tag and SelectedParams set just above.
                        await Task.Delay(300);
                        Tapped?.Invoke(this, EventArgs.Empty);
                    }
                };

                // Если есть еще - линия

                if (i != items.Count - 1)
                {
                    // A divider follows every item except the last, in its own row.
                    myrow = myrow + 1;
                    var ashadowline = new BoxView();
                    ashadowline.HorizontalOptions = LayoutOptions.FillAndExpand;
                    ashadowline.VerticalOptions = LayoutOptions.Start;
                    ashadowline.HeightRequest = 1;

                    ashadowline.Margin = new Thickness(16, 0, 16, 0);
                    ashadowline.Color = Color.FromHex("#e3e4e4");
                    MyGrid.Children.Add(ashadowline, 0, myrow);

                    Grid.SetColumnSpan(ashadowline, 2);

                    MyGrid.RowDefinitions.Add(new RowDefinition()
                    {
                        Height = new GridLength(1, GridUnitType.Absolute)
                    });

                }
            }

            this.Content = MyGrid;
        }

        /// <summary>
        /// Pulses the image twice, to 1.5 and then 1.35 scale, each up and back in 75 ms steps,
        /// about 300 ms in all; exceptions from the animation are ignored.
        /// </summary>
        public async Task Grow(CachedImage myobject)
        {
            _growbusy = true;

            try
            {
                await myobject.ScaleTo(1.5, 75);
                await myobject.ScaleTo(1, 75);
                await myobject.ScaleTo(1.35, 75);
                await myobject.ScaleTo(1, 75);
            }
            catch
            { }


        }


    }
}
