/*
 * Invisible, one-unit-high view that hosts a picker built from Items. Show rebuilds the picker on
 * the main thread and focuses it, and Hide unfocuses it. A selection is turned into the matching
 * string in SelectedValue, and the raw index is raised through OnSelected.
 */
using System;
using System.Collections.Generic;
using NorvoNia.Touch;
using Xamarin.Forms;
using ContentView = NorvoNia.Touch.ContentView;
using Picker = NorvoNia.Touch.Picker;

namespace NorvoNia.Xam
{
    public class SystemPicker : ContentView
    {
        public SystemPicker()
        {
            // Zero opacity, clipping and a height of 1 keep the host in the layout while it shows
            // nothing.
            Opacity = 0;
            IsClippedToBounds = true;
            HeightRequest = 1;
        }

        protected void Init()
        {
            if (MainPicker != null)
            {
                // Detaching the old handler before replacing the picker stops a discarded picker
                // from still updating SelectedValue.
                MainPicker.SelectedIndexChanged -= OnIndexChanged_Picker;
                this.Content = null;
            }

            MainPicker = new Picker();
            MainPicker.SelectedIndexChanged += OnIndexChanged_Picker;

            // Items are copied on each Show, so later edits to the list appear only after Show is
            // called again.
            foreach (var item in this.Items)
            {
                MainPicker.Items.Add(item);
            }
            Content = MainPicker;
        }

        private Picker MainPicker { get; set; }

        public void Show()
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                Init();
                MainPicker.Focus();
            });
        }

        public void Hide()
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                MainPicker.Unfocus();
            });
        }

        public static readonly BindableProperty SelectedValueProperty =
            BindableProperty.Create(nameSelectedValue, typeof(string), typeof(SystemPicker), string.Empty, BindingMode.TwoWay);

        private const string nameSelectedValue = "SelectedValue";

        public string SelectedValue
        {
            get => (string)GetValue(SelectedValueProperty);
            set => SetValue(SelectedValueProperty, value);
        }

        public static readonly BindableProperty ItemsProperty =
            BindableProperty.Create(nameItems, typeof(IList<string>), typeof(SystemPicker), null, BindingMode.TwoWay);

        private const string nameItems = "Items";

        public IList<string> Items
        {
            get => (IList<string>)GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }

        private void OnIndexChanged_Picker(object sender, EventArgs e)
        {
            try
            {
                // An index of -1 or one out of range throws here. The exception is swallowed,
                // SelectedValue keeps its old value, and OnSelected still fires with that index.
                string s = Items[MainPicker.SelectedIndex];
                SelectedValue = s;
            }
            catch (Exception ex)
            {
            }

            OnSelected?.Invoke(sender, MainPicker.SelectedIndex);
        }

        public event EventHandler<int> OnSelected;
    }
}
