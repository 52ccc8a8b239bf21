/*
 * Collects the remote addresses an image loads from. Only a UriImageSource contributes a Uri;
 * stream, file and resource sources, and any other source type, give an empty list.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace NorvoNia.Forms.Extensions
{
    public static class ElementExtension
    {
        /// <summary>
        /// Reads the image's current Source and defers to the ImageSource overload.
        /// </summary>
        public static IList<Uri> GetUrisFromSource(this Image image)
        {
            ImageSource source = image.Source;
            return GetUrisFromSource(source);
        }

        /// <summary>
        /// A null source matches no branch and returns an empty list. At most one Uri is ever
        /// returned.
        /// </summary>
        public static IList<Uri> GetUrisFromSource(this ImageSource source)
        {
            List<Uri> urisAdded = new List<Uri>();
            if (source is UriImageSource)
            {
                urisAdded.Add(((UriImageSource)source).Uri);
            }
            else if (source is StreamImageSource)
            {
            }
            else if (source is FileImageSource)
            {
            }
            else if (source is NorvoNia.Specials.ImageResourceSource)
            {
            }
            return urisAdded;
        }
    }
}
