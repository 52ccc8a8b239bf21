/*
 * Data-free marker attribute for properties, and it may be applied more than once.
 */
using System;

namespace NorvoNia.Framework.Attributes
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Property, AllowMultiple = true)]
    public class AllowHtmlAttribute : Attribute
    {
    }
}
