/*
 * Stack layout that sets the gap between children and offsets each child vertically by its index
 * times translation; the first child stays put.
 */
using Xamarin.Forms;

namespace NorvoNia.UI
{
    public class ButtonsStack : Xamarin.Forms.StackLayout
    {
        public void SetSpacing(double spacing, double translation =0)
        {
            int indx = 0;
            Spacing = spacing;
            foreach (View view in Children)
            {
                view.TranslationY = (indx) * translation;
                indx++;
            }
        }
    }
}
