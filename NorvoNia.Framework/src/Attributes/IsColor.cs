/*
 * Marker attribute with no members. AttributesExtensions.IsColor reports whether a property
 * carries it.
 */
using System;

namespace NorvoNia.Framework.Attributes
{
    public class IsColor : Attribute
    {
    }
}
