/*
 * Attribute that carries a single Template string for a link.
 */
using System;

namespace NorvoNia.Framework.Attributes
{
    public class Link : Attribute
    {
        public string Template { get; set; }
    }
}
