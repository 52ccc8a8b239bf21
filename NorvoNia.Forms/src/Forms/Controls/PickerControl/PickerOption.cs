/*
 * Holds one picker entry: its display title, whether it is selected, and the command to run when
 * it is chosen.
 */
using System.Windows.Input;
namespace NorvoNia.Forms.Controls.PickerControl
{
    public class PickerOption
    {
        public string Title { get; set; }
        public bool Selected { get; set; }
        public ICommand OnSelected { get; set; }

        public PickerOption()
        {
        }

        public PickerOption(string title, ICommand command, bool selected = false)
        {
            Title = title;
            OnSelected = command;
            Selected = selected;
        }
    }
}
