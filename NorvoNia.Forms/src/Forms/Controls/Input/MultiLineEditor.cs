using Xamarin.Forms;

namespace NorvoNia.Forms.Controls.Input
{
    /// <summary>
    /// A plain multi-line Editor. On Android MyEditorRenderer draws it with the app's main or
    /// interface font (FontFamily "ui"), the font's size adjustment and the placeholder colour.
    /// </summary>
    public class MultiLineEditor : Editor
    {
    }
}
