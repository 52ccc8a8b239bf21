using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

// Namespace ResX holds no ResStrings of its own: files that import both ResX and
// NorvoNia.Forms.Common.ResX would find that name twice.
namespace ResX
{
    /// <summary>
    /// {resX:Translate Key} in XAML: the string of that key in the current ResStrings culture
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return "";

            return NorvoNia.Forms.Common.ResX.ResStrings.ResourceManager.GetString(Text, NorvoNia.Forms.Common.ResX.ResStrings.Culture) ?? Text;
        }
    }
}
