/*
 * XAML markup extension that turns a Source name into an ImageSource for an embedded resource
 * under the Images folder of the Core.AssemblyName assembly.
 */
using System;
using System.Xml;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace NorvoNia.UI
{
    [ContentProperty("Source")]
    [Preserve(AllMembers = true)]
    class ImageFromResourcesExtension : IMarkupExtension<ImageSource>
    {
        public string Source { get; set; }

        public ImageSource ProvideValue(IServiceProvider serviceProvider)
        {
            if (string.IsNullOrEmpty(Source))
            {
                // Falls back to an empty XmlLineInfo when no line-info provider is available, so
                // the parse error can still be raised.
                IXmlLineInfo xmlLineInfo = (serviceProvider.GetService(typeof(IXmlLineInfoProvider)) as IXmlLineInfoProvider)?.XmlLineInfo ?? new XmlLineInfo();
                throw new XamlParseException("XAML  ImageFromResources requires Source property to be set", xmlLineInfo);
            }

            // For example, Source "logo.png" gives the resource name Core.AssemblyName +
            // ".Images.logo.png".
            return ImageSource.FromResource(Core.AssemblyName + ".Images." + Source);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            // The non-generic call is routed to the typed method.
            return ((IMarkupExtension<ImageSource>)this).ProvideValue(serviceProvider);
        }
    }
}
