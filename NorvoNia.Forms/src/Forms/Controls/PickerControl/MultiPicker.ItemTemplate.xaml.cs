/*
 * Builds the view for each item in the picker's list: a 48-unit row with a tappable horizontal
 * panel and a one-unit separator beneath it. Bindings without a Source resolve against the item
 * the row shows, through its Selected and Title. Bindings whose Source is the picker follow its
 * Multiselect flag and its item-tap command. In multiselect mode each row shows a check control;
 * otherwise a trailing icon label marks only the selected row. The title switches to a bold font
 * while its item is selected.
 */
using System;
using System.Runtime.CompilerServices;
using NorvoNia.Forms.Controls.Input;
using NorvoNia.Libs.UI.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Object = System.Object;
using Xamarin.Forms.Internals;

namespace NorvoNia.Forms.Controls.PickerControl
{
    /// <summary>
    /// Interaction logic for MultiPicker.xaml
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile), Preserve(AllMembers = true)]
    public partial class MultiPicker : OptionsPicker
    {
        /// <summary>
        /// Returns a new DataTemplate on each call. The factory runs once per item view, so every
        /// row gets its own controls, triggers and bindings, and the resource lookups inside run
        /// again for each row.
        /// </summary>
        private DataTemplate LoadDataTemplate()
        {

            DataTemplate dt = new DataTemplate(() =>
            {
                // Row 0 (47) holds the content and row 1 (1) holds the separator, which together
                // make up the 48 of HeightRequest.
                var grid = new Grid()
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Start,
                    HeightRequest = 48,
                    RowDefinitions = new RowDefinitionCollection
                    {
                        new RowDefinition {Height = new GridLength(47, GridUnitType.Absolute)},
                        new RowDefinition {Height = new GridLength(1, GridUnitType.Absolute)},
                    }
                };


                var bx = new BoxView
                {
                    BackgroundColor = (Color)Application.Current.Resources["ColorPaperSecondary"],
                    HeightRequest = 1,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Start
                };
                // Placing the BoxView in row 1 puts it under the content as a one-unit divider
                // line, coloured from the ColorPaperSecondary resource.
                Grid.SetRow(bx, 1);
                grid.Children.Add(bx);

                var Panel1 = new StackLayout
                {
                    Margin = new Thickness(20, 0),
                    HeightRequest = 47,
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 8,
                    VerticalOptions = LayoutOptions.Start
                };

                {
                    var tg = new TapGestureRecognizer();
                    // The lambda captures the picker, so Source = this points the command at the
                    // picker instance that built the template, not at the item.
                    tg.SetBinding(TapGestureRecognizer.CommandProperty, new Binding()
                    {
                        Source = this,
                        Path = "CommandInternalItemTapped",
                    });
                    // Path "." passes the row's whole binding context, the item itself, as the
                    // command parameter.
                    tg.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding()
                    {
                        Path = ".",
                    });
                    Panel1.GestureRecognizers.Add(tg);

                    #region CHECK

                    var Check1 = new TemplatedCheck()
                    {
                        VerticalOptions = LayoutOptions.Center
                    };
                    Check1.SetBinding(TemplatedCheck.CheckedProperty, new Binding()
                    {
                        Path = "Selected",
                    });
                    // The check control is shown only when the picker is in multiselect mode;
                    // PanelCheck below covers the other case.
                    Check1.SetBinding(IsVisibleProperty, new Binding()
                    {
                        Source = this,
                        Path = "Multiselect",
                    });

                    Panel1.Children.Add(Check1);
                    #endregion

                    #region Title

                    var Title = new Label()
                    {
                        FontSize = Convert.ToDouble("14", System.Globalization.CultureInfo.InvariantCulture),
                        Margin = new Thickness(0, 0, 4, 0),
                        MaxLines = 1,
                        LineBreakMode = LineBreakMode.TailTruncation,
                        VerticalOptions = LayoutOptions.Center,
                    };
                    // Text comes from the item's Title; a long title stays on one line and is cut
                    // at the end.
                    Title.SetBinding(Label.TextProperty, new Binding()
                    {
                        Path = "Title",

                    });
                    #region TRIGGERS
                    // The two DataTriggers on Selected pick the regular font family for an
                    // unselected item and the bold one for a selected item.
                    var tol = new Setter()
                    {
                        Property = Label.FontFamilyProperty,
                        Value = (string)Application.Current.Resources["FontText"],
                    };
                    var t1 = new DataTrigger(typeof(Label))
                    {
                        Binding = new Binding()
                        {
                            Path = "Selected"
                        },
                        Value = "False"
                    };
                    t1.Setters.Add(tol);
                    Title.Triggers.Add(t1);

                    var tol3 = new Setter()
                    {
                        Property = Label.FontFamilyProperty,
                        Value = (string)Application.Current.Resources["FontText-Bold"],
                    };
                    var t3 = new DataTrigger(typeof(Label))
                    {
                        Binding = new Binding()
                        {
                            Path = "Selected"
                        },
                        Value = "True"
                    };
                    t3.Setters.Add(tol3);
                    Title.Triggers.Add(t3);
                    #endregion
                    Panel1.Children.Add(Title);

                    #endregion

                    #region CHECK MULTIPLE

                    // This label is added straight to the grid rather than to Panel1, so it sits
                    // in row 0, aligned to the end over the panel area, with a 20-unit right
                    // margin.
                    var PanelCheck = new Label()
                    {
                        FontFamily = (string)Application.Current.Resources["Fa-Solid"],
                        FontSize = Convert.ToDouble("16", System.Globalization.CultureInfo.InvariantCulture),
                        Margin = new Thickness(0, 0, 20, 0),
                        HorizontalOptions = LayoutOptions.End,
                        TextColor = (Color)Application.Current.Resources["ColorAccent"],
                        VerticalOptions = LayoutOptions.Center,
                    };
                    // Multiselect passes through the NotConverter resource before it sets
                    // visibility, the counterpart of the check control's binding above.
                    PanelCheck.SetBinding(IsVisibleProperty, new Binding()
                    {
                        Source = this,
                        Path = "Multiselect",
                        Converter = (IValueConverter)Application.Current.Resources["NotConverter"],
                    });
                    #region TRIGGERS
                    // The text is cleared for an unselected item and set to a Fa-Solid glyph for a
                    // selected one, so only the selected row shows a mark.
                    var t2 = new DataTrigger(typeof(Label))
                    {
                        Binding = new Binding()
                        {
                            Path = "Selected"
                        },
                        Value = "False"
                    };
                    t2.Setters.Add(new Setter()
                    {
                        Property = Label.TextProperty,
                        Value = string.Empty
                    });
                    PanelCheck.Triggers.Add(t2);

                    var tol2 = new Setter()
                    {
                        Property = Label.TextProperty,
                        Value = "\uf058"
                    };
                    var t4 = new DataTrigger(typeof(Label))
                    {
                        Binding = new Binding()
                        {
                            Path = "Selected"
                        },
                        Value = "True"
                    };
                    t4.Setters.Add(tol2);
                    PanelCheck.Triggers.Add(t4);
                    #endregion
                    #endregion
                    // Panel1 is added before PanelCheck, so PanelCheck is drawn on top of it.
                    grid.Children.Add(Panel1);
                    grid.Children.Add(PanelCheck);
                }
                return grid;
            });
            return dt;

        }
    }
}
