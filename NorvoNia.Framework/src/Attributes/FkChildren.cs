using System;

namespace NorvoNia.Framework.Attributes
{
    /// <summary>
    ///     multiple items, their property must have Parent attribute
    /// </summary>
    public class FkChildren : Attribute
    {
    }
}
