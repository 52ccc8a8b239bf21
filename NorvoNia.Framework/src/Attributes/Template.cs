/*
 * Attribute that carries an index template name and a show-in-editor flag.
 */
using System;

namespace NorvoNia.Framework.Attributes
{
    public class Template : Attribute
    {
        public string ForIndex { get; set; }
        public bool ShowInEditor { get; set; }
    }
}
