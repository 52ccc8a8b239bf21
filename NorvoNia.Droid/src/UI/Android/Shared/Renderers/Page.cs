/*
 * Declares an empty Page class that has no members and no behavior.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using FormsApp = Xamarin.Forms.Application;

namespace NorvoNia.UI.Android.Shared.Renderers
{
    class Page
    {
    }
}
