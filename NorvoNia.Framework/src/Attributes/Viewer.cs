/*
 * Attribute that carries a single Template string for a viewer.
 */
using System;

namespace NorvoNia.Framework.Attributes
{
    public class Viewer : Attribute
    {
        public string Template { get; set; }
    }
}
