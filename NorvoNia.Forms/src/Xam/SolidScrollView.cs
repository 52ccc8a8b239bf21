/*
 * A ScrollView subtype with an empty constructor and no added behaviour.
 */
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public class SolidScrollView : ScrollView
    {
        public SolidScrollView()
        {
            
        }
    }
}
