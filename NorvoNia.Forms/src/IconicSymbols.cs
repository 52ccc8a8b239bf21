/*
 * Indexes the embedded resources of the assembly holding App whose names contain a given sub-path,
 * keyed by a lowercase symbol, and looks up a resource name for a symbol and a size.
 */
using NorvoNia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;

namespace NorvoNia
{
    public class IconicSymbols
    {
        protected class SymbolEntry
        {
            public string Filename { get; set; }
            public string Symbol { get; set; }

            public SymbolEntry(string symbol, string filename)
            {
                this.Filename = filename;
                this.Symbol = symbol;
            }
        }

        protected string AssemblyName { get; set; }

        protected List<SymbolEntry> Entries { get; set; }

        public IconicSymbols(string filesSubPath)
        {
            var assembly = typeof(App).GetTypeInfo().Assembly;

            AssemblyName = assembly.GetName().Name;

            Entries = new List<SymbolEntry>();

            Init(filesSubPath);
        }

        /// <summary>
        /// Appends to Entries without clearing it, so calling this again with the same sub-path
        /// adds duplicate entries.
        /// </summary>
        public void Init(string filesSubPath)
        {
            var assembly = typeof(App).GetTypeInfo().Assembly;
            var resourcesIds = assembly.GetManifestResourceNames();

            foreach (var resourcesId in resourcesIds)
            {
                if (resourcesId.Contains(filesSubPath))
                {
                    // The symbol is the last dot segment before the extension, so names follow
                    // size.symbol order: "X.icons.large.home.png" gives the symbol "home".
                    var name = Path.GetFileNameWithoutExtension(resourcesId).Split('.').Last().ToLower();

                    var newOne = new SymbolEntry(name, resourcesId);

                    Entries.Add(newOne);
                }
            }

        }


        /// <summary>
        /// Get filename for size (large-medium-small)
        /// </summary>
        /// <param name="symbol"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public string GetFilename(string symbol, string size = "large")
        {
            var listOfVariants = Entries.Where(x => x.Symbol == symbol.ToLower());

            // Matches the size as a whole dot segment: in the example above, size "large" matches
            // ".large." and that name is returned; otherwise any variant of the symbol is used, or
            // null if none exists.
            var el = listOfVariants?.FirstOrDefault(x => x.Filename.Contains("." + size + "."));

            if (el == null)
                el = listOfVariants?.FirstOrDefault();

            return el?.Filename;
        }
    }
}
