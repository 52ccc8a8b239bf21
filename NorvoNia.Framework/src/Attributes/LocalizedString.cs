/*
 * Attribute with no properties. Its only member takes a language code.
 */
using System;

namespace NorvoNia.Framework.Attributes
{
    public class LocalizedString : Attribute
    {
        public string GetForLanguage(string lang)
        {
            return null;
        }
    }
}
