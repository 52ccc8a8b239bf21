using Xamarin.Forms;

namespace NorvoNia.Specials
{
    /// <summary>
    /// Image source of an embedded resource
    /// </summary>
    public class ImageResourceSource : ImageSource
    {
    }
}
