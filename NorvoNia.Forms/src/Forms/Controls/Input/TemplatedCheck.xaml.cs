/*
 * A tappable check control: each tap inverts the bindable Checked flag, either through OnTapped or
 * through the command that CommandInternalTapped returns. Every real change of Checked, whether
 * from a tap, from code or from a two-way binding, reaches OnPropertyChanged. That method runs
 * ChangedCommand with CommandParameter when the command allows it. The Svg properties and Tag are
 * stored bindable values that this class does not read itself.
 */
using NorvoNia.Touch;
using System.Windows.Input;
using Xamarin.Forms;

namespace NorvoNia.Forms.Controls.Input
{
    public partial class TemplatedCheck : TouchGrid
    {
        public TemplatedCheck()
        {
            // Builds the elements declared in the paired XAML markup, so it must run before any of
            // them are used.
            InitializeComponent();
        }

        public ICommand ChangedCommand
        {
            get => (ICommand)this.GetValue(ChangedCommandProperty);
            set => this.SetValue(ChangedCommandProperty, value);
        }
        public static readonly BindableProperty ChangedCommandProperty = BindableProperty.Create<TemplatedCheck, ICommand>(p => p.ChangedCommand, default(ICommand), BindingMode.OneWay, null);

        public object CommandParameter
        {
            get => this.GetValue(CommandParameterProperty);
            set => this.SetValue(CommandParameterProperty, value);
        }
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create<TemplatedCheck, object>(p => p.CommandParameter, default(object), BindingMode.OneWay, null);

        public ICommand CommandInternalTapped
        {
            // Each read creates a new Command that ignores its parameter and inverts Checked,
            // which then triggers ChangedCommand through OnPropertyChanged.
            get { return new Command(async (context) => { Checked = !Checked; }); }
        }

        const string nameSvgTintColor = nameof(SvgTintColor);
        public Color SvgTintColor
        {
            get => (Color)this.GetValue(SvgTintColorProperty);
            set => this.SetValue(SvgTintColorProperty, value);
        }
        public static readonly BindableProperty SvgTintColorProperty = BindableProperty.Create(nameSvgTintColor, typeof(Color), typeof(TemplatedCheck), Color.Transparent);

        const string nameSvgUnselected = nameof(SvgUnselected);
        public string SvgUnselected
        {
            get => (string)this.GetValue(SvgUnselectedProperty);
            set => this.SetValue(SvgUnselectedProperty, value);
        }
        public static readonly BindableProperty SvgUnselectedProperty = BindableProperty.Create(nameSvgUnselected, typeof(string), typeof(TemplatedCheck), "couch.checkb.svg");

        const string nameSvgSelected = nameof(SvgSelected);
        public string SvgSelected
        {
            get => (string)this.GetValue(SvgSelectedProperty);
            set => this.SetValue(SvgSelectedProperty, value);
        }
        public static readonly BindableProperty SvgSelectedProperty = BindableProperty.Create(nameSvgSelected, typeof(string), typeof(TemplatedCheck), "couch.checkbfill.svg");

        const string nameTag = nameof(Tag);
        public string Tag
        {
            get => (string)this.GetValue(TagProperty);
            set => this.SetValue(TagProperty, value);
        }
        public static readonly BindableProperty TagProperty = BindableProperty.Create(nameTag, typeof(string), typeof(TemplatedCheck), string.Empty);

        /// <summary>
        /// Used both to register CheckedProperty and in the comparison in OnPropertyChanged, so the
        /// two always agree on the name.
        /// </summary>
        const string nameChecked = nameof(Checked);

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // SetValue raises this only when the stored value differs, so assigning Checked its
            // current value runs nothing. If Checked is false, a tap sets it to true and Execute
            // runs once. If CanExecute returns false, the new value stays but no command runs.
            if (propertyName == nameChecked && ChangedCommand != null && ChangedCommand.CanExecute(CommandParameter))
                ChangedCommand?.Execute(CommandParameter);
        }

        public bool Checked
        {
            get => (bool)this.GetValue(CheckedProperty);
            set => this.SetValue(CheckedProperty, value);
        }
        /// <summary>
        /// TwoWay by default, so a toggle made by a tap flows back into a bound source property.
        /// </summary>
        public static readonly BindableProperty CheckedProperty = BindableProperty.Create(nameChecked, typeof(bool), typeof(TemplatedCheck), false, BindingMode.TwoWay);

        private void OnTapped(object sender, TapEventArgs e)
        {
            // Same toggle as CommandInternalTapped, reached through the TapEventArgs event instead
            // of a command.
            Checked = !Checked;
        }
    }
}
