/*
 * Builds a calculator section in code: two tabs above a form of four rows, each with an icon and
 * caption, an entry, and an output label behind an arrow. The constructor creates the controls,
 * then copies values from Dict into the section's properties. CalcSolutionVolume derives a volume
 * from Volume and two percentages. CalcSolutionA shows that volume after a delay, and CalcWaterOut
 * subtracts it from a second result. TapArrow switches the percentage fields between locked and
 * editable.
 */
using NorvoNia.Forms;
using NorvoNia.Framework;
using NorvoNia.Pages;
using NorvoNia.Specials;
using NorvoNia.Touch;
using Grid = Xamarin.Forms.Grid;
using Label = Xamarin.Forms.Label;
using StackLayout = Xamarin.Forms.StackLayout;
using ContentView = Xamarin.Forms.ContentView;
using Frame = Xamarin.Forms.Frame;
using NorvoNia.UI;
using NorvoNia.Xam;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Color = Xamarin.Forms.Color;
using System.Runtime.CompilerServices;
using ResX;
using System.Runtime.InteropServices;

namespace NorvoNia.Main
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContentDevelop : IncludedContent
    {
        public string MaxSolutionLength => "1000";
        public string MaxWaterLength => "3";
        public string Name => "Developer overview";

        public ContentDevelop()
        {
            InitializeComponent();

            this.X2FromRegister = Dict.X2Register;
            this.X2Register = Dict.X2Register;

            this.X1WithinVolume = Dict.X1Volume;
            this.X1FromGiven = Dict.X1Given;
            this.X1A = Dict.X1SolutionA;
            this.X1B = Dict.X1SolutionB;
            this.X1Water = Dict.X1Water;
            this.X1Results = Dict.X1Result;
            this.X1Dev = Dict.X1Dev;
            this.X1Ml = Dict.X1Ml;
            this.X1Perc = Dict.X1Percent;
        }

        /// <summary>
        /// Each read returns a new Margins object.
        /// </summary>
        public override Margins Margins => new Margins ()
        {
            Top = 100,
            Bottom = 30
        };

        /// <summary>
        /// Starts true, so the first TapArrow unlocks the percentage fields.
        /// </summary>
        bool IsOff = true;

        /// <summary>
        /// Returns volA divided by dev, because adding dilute back cancels volA. Example: B.Percent
        /// 50 gives dev 5; with Volume 100 and percA 20, volA is 20, dilute is 20/5 − 20 = −16, and
        /// the result is 20 − 16 = 4. A zero dev returns 0 before any division, and a result that
        /// fails IsValidDouble also gives 0.
        /// </summary>
        double CalcSolutionVolume()
        {
            var dev = 0.1 * B.Percent;

            if (dev == 0)
                return 0;

            var percA = def.Num(A.Percent, PercA.Text);

            var volA = Volume * percA * 0.01;

            var dilute = (volA / (dev)) - volA;

            var val = volA + dilute;

            if (val.IsValidDouble())
                return val;
            return 0;
        }


        void CalcSolutionA()
        {
            _ = this
                .TaskDelayed(() => { cSolutionAOut.Text = (CalcSolutionVolume() + 0.005).ToRawString(2, false).StripTrailZeros(); }, 100, true);
        }

        void CalcWaterOut()
        {
            // When dev reaches 99.9999, meaning A.Percent is about 999.999 or more, the method
            // returns and cWaterOut keeps its previous text.
            var dev = 0.1 * A.Percent;

            if (dev >= 99.9999)
                return;

            var dev2 = 0.1 * B.Percent;

            // The double division does not throw: if Dev equals dev2, the quotient is infinite or
            // NaN and is formatted as it is.
            var water = (dev * Volume / (Dev - dev2)) - Volume - CalcSolutionVolume();

            cWaterOut.Text = water.ToRawString(2, false).StripTrailZeros();
        }


        void TapArrow()
        {
            // Locked fields are read-only and dimmed to 0.1 opacity, together with DevOut and both
            // answers; unlocked fields are editable and fully opaque.
            IsOff = !IsOff;

            PercA.IsReadOnly = IsOff;
            PercB.IsReadOnly = IsOff;

            if (IsOff)
            {
                DevOut.Opacity = .1;
                ans1.Opacity = .1;
                ans2.Opacity = .1;
                PercA.Opacity = .1;
                PercB.Opacity = .1;
            }
            else
            {
                DevOut.Opacity = 1;
                ans1.Opacity = 1;
                ans2.Opacity = 1;
                PercA.Opacity = 1;
                PercB.Opacity = 1;
            }
        }

        ContentDevelop MainScroll;
        StackLayout cRegister;
        GradientView cHilight0;
        LabelAlwaysFit cSegmentLabel0;
        GradientView cHilight1;
        LabelAlwaysFit cSegmentLabel1;
        FontIconLabel cIcon1;
        UnderlinedEntry EntrySolutionA;
        FontIconLabel cArrow1;
        Label cSolutionAOut;
        FontIconLabel cIcon1b;
        UnderlinedEntry EntrySolutionB;
        FontIconLabel cArrow4;
        Label cSolutionBOut;
        Grid cTest;
        FontIconLabel cIcon2;
        UnderlinedEntry EntryWater;
        FontIconLabel cArrow2;
        Label cWaterOut;
        FontIconLabel cIcon3;
        Label cIcons;
        UnderlinedEntry EntryDeveloper;
        FontIconLabel cArrow3;
        Label cDeveloperOut;
        Label cHelp;

        /// <summary>
        /// Resolves the key through TranslateExtension with no service provider and casts the
        /// result to string.
        /// </summary>
        static string TranslateKey(string key)
        {
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }

        static FontIconLabel CreateIcon()
        {
            var icon = new FontIconLabel
            {
                Margin = new Thickness(10),
                FontSize = 35,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = TextColors.EntryDesc
            };
            // Every row uses this same fill-drip icon name.
            icon.SetValue(FontIconLabel.IconNameProperty, "fa_fill_drip");
            return icon;
        }

        static Label CreateCaption(string key, Thickness margin)
        {
            return new Label
            {
                Margin = margin,
                FontSize = 11,
                HorizontalOptions = LayoutOptions.Center,
                Text = TranslateKey(key),
                TextColor = TextColors.EntryDesc
            };
        }

        static Grid CreateEntryCell()
        {
            return new Grid
            {
                Margin = new Thickness(0, 8, 0, 0),
                VerticalOptions = LayoutOptions.Start
            };
        }

        static UnderlinedEntry CreateEntry()
        {
            var entry = new UnderlinedEntry
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Start
            };
            // Every entry is built with FadeUnfocused on; the A and B entries are also made
            // read-only.
            entry.SetValue(UnderlinedEntry.FadeUnfocusedProperty, true);
            return entry;
        }

        static FontIconLabel CreateArrow()
        {
            var arrow = new FontIconLabel
            {
                Margin = new Thickness(0, 10, 0, 10),
                FontSize = 14,
                HorizontalOptions = LayoutOptions.Start,
                Opacity = 0.5,
                TextColor = TextColors.EntryDesc,
                VerticalOptions = LayoutOptions.Center
            };
            arrow.SetValue(FontIconLabel.IconNameProperty, "fa_arrow_alt_right");
            return arrow;
        }

        static Label CreateOutput(string text)
        {
            return new Label
            {
                Margin = new Thickness(19, 0, 10, 0),
                FontSize = 30,
                HorizontalOptions = LayoutOptions.Start,
                Text = text,
                TextColor = TextColors.Result,
                VerticalOptions = LayoutOptions.Center
            };
        }

        static GradientView CreateHilight()
        {
            var hilight = new GradientView
            {
                GradientOrientation = StackOrientation.Vertical,
                InputTransparent = true,
                Opacity = 0.33,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // Highlights ignore input and sit over their tab at a third of full opacity, so taps
            // pass to the GesturesContentView beneath.
            hilight.SetValue(GradientView.EndColorProperty, BackColors.GradientEndNav);
            hilight.SetValue(GradientView.StartColorProperty, BackColors.GradientStartNav);
            return hilight;
        }

        /// <summary>
        /// Builds the layout from top to bottom. First comes the tab grid with two equal star
        /// columns, each cell stacking a tap target, a highlight and an input-transparent label.
        /// Next is a header with the result caption in the third column, then a three-by-four form
        /// whose rows are solution A, solution B, water and developer. Only the solution A entry
        /// gets a touch box, which raises OnTapped_EntrySolutionA on Down. A help label ends the
        /// section.
        /// </summary>
        void InitializeComponent()
        {
            MainScroll = this;

            Padding = new Thickness(20, 0, 20, 0);
            SetValue(StackLayout.SpacingProperty, 16.0);
            VerticalOptions = LayoutOptions.Start;

            cRegister = new StackLayout
            {
                Spacing = 8,
                VerticalOptions = LayoutOptions.Start
            };

            //tabs
            var tabs = new Grid
            {
                BackgroundColor = TextColors.EntryDesc,
                ColumnSpacing = 1,
                IsClippedToBounds = true,
                VerticalOptions = LayoutOptions.StartAndExpand,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(50, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(50, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            var tab1 = new GesturesContentView
            {
                BackgroundColor = BackColors.Page,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            tab1.Tapped += OnTapped_Tab1;
            tabs.Children.Add(tab1, 0, 0);

            cHilight0 = CreateHilight();
            tabs.Children.Add(cHilight0, 0, 0);

            cSegmentLabel0 = new LabelAlwaysFit
            {
                Margin = new Thickness(6),
                FontSize = 14,
                HorizontalOptions = LayoutOptions.Center,
                InputTransparent = true,
                Text = TranslateKey("X_FromGiven"),
                TextColor = TextColors.PlaceholderActive,
                VerticalOptions = LayoutOptions.Center
            };
            tabs.Children.Add(cSegmentLabel0, 0, 0);

            var tab2 = new GesturesContentView
            {
                BackgroundColor = BackColors.Page,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            tab2.Tapped += OnTapped_Tab2;
            tabs.Children.Add(tab2, 1, 0);

            cHilight1 = CreateHilight();
            tabs.Children.Add(cHilight1, 1, 0);

            cSegmentLabel1 = new LabelAlwaysFit
            {
                Margin = new Thickness(6),
                FontSize = 14,
                HorizontalOptions = LayoutOptions.Center,
                InputTransparent = true,
                Text = TranslateKey("X_WithinVolume"),
                TextColor = TextColors.EntryDesc,
                VerticalOptions = LayoutOptions.Center
            };
            tabs.Children.Add(cSegmentLabel1, 1, 0);

            var tabsClip = new ContentView
            {
                IsClippedToBounds = true,
                Content = tabs
            };

            var tabsInner = new Frame
            {
                Padding = new Thickness(0),
                CornerRadius = 8,
                HasShadow = false,
                HorizontalOptions = LayoutOptions.Fill,
                IsClippedToBounds = true,
                Content = tabsClip
            };

            var tabsFrame = new Frame
            {
                Margin = new Thickness(5, 20, 5, 20),
                Padding = new Thickness(1),
                BorderColor = TextColors.EntryDesc,
                CornerRadius = 8,
                HasShadow = false,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                IsClippedToBounds = true,
                Content = tabsInner
            };
            cRegister.Children.Add(tabsFrame);

            //header
            var header = new Grid
            {
                ColumnSpacing = 6,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.Start,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = 100 },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = 100 }
                }
            };

            var resultCaption = new Label
            {
                Margin = new Thickness(0, 2, 0, 0),
                FontSize = 12,
                HorizontalOptions = LayoutOptions.Center,
                Text = TranslateKey("X_ResultMl"),
                TextColor = TextColors.EntryDesc
            };
            header.Children.Add(resultCaption, 2, 0);
            cRegister.Children.Add(header);

            //form
            var form = new Grid
            {
                ColumnSpacing = 6,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.Start,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = 75 },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = 100 }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = 75 },
                    new RowDefinition { Height = 75 },
                    new RowDefinition { Height = 75 },
                    new RowDefinition { Height = 75 }
                }
            };

            //solution A
            var iconCellA = new Grid { VerticalOptions = LayoutOptions.Start };
            cIcon1 = CreateIcon();
            iconCellA.Children.Add(cIcon1);
            var captionA = CreateCaption("X_SolutionA", new Thickness(10, 48, 10, 10));
            captionA.VerticalOptions = LayoutOptions.Start;
            iconCellA.Children.Add(captionA);
            form.Children.Add(iconCellA, 0, 0);

            var entryCellA = CreateEntryCell();
            EntrySolutionA = CreateEntry();
            EntrySolutionA.SetValue(UnderlinedEntry.ReadOnlyProperty, true);
            entryCellA.Children.Add(EntrySolutionA);
            var entryTouchA = new NorvoNia.Touch.BoxView
            {
                Margin = new Thickness(5),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            entryTouchA.Down += OnTapped_EntrySolutionA;
            entryCellA.Children.Add(entryTouchA);
            form.Children.Add(entryCellA, 1, 0);

            var outCellA = new Grid { VerticalOptions = LayoutOptions.Fill };
            cArrow1 = CreateArrow();
            outCellA.Children.Add(cArrow1);
            cSolutionAOut = CreateOutput("42");
            outCellA.Children.Add(cSolutionAOut);
            form.Children.Add(outCellA, 2, 0);

            //solution B
            var iconCellB = new Grid { VerticalOptions = LayoutOptions.Start };
            cIcon1b = CreateIcon();
            iconCellB.Children.Add(cIcon1b);
            var captionB = CreateCaption("X_SolutionB", new Thickness(10, 48, 10, 10));
            captionB.VerticalOptions = LayoutOptions.Start;
            iconCellB.Children.Add(captionB);
            form.Children.Add(iconCellB, 0, 1);

            var entryCellB = CreateEntryCell();
            EntrySolutionB = CreateEntry();
            EntrySolutionB.SetValue(UnderlinedEntry.ReadOnlyProperty, true);
            EntrySolutionB.SetValue(UnderlinedEntry.TextProperty, "1");
            entryCellB.Children.Add(EntrySolutionB);
            form.Children.Add(entryCellB, 1, 1);

            var outCellB = new Grid { VerticalOptions = LayoutOptions.Fill };
            cArrow4 = CreateArrow();
            outCellB.Children.Add(cArrow4);
            cSolutionBOut = CreateOutput("21");
            outCellB.Children.Add(cSolutionBOut);
            form.Children.Add(outCellB, 2, 1);

            //water
            cTest = new Grid { VerticalOptions = LayoutOptions.Start };
            cIcon2 = CreateIcon();
            cTest.Children.Add(cIcon2);
            var captionWater = CreateCaption("X_Water", new Thickness(10, 48, 10, 10));
            cTest.Children.Add(captionWater);
            form.Children.Add(cTest, 0, 2);

            var entryCellWater = CreateEntryCell();
            EntryWater = CreateEntry();
            entryCellWater.Children.Add(EntryWater);
            form.Children.Add(entryCellWater, 1, 2);

            var outCellWater = new Grid { VerticalOptions = LayoutOptions.Fill };
            cArrow2 = CreateArrow();
            outCellWater.Children.Add(cArrow2);
            cWaterOut = CreateOutput("1260");
            outCellWater.Children.Add(cWaterOut);
            form.Children.Add(outCellWater, 2, 2);

            //developer
            var iconCellDeveloper = new Grid { VerticalOptions = LayoutOptions.StartAndExpand };
            cIcon3 = CreateIcon();
            iconCellDeveloper.Children.Add(cIcon3);
            cIcons = CreateCaption("X_SolutionResult", new Thickness(10, 48, 10, 0));
            cIcons.HorizontalTextAlignment = TextAlignment.Center;
            iconCellDeveloper.Children.Add(cIcons);
            form.Children.Add(iconCellDeveloper, 0, 3);

            var entryCellDeveloper = CreateEntryCell();
            EntryDeveloper = CreateEntry();
            entryCellDeveloper.Children.Add(EntryDeveloper);
            form.Children.Add(entryCellDeveloper, 1, 3);

            var outCellDeveloper = new Grid { VerticalOptions = LayoutOptions.Fill };
            cArrow3 = CreateArrow();
            outCellDeveloper.Children.Add(cArrow3);
            cDeveloperOut = CreateOutput("1323");
            outCellDeveloper.Children.Add(cDeveloperOut);
            form.Children.Add(outCellDeveloper, 2, 3);

            cRegister.Children.Add(form);
            Children.Add(cRegister);

            //help
            cHelp = new Label
            {
                Margin = new Thickness(0, 10, 0, 0),
                FontSize = 12,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.WordWrap,
                Text = "This is a help text.",
                TextColor = TextColors.EntryDesc,
                WidthRequest = 200
            };
            Children.Add(cHelp);
        }

    }
}
