/*
 * A label that, on each SizeChanged, pins its HeightRequest to its laid-out height, or raises it
 * to KeepMinimumHeight when that is set. It remembers the last width and height. A width change
 * resets HeightRequest to -1, and the next size event pins the height again. Changing
 * KeepMinimumHeight also reports Text as changed.
 */
using System;
using Xamarin.Forms;

namespace NorvoNia
{
    public class XLabel : Label
    {
        double last_height { get; set; }
        double last_width { get; set; }

        public double LineSpacing { get; set; }
        public bool Justify { get; set; }
        public bool FontMaterial { get; set; }

        public XLabel()
        {
            SizeChanged += VisualElement_OnSizeChanged;

            VerticalTextAlignment = TextAlignment.Center;
        }

        public static readonly BindableProperty KeepMinimumHeightProperty =
            BindableProperty.Create(nameof(KeepMinimumHeight), typeof(double), typeof(XLabel), 0.0, BindingMode.OneWay);

        /// <summary>
        /// Zero or negative heights are ignored and leave the stored size untouched. With
        /// KeepMinimumHeight 40, a height of 30 gets HeightRequest 40, while a height of 50
        /// requests nothing.
        /// </summary>
        void VisualElement_OnSizeChanged(object sender, EventArgs e)
        {
            var view = (View) sender;

            if (view.Height > 0)
            {
                if (last_height == 0 || view.Height < KeepMinimumHeight)
                {
                    if (KeepMinimumHeight > 0)
                    {
                        if (view.Height < KeepMinimumHeight)
                            view.HeightRequest = KeepMinimumHeight;
                    }
                    else
                    {
                        view.HeightRequest = view.Height;
                    }
                }
                else
                {
                    if (last_width != view.Width)
                    {
                        // Clears the pinned height so that text laid out at the new width can take
                        // its natural height.
                        HeightRequest = -1;
                    }
                    else
                    {
                        if (last_height != view.Height)
                        {
                            if (KeepMinimumHeight > 0)
                            {
                                if (view.Height < KeepMinimumHeight)
                                    view.HeightRequest = KeepMinimumHeight;
                            }
                            else
                            {
                                view.HeightRequest = view.Height;
                            }
                        }
                    }
                }

                last_height = view.Height;
                last_width = view.Width;
            }
        }

        public double KeepMinimumHeight
        {
            get { return (double) GetValue(KeepMinimumHeightProperty); }
            set { SetValue(KeepMinimumHeightProperty, value); }
        }

        const string nameKeepMinimumHeight = "KeepMinimumHeight";

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // The constant matches the name under which KeepMinimumHeight changes are reported, so
            // each change to it is followed by a Text change.
            if (propertyName == nameKeepMinimumHeight)
                OnPropertyChanged("Text");
        }
    }
}
