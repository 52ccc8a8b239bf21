/*
 * Provides a ContentView that ignores touches, carries gradient settings, and calls the
 * RendererNeedUpdate delegate when it must redraw. That happens on a StartColor or EndColor
 * change, on a layout pass with positive width, and when it gains a binding context. While
 * UsesBindingContex is true, color changes are ignored until a non-null BindingContext exists, and
 * assigning that context triggers the update instead.
 */
using System;
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public class GradientView : ContentView
    {
        public EventHandler RendererNeedUpdate { get; set; }


        public static readonly BindableProperty StartColorProperty =
            BindableProperty.Create(nameStartColor, typeof(Color), typeof(GradientView), Color.Transparent, BindingMode.OneWay);
        private const string nameStartColor = "StartColor";
        public static readonly BindableProperty EndColorProperty =
            BindableProperty.Create(nameEndColor, typeof(Color), typeof(GradientView), Color.Transparent, BindingMode.OneWay);
        private const string nameEndColor = "EndColor";

        public static readonly BindableProperty UsesBindingContexProperty =
            BindableProperty.Create(nameUsesBindingContex, typeof(bool), typeof(GradientBox), false, BindingMode.TwoWay);
        private const string nameUsesBindingContex = "UsesBindingContex";

        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameCornerRadius, typeof(float), typeof(GradientView), 0f, BindingMode.OneWay);
        private const string nameCornerRadius = "CornerRadius";



        public GradientView()
        {
            InputTransparent = true;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // This check runs after base.OnPropertyChanged, so bindings are still notified; it
            // does not apply to OnSizeAllocated, which fires even without a context. Example: with
            // UsesBindingContex true, a StartColor set from XAML fires nothing, and then setting
            // BindingContext to a model fires once.
            if (UsesBindingContex && BindingContext == null)
            {
                return; // wait for binding context
            }

            if (propertyName == nameStartColor || propertyName == nameEndColor)
            {
                RendererNeedUpdate?.Invoke(this, null);
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Clearing the context to null fires nothing. With UsesBindingContex false, context
            // changes never trigger an update.
            if (UsesBindingContex && BindingContext != null)
            {
                RendererNeedUpdate?.Invoke(this, null);
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (width > 0)
            {
                RendererNeedUpdate?.Invoke(this, null);
            }
        }

        public Color StartColor
        {
            get { return (Color)GetValue(StartColorProperty); }
            set { SetValue(StartColorProperty, value); }
        }

        public Color EndColor
        {
            get { return (Color)GetValue(EndColorProperty); }
            set { SetValue(EndColorProperty, value); }
        }

        public bool UsesBindingContex
        {
            get { return (bool)GetValue(UsesBindingContexProperty); }
            set { SetValue(UsesBindingContexProperty, value); }
        }

        public float CornerRadius
        {
            get { return (float)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        /// <summary>
        /// This is a plain CLR property: changing it raises no notification and no update.
        /// </summary>
        public StackOrientation GradientOrientation { get; set; }
    }
}
