/*
 * Pairs an array of parent values with the MultiPicker they belong to, inside MultiPicker.
 */
using NorvoNia.Libs.UI.Controls;

namespace NorvoNia.Forms.Controls.PickerControl
{
    public partial class MultiPicker : OptionsPicker
    {
        private sealed class SelectionScope
        {
            internal sealed class ParentValuesContext
            {
                /// <summary>
                /// Internal, but the private enclosing class keeps these fields reachable only from
                /// MultiPicker's code.
                /// </summary>
                internal object[] parentValues;
                internal MultiPicker root;
            }
        }
    }
}
