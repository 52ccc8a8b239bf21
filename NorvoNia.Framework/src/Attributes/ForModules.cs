using System;

namespace NorvoNia.Framework.Attributes
{
    /// <summary>
    /// Define modules for this property. Uses for enum properties
    /// </summary>
    public class ForModules : Attribute
    {
        public ForModules(string mods)
        {
            Modules = mods;
        }

        public string Modules { get; set; }
    }
}
