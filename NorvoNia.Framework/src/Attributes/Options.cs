/*
 * Attribute that carries a single Display string.
 */
using System;

namespace NorvoNia.Framework.Attributes
{
    public class Options : Attribute
    {
        public string Display { get; set; }
    }
}
