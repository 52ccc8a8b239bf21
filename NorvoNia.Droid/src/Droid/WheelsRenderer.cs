/*
 * Joins the Forms wheel picker (NorvoNia.WheelsForms.Wheels) to the Android one
 * (NorvoNia.WheelsCore.Wheels). The Forms items, wheel definitions, colours and font go to the
 * native view, and the Forms SelectedItemsIndex moves its wheels. When the user settles a wheel on
 * a new row, the renderer sets a new SelectedItemsIndex list on the element, which makes the
 * element run its Command for that wheel and updates the two-way binding.
 */
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Graphics;
using NorvoNia.WheelsForms;
using NorvoNia.Xam.Android;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using NativeWheels = NorvoNia.WheelsCore.Wheels;
using WheelItemAlign = NorvoNia.WheelsCore.WheelItemAlign;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.WheelsForms.Wheels), typeof(NorvoNia.Droid.WheelsRenderer))]
namespace NorvoNia.Droid
{
    /// <summary>
    /// The native control is made once and kept across element changes; only what it shows is
    /// replaced from the new element.
    /// </summary>
    public class WheelsRenderer : ViewRenderer<NorvoNia.WheelsForms.Wheels, NativeWheels>
    {
        public WheelsRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<NorvoNia.WheelsForms.Wheels> e)
        {
            base.OnElementChanged(e);

            // With no new element, the native control is left as it is; its ItemSelected handler
            // is removed only in Dispose.
            if (e.NewElement == null)
                return;

            if (Control == null)
            {
                var wheels = new NativeWheels(Context);
                // Subscribed only here, when the control is created, so a reused control never
                // gets a second handler.
                wheels.ItemSelected += OnItemSelected;
                SetNativeControl(wheels);
            }

            // Items come first because a new item list rebuilds the native wheels; UpdateItems
            // then applies the look and the selection to those new wheels.
            UpdateItems();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (Control == null || Element == null)
                return;

            // Each property refreshes only its own part: items rebuild everything, the selection
            // only moves wheels, and colours, font and enabled state redo the look.
            if (e.PropertyName == NorvoNia.WheelsForms.Wheels.ItemsSourceMultiProperty.PropertyName)
                UpdateItems();
            else if (e.PropertyName == NorvoNia.WheelsForms.Wheels.SelectedItemsIndexProperty.PropertyName)
                UpdateSelection();
            else if (e.PropertyName == NorvoNia.WheelsForms.Wheels.ItemTextColorProperty.PropertyName
                     || e.PropertyName == NorvoNia.WheelsForms.Wheels.ItemTextSelectedColorProperty.PropertyName
                     || e.PropertyName == NorvoNia.WheelsForms.Wheels.SelectionLinesColorProperty.PropertyName
                     || e.PropertyName == NorvoNia.WheelsForms.Wheels.ItemTextFontProperty.PropertyName
                     || e.PropertyName == VisualElement.IsEnabledProperty.PropertyName)
                UpdateLook();
        }

        void UpdateLook()
        {
            Control.ItemTextColor = Element.ItemTextColor.ToAndroid();
            Control.SelectedItemTextColor = Element.ItemTextSelectedColor.ToAndroid();
            Control.SelectionLinesColor = Element.SelectionLinesColor.ToAndroid();
            Control.Enabled = Element.IsEnabled;

            var typeface = FontOf(Element.ItemTextFont);
            // With no name, or no font found for it, the control keeps its current font.
            if (typeface != null)
                Control.Typeface = typeface;

            for (var i = 0; i < Element.WheelDefinitions.Count; i++)
            {
                var definition = Element.WheelDefinitions[i];
                // Absolute widths become pixels, so 100 at density 2 gives 200. Other widths pass
                // their value as a share of the space left, so a width of 2 takes twice the room
                // of a width of 1.
                Control.SetWheelWidth(i, definition.Width.IsAbsolute ? Context.ToPixels(definition.Width.Value) : (float)definition.Width.Value, definition.Width.IsAbsolute);
                // Start maps to left, End to right, and anything else to center.
                Control.SetWheelAlign(i, definition.Alignment == TextAlignment.Start ? WheelItemAlign.left
                    : definition.Alignment == TextAlignment.End ? WheelItemAlign.right : WheelItemAlign.center);
                // A row height of 0 asks the native view for rows as high as their text plus
                // spacing.
                Control.SetWheelItemHeight(i, definition.RowHeight > 0 ? Context.ToPixels(definition.RowHeight) : 0);
            }
            Control.Invalidate();
        }

        /// <summary>
        /// A font registered under the name, else the main font in italics ("Italic"), else a system
        /// family of that name.
        /// </summary>
        static Typeface FontOf(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;

            var registered = DroidCoreBase.GetRegisteredFont(name);
            if (registered != null)
                return registered.Normal;

            // When no main font is set, the italic case starts from the system default typeface.
            var main = DroidCoreBase.MainFont?.Normal ?? Typeface.Default;
            switch (name)
            {
                case "Italic":
                    return Typeface.Create(main, TypefaceStyle.Italic);
                default:
                    return Typeface.Create(name, TypefaceStyle.Normal);
            }
        }

        void UpdateItems()
        {
            Control.ItemsSourceMulti = Element.ItemsSourceMulti;
            UpdateLook();
            UpdateSelection();
        }

        void UpdateSelection()
        {
            var indexes = Element.SelectedItemsIndex;
            // With no list, the wheels keep their current rows.
            if (indexes == null)
                return;
            var selected = Control.SelectedIndexes;
            // Only the wheels that both lists cover are compared. For example, indexes [2, 5]
            // against three wheels at [2, 0, 1] moves only wheel 1, to row 5. SetSelectedIndex
            // raises no ItemSelected, so this does not come back through OnItemSelected.
            for (var i = 0; i < indexes.Count && i < selected.Count; i++)
            {
                if (selected[i] != indexes[i])
                    Control.SetSelectedIndex(i, indexes[i]);
            }
        }

        void OnItemSelected(int wheel, int index)
        {
            if (Element == null)
                return;

            // A new list, so that the element sees a change and runs its command.
            var indexes = new IntegerList(Control.SelectedIndexes);
            // The wheel and index passed in are not used; the whole selection is read back from
            // the control, and nothing is set when it equals the element's current list.
            var old = Element.SelectedItemsIndex;
            if (old != null && old.SequenceEqual(indexes))
                return;
            Element.SelectedItemsIndex = indexes;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Control != null)
                Control.ItemSelected -= OnItemSelected;
            base.Dispose(disposing);
        }
    }
}
