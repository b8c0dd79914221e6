using System;

namespace Commands.Annotations
{
    /// <summary>
    /// Indicates how the marked method, constructor or property accesses the content of a collection,
    /// as given by <see cref="CollectionAccessType"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class CollectionAccessAttribute : Attribute
    {
        /// <summary>
        /// The access kind is fixed at construction and cannot change afterwards.
        /// </summary>
        public CollectionAccessAttribute(CollectionAccessType collectionAccessType)
        {
            CollectionAccessType = collectionAccessType;
        }

        /// <summary>
        /// The private setter keeps the value read-only to users of the attribute.
        /// </summary>
        public CollectionAccessType CollectionAccessType { get; private set; }
    }
}
