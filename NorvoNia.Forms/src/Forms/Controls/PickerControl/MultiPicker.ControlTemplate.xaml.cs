/*
 * Builds the picker's control template in code and returns its root, a Grid that fills the space
 * given to it. Four edge Hotspots and the header's Hotspot are bound to root's
 * CommandInternalClose. A Frame card sits in the middle and holds a gradient header with root's
 * Title and a scrolling list filled from root's ItemsSource. The list's items are built by an
 * ItemTemplateLoader that shares the same root. Named parts go into a name scope of their own, and
 * every resource lookup goes through FindResource.
 */
using NorvoNia.Forms.Controls.Svg;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace NorvoNia.Forms.Controls.PickerControl
{
    public partial class MultiPicker : NorvoNia.Libs.UI.Controls.OptionsPicker
    {
        private sealed partial class ControlTemplateLoader
        {
            internal object LoadDataTemplate()
            {
                // Gradient across the vertical middle, from x 0 to x 1 at y 0.5, running from
                // ColorAccentLight to ColorAccent.
                var gradientStyle = new Style(typeof(GradientBox))
                {
                    ApplyToDerivedTypes = true
                };
                gradientStyle.Setters.Add(new Setter { Property = GradientBox.StartXRatioProperty, Value = 0f });
                gradientStyle.Setters.Add(new Setter { Property = GradientBox.StartYRatioProperty, Value = 0.5f });
                gradientStyle.Setters.Add(new Setter { Property = GradientBox.EndXRatioProperty, Value = 1f });
                gradientStyle.Setters.Add(new Setter { Property = GradientBox.EndYRatioProperty, Value = 0.5f });
                gradientStyle.Setters.Add(new Setter { Property = GradientBox.StartColorProperty, Value = FindResource("ColorAccentLight") });
                gradientStyle.Setters.Add(new Setter { Property = GradientBox.EndColorProperty, Value = FindResource("ColorAccent") });

                var container = new Grid
                {
                    StyleId = "ControlContainer",
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // Gives this tree a name scope of its own, so the names registered below resolve
                // inside the tree and not against an outer page.
                var names = new NameScope();
                NameScope.SetNameScope(container, names);
                ((INameScope)names).RegisterName("ControlContainer", container);
                // Stored under a key, so it is an explicit style that applies only where it is
                // assigned, as on the header gradient below.
                container.Resources.Add("BoxGradientAccent", gradientStyle);

                // The top and bottom strips take their heights from root, and like the side strips
                // they run root's CommandInternalClose when tapped.
                var hotspotTop = new Hotspot();
                hotspotTop.SetBinding(VisualElement.HeightRequestProperty, new Binding("HotspotTopHeight", source: root));
                hotspotTop.SetBinding(NorvoNia.Touch.ContentView.TappedCommandProperty, new Binding("CommandInternalClose", source: root));
                hotspotTop.VerticalOptions = LayoutOptions.Start;
                container.Children.Add(hotspotTop);

                var hotspotBottom = new Hotspot();
                hotspotBottom.SetBinding(VisualElement.HeightRequestProperty, new Binding("HotspotBottomHeight", source: root));
                hotspotBottom.SetBinding(NorvoNia.Touch.ContentView.TappedCommandProperty, new Binding("CommandInternalClose", source: root));
                hotspotBottom.VerticalOptions = LayoutOptions.End;
                container.Children.Add(hotspotBottom);

                // Each side strip leaves 60 units free above and below and is centred vertically;
                // the right strip below takes its size from the same HotspotLeft values as this
                // one.
                var hotspotLeft = new Hotspot
                {
                    Margin = new Thickness(0, 60, 0, 60)
                };
                hotspotLeft.SetBinding(VisualElement.HeightRequestProperty, new Binding("HotspotLeftHeight", source: root));
                hotspotLeft.HorizontalOptions = LayoutOptions.Start;
                hotspotLeft.SetBinding(NorvoNia.Touch.ContentView.TappedCommandProperty, new Binding("CommandInternalClose", source: root));
                hotspotLeft.VerticalOptions = LayoutOptions.Center;
                hotspotLeft.SetBinding(VisualElement.WidthRequestProperty, new Binding("HotspotLeftWidth", source: root));
                container.Children.Add(hotspotLeft);

                var hotspotRight = new Hotspot
                {
                    Margin = new Thickness(0, 60, 0, 60)
                };
                hotspotRight.SetBinding(VisualElement.HeightRequestProperty, new Binding("HotspotLeftHeight", source: root));
                hotspotRight.HorizontalOptions = LayoutOptions.End;
                hotspotRight.SetBinding(NorvoNia.Touch.ContentView.TappedCommandProperty, new Binding("CommandInternalClose", source: root));
                hotspotRight.VerticalOptions = LayoutOptions.Center;
                hotspotRight.SetBinding(VisualElement.WidthRequestProperty, new Binding("HotspotLeftWidth", source: root));
                container.Children.Add(hotspotRight);

                // Added to the grid last, so it is drawn over the edge hotspots in the shared
                // cell; 60 units of margin on every side and a 300 width request.
                var frame = new Frame
                {
                    StyleId = "ControlFrame",
                    Margin = new Thickness(60, 60, 60, 60),
                    Padding = new Thickness(0),
                    BackgroundColor = (Color)FindResource("ColorPaperCard"),
                    BorderColor = (Color)FindResource("ColorPrimaryDark"),
                    CornerRadius = 8f,
                    HasShadow = false,
                    HorizontalOptions = LayoutOptions.Center,
                    IsClippedToBounds = true,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    WidthRequest = 300
                };
                ((INameScope)names).RegisterName("ControlFrame", frame);

                var content = new StackLayout
                {
                    BackgroundColor = NorvoNia.Xam.BackColors.OptionLine,
                    HorizontalOptions = LayoutOptions.Fill,
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.Start
                };

                var header = new Grid
                {
                    HeightRequest = 46,
                    RowSpacing = 0,
                    VerticalOptions = LayoutOptions.Start
                };

                var gradientBackground = new GradientBox
                {
                    StyleId = "GradientBackground"
                };
                ((INameScope)names).RegisterName("GradientBackground", gradientBackground);
                // StartColor and EndColor set here are local values, which outrank style setters,
                // so the header runs from ColorPrimaryLight to ColorPrimary while the style still
                // supplies the x and y ratios.
                gradientBackground.EndColor = (Color)FindResource("ColorPrimary");
                gradientBackground.HorizontalOptions = LayoutOptions.Fill;
                gradientBackground.StartColor = (Color)FindResource("ColorPrimaryLight");
                gradientBackground.Style = gradientStyle;
                gradientBackground.VerticalOptions = LayoutOptions.Fill;
                header.Children.Add(gradientBackground);

                var titleLabel = new Label
                {
                    Margin = new Thickness(20, 0, 50, 0),
                    FontFamily = (string)FindResource("FontText-Bold"),
                    FontSize = 14,
                    HorizontalOptions = LayoutOptions.Start
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title", source: root));
                titleLabel.TextColor = (Color)FindResource("ColorPaper");
                titleLabel.VerticalOptions = LayoutOptions.Center;
                header.Children.Add(titleLabel);

                // No size or layout options are set, so it spreads over the header cell and, added
                // after the title, lies on top of it: a tap anywhere on the header runs the close
                // command.
                var closeHotspot = new Hotspot();
                closeHotspot.SetBinding(NorvoNia.Touch.ContentView.TappedCommandProperty, new Binding("CommandInternalClose", source: root));
                header.Children.Add(closeHotspot);

                content.Children.Add(header);

                var dataStack = new StackLayout
                {
                    StyleId = "cDataStack",
                    Margin = new Thickness(0, 0, 0, 0)
                };
                ((INameScope)names).RegisterName("cDataStack", dataStack);
                // BindableLayout makes one child for each item in root's ItemsSource, built from
                // the template set below.
                dataStack.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ItemsSource", source: root));
                // The 0.5 gap between items leaves strips where whatever lies behind them, such as
                // content's OptionLine background, can show through.
                dataStack.Spacing = 0.5;
                dataStack.VerticalOptions = LayoutOptions.Start;

                // One loader serves every item; the DataTemplate calls its LoadDataTemplate once
                // per item, so root has to be set before the first item is made.
                var itemTemplateLoader = new ItemTemplateLoader();
                itemTemplateLoader.root = root;
                BindableLayout.SetItemTemplate(dataStack, new DataTemplate(itemTemplateLoader.LoadDataTemplate));

                // The list scrolls inside the card, so long lists do not stretch the frame past
                // its margins.
                var scroll = new ScrollView
                {
                    Content = dataStack
                };
                content.Children.Add(scroll);

                frame.Content = content;
                container.Children.Add(frame);

                return container;
            }

            /// <summary>
            /// Looks in root's Resources first and then in the application's; the application
            /// dictionary's indexer throws when the key is found in neither.
            /// </summary>
            private object FindResource(string key)
            {
                if (root != null && root.Resources.TryGetValue(key, out var value))
                    return value;
                return Application.Current.Resources[key];
            }
        }

    }
}
