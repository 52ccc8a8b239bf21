/*
 * Gives the base ResourceEnumConverter the enum type and a ResourceManager over ResStrings, loaded
 * from that class's assembly.
 */
using System;
using System.Resources;

namespace NorvoNia.Common.Helpers
{
    public class LocalizedEnumConverter : ResourceEnumConverter
    {
        public LocalizedEnumConverter(Type type) : base(type, new ResourceManager("NorvoNia.Forms.Common.ResX.ResStrings", typeof(Forms.Common.ResX.ResStrings).Assembly))
        {
        }
    }
}
