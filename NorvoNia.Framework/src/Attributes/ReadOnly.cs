/*
 * Read-only marker with the roles exempt from it and a flag for new items.
 * AttributesExtensions.IsReadOnly evaluates both.
 */
using System;

namespace NorvoNia.Framework.Attributes
{
    public class ReadOnly : Attribute
    {
        public ReadOnly(string roles = "")
        {
            ExcludeForRoles = roles;
        }

        public bool ExcludeForNew { get; set; }

        public string ExcludeForRoles { get; set; }
    }
}
