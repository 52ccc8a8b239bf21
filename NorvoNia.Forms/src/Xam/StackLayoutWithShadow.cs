/*
 * A Grid subtype that adds no members, so it lays out as a plain Grid.
 */
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public class StackLayoutWithShadow : Grid
    {
    }
}
