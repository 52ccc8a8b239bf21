/*
 * A picker of one or more spinning wheels. ItemsSourceMulti holds the items of each wheel and
 * SelectedItemsIndex the selected index of each wheel; the platform renderer draws the wheels and
 * sets a new SelectedItemsIndex list when the user turns one. Each wheel whose index changed then
 * runs Command with (wheel, index, all indexes). A list set before any other (the first value
 * from a binding) runs no command.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace NorvoNia.WheelsForms
{
    public class Wheels : View
    {
        public static readonly BindableProperty ItemsSourceMultiProperty = BindableProperty.Create(nameof(ItemsSourceMulti),
            typeof(IList<IList<object>>), typeof(Wheels), null);

        public IList<IList<object>> ItemsSourceMulti
        {
            get => (IList<IList<object>>)GetValue(ItemsSourceMultiProperty);
            set => SetValue(ItemsSourceMultiProperty, value);
        }

        public static readonly BindableProperty SelectedItemsIndexProperty = BindableProperty.Create(nameof(SelectedItemsIndex),
            typeof(IntegerList), typeof(Wheels), null, BindingMode.TwoWay, propertyChanged: OnSelectedItemsIndexChanged);

        /// <summary>
        /// Set a new list to change the selection; changing the items of the list in place is not
        /// noticed.
        /// </summary>
        public IntegerList SelectedItemsIndex
        {
            get => (IntegerList)GetValue(SelectedItemsIndexProperty);
            set => SetValue(SelectedItemsIndexProperty, value);
        }

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command),
            typeof(ICommand), typeof(Wheels), null);

        /// <summary>
        /// Receives a Tuple&lt;int, int, IList&lt;int&gt;&gt;: the wheel, its new index, and the
        /// indexes of all wheels.
        /// </summary>
        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public static readonly BindableProperty ItemTextColorProperty = BindableProperty.Create(nameof(ItemTextColor),
            typeof(Color), typeof(Wheels), Color.Black);

        public Color ItemTextColor
        {
            get => (Color)GetValue(ItemTextColorProperty);
            set => SetValue(ItemTextColorProperty, value);
        }

        public static readonly BindableProperty ItemTextSelectedColorProperty = BindableProperty.Create(nameof(ItemTextSelectedColor),
            typeof(Color), typeof(Wheels), Color.Black);

        public Color ItemTextSelectedColor
        {
            get => (Color)GetValue(ItemTextSelectedColorProperty);
            set => SetValue(ItemTextSelectedColorProperty, value);
        }

        public static readonly BindableProperty SelectionLinesColorProperty = BindableProperty.Create(nameof(SelectionLinesColor),
            typeof(Color), typeof(Wheels), Color.Gray);

        public Color SelectionLinesColor
        {
            get => (Color)GetValue(SelectionLinesColorProperty);
            set => SetValue(SelectionLinesColorProperty, value);
        }

        public static readonly BindableProperty ItemTextFontProperty = BindableProperty.Create(nameof(ItemTextFont),
            typeof(string), typeof(Wheels), null);

        public string ItemTextFont
        {
            get => (string)GetValue(ItemTextFontProperty);
            set => SetValue(ItemTextFontProperty, value);
        }

        public IList<WheelDefinition> WheelDefinitions { get; } = new ObservableCollection<WheelDefinition>();

        static void OnSelectedItemsIndexChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var wheels = (Wheels)bindable;
            var oldIndexes = oldValue as IntegerList;
            var newIndexes = newValue as IntegerList;
            if (oldIndexes == null || newIndexes == null)
                return;

            for (var wheel = 0; wheel < newIndexes.Count; wheel++)
            {
                if (wheel < oldIndexes.Count && oldIndexes[wheel] == newIndexes[wheel])
                    continue;

                var parameter = Tuple.Create(wheel, newIndexes[wheel], (IList<int>)newIndexes);
                if (wheels.Command != null && wheels.Command.CanExecute(parameter))
                    wheels.Command.Execute(parameter);
            }
        }
    }

    /// <summary>
    /// Layout of one wheel: its share of the width, the alignment of its item texts and the height
    /// of a row.
    /// </summary>
    public class WheelDefinition : BindableObject
    {
        public GridLength Width { get; set; } = GridLength.Star;

        public TextAlignment Alignment { get; set; } = TextAlignment.Center;

        public LayoutOptions HorizontalOptions { get; set; } = LayoutOptions.Fill;

        public double RowHeight { get; set; } = 35;
    }
}
