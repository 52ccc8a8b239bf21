/*
 * Reads files embedded in the NorvoNia.Forms assembly. A name is matched against the end of the
 * manifest resource names, so both the full name "NorvoNia.Forms.Images.Brand.back.jpg" and a
 * shorter tail such as "Brand.back.jpg" find the same resource; a name that matches nothing throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace NorvoNia.Xam.Helpers
{
    public static class ResourceLoader
    {
        public static byte[] GetEmbeddedResourceBytes(string resourceFileName)
        {
            var assembly = typeof(ResourceLoader).GetTypeInfo().Assembly;

            // The exact name wins over a longer one that only ends the same way.
            var resourceNames = assembly.GetManifestResourceNames();
            var resourcePath = resourceNames.FirstOrDefault(x => x.Equals(resourceFileName, StringComparison.OrdinalIgnoreCase))
                ?? resourceNames.FirstOrDefault(x => x.EndsWith(resourceFileName, StringComparison.OrdinalIgnoreCase));

            if (resourcePath == null)
            {
                throw new FileNotFoundException($"Resource ending with {resourceFileName} not found.");
            }

            using (var stream = assembly.GetManifestResourceStream(resourcePath))
            using (var memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                return memoryStream.ToArray();
            }
        }
    }
}
