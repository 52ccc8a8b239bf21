/*
 * Turns a count (Total) and an index (Selected) into a list of NiftyDot items that the XAML
 * template renders as a horizontal row of dots. Each dot has a primary-colour image and an
 * accent-colour image that is shown only while that dot is selected. Every change routes through
 * OnPropertyChanged: Total, DotSize or either colour rebuilds the whole list, while Selected only
 * moves the highlight. The control is its own binding context, so the template reads DotsList and
 * each item's properties directly. At most one item is marked selected at a time, which the
 * selection update relies on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Xam
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NiftyDots : ContentView
    {
        const string nameColorPrimary = "ColorPrimary";
        const string nameColorAccent = "ColorAccent";
        const string nameDotSize = "DotSize";
        const string nameTotal = "Total";
        const string nameSelected = "Selected";
        /// <summary>
        /// Per-dot view model; each setter raises change notifications only when the value actually
        /// differs.
        /// </summary>
        public class NiftyDot : BindableObject
        {
            public string Id { get; set; }
            bool _Selected;
            public bool Selected
            {
                get { return _Selected; }
                set
                {
                    if (_Selected != value)
                    {
                        _Selected = value;
                        // NotSelected is derived from Selected, so both names are raised to
                        // refresh bindings on either.
                        OnPropertyChanged(nameSelected);
                        OnPropertyChanged("NotSelected");
                    }
                }
            }


            double _DotSize;
            public double DotSize
            {
                get { return _DotSize; }
                set
                {
                    if (_DotSize != value)
                    {
                        _DotSize = value;
                        OnPropertyChanged(nameDotSize);
                    }
                }
            }

            Color _ColorPrimary;
            public Color ColorPrimary
            {
                get { return _ColorPrimary; }
                set
                {
                    if (_ColorPrimary != value)
                    {
                        _ColorPrimary = value;
                        OnPropertyChanged(nameColorPrimary);
                    }
                }
            }

            Color _ColorAccent;
            public Color ColorAccent
            {
                get { return _ColorAccent; }
                set
                {
                    if (_ColorAccent != value)
                    {
                        _ColorAccent = value;
                        OnPropertyChanged(nameColorAccent);
                    }
                }
            }

            public bool NotSelected { get { return !Selected; } }
        }
        public NiftyObservableCollection<NiftyDot> DotsList { get; } = new NiftyObservableCollection<NiftyDot>();

        public NiftyDots()
        {
            InitializeComponent();

            Total = 1;
            BuildTotal();
            BindingContext = this;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Property names are matched by string, so they must equal the names given to
            // BindableProperty.Create below.
            if (propertyName == nameSelected)
            {
                ChangeSelection();
            }
            else if (propertyName == nameTotal || propertyName == nameDotSize ||
                propertyName == nameColorAccent || propertyName == nameColorPrimary)
            {
                BuildTotal();
            }
        }

        #region BindableProperties  
        public static readonly BindableProperty ColorPrimaryProperty =
            BindableProperty.Create(nameColorPrimary, typeof(Color),
                        typeof(NiftyDots), Color.AliceBlue,
                        propertyChanged: null
                        );
        public static readonly BindableProperty ColorAccentProperty =
            BindableProperty.Create(nameColorAccent, typeof(Color),
                        typeof(NiftyDots), Color.Red,
                        propertyChanged: null
                        );
        public static readonly BindableProperty DotSizeProperty =
            BindableProperty.Create(nameDotSize, typeof(int),
                        typeof(NiftyDots), 2,
                        propertyChanged: null
                        );
        public static readonly BindableProperty TotalProperty =
            BindableProperty.Create(nameTotal, typeof(int),
                        typeof(NiftyDots), 1,
                        propertyChanged: null
                        );
        /// <summary>
        /// The default of -1 matches no index, so a first build marks no dot before the selection
        /// is reset to 0.
        /// </summary>
        public static readonly BindableProperty SelectedProperty =
            BindableProperty.Create(nameSelected, typeof(int),
                        typeof(NiftyDots), -1,
                        propertyChanged: null
                        );
        #endregion

        #region Get/Set properties  

        public Color ColorPrimary
        {
            get { return (Color)GetValue(ColorPrimaryProperty); }
            set { SetValue(ColorPrimaryProperty, value); }
        }
        public Color ColorAccent
        {
            get { return (Color)GetValue(ColorAccentProperty); }
            set { SetValue(ColorAccentProperty, value); }
        }

        public int DotSize
        {
            get { return (int)GetValue(DotSizeProperty); }
            set { SetValue(DotSizeProperty, value); }
        }
        public int Total
        {
            get { return (int)GetValue(TotalProperty); }
            set { SetValue(TotalProperty, value); }
        }
        public int Selected
        {
            get { return (int)GetValue(SelectedProperty); }
            set { SetValue(SelectedProperty, value); }
        }
        #endregion

        /// <summary>
        /// Builds new items into a temporary list and then replaces DotsList's contents, copying
        /// the current size and colours into every dot.
        /// </summary>
        private void BuildTotal()
        {
            List<NiftyDot> temp = new List<NiftyDot>();
            for (int i = 0; i < Total; i++)
            {
                var d = new NiftyDot() { Id = i.ToString(), DotSize = DotSize, ColorPrimary = ColorPrimary, ColorAccent = ColorAccent };
                if (i == Selected)
                    d.Selected = true;
                temp.Add(d);
            }

            DotsList.Clear();
            DotsList.AddRange(temp, System.Collections.Specialized.NotifyCollectionChangedAction.Add);

            // Selection always returns to the first dot after a rebuild. With Total 5 and Selected
            // 3, the loop marks dot 3; setting 0 then raises a change that runs ChangeSelection,
            // which unmarks dot 3 and marks dot 0. If Selected was already 0, no change is raised
            // and the loop's mark stands.
            Selected = 0;

        }
        /// <summary>
        /// Moves the highlight to Selected by unmarking the one other marked dot and marking the
        /// chosen one.
        /// </summary>
        private void ChangeSelection()
        {
            // An out-of-range index snaps to 0, which re-enters this method through
            // OnPropertyChanged. With 5 dots, Selected 7 becomes 0 and dot 0 is marked. With no
            // dots, 0 is also out of range, but setting the same value raises no change, so the
            // recursion stops.
            if (Selected < 0 || Selected >= DotsList.Count)
            {
                Selected = 0;
            }
            else
            {
                for (int i = 0; i < DotsList.Count; i++)
                {
                    var current = DotsList[i];
                    if (i != Selected)
                    {
                        if (current.Selected)
                        {
                            current.Selected = false;
                            // Stopping after the first match relies on at most one dot being
                            // marked.
                            break;
                        }
                    }
                }
                var n = DotsList[Selected];
                n.Selected = true;
            }
        }
        private void ChangeDotSize()
        {
            for (int i = 0; i < DotsList.Count; i++)
            {
                var current = DotsList[i];
                current.DotSize = DotSize;
                break;
            }
        }
    }
}
