/*
 * Repeatable property attribute whose IsUnique flag reads false until it is explicitly set.
 */
using System;

namespace NorvoNia.Framework.Attributes
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Property, AllowMultiple = true)]
    public class IndexAttribute: Attribute
    {
        private bool? _isUnique;

        /// <summary>
        ///     Initializes a new instance of the IndexAttribute class.
        /// </summary>
        public IndexAttribute()
        {
        }

        public virtual bool IsUnique
        {
            // The nullable backing field starts unset, so an unset value reads as false. IsUnique
            // therefore defaults to non-unique.
            get => _isUnique.HasValue && _isUnique.Value;
            set => _isUnique = value;
        }
    }
}
