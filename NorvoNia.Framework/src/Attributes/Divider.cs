/*
 * Marker attribute with no members. Only its presence on a target carries information.
 */
using System;

namespace NorvoNia.Framework.Attributes
{
    public class Divider : Attribute
    {
    }
}
