/*
 * DynamicProperty attribute with no members. Only its presence on a target carries information.
 */
using System;

namespace NorvoNia.Framework
{
    public class DynamicPropertyAttribute : System.Attribute
    {
    }
}
