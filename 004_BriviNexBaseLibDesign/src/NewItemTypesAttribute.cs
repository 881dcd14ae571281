using System;
using System.Collections.Generic;
using System.Diagnostics;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Indicates types of instances to be created when adding to a collection.
    /// </summary>
    /// <remarks>
    /// This attribute might be useful for specifying types of objects created in design-time to be added to a collection
    /// by the <see cref="NewItemTypesCollectionEditor"/>. Normally, an attempt to add an item to a collection via the
    /// editor creates a new instance of the element type as defined by the collection.
    /// 
    /// A property may have multiple instances declared. Type of the attribute defined by the property may also be used.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true)]
    public sealed class NewItemTypesAttribute : Attribute
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="type"></param>
        public NewItemTypesAttribute([NotNull] Type type)
        {
            Always.RequiresNotNull(type, "type");

            // Even a single type is stored as an array so that Types has one shape for both
            // constructors.
            this._types = new[] { type };
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="types"></param>
        public NewItemTypesAttribute([NotNull] params Type[] types)
        {
            Always.RequiresNotNull(types, "types");

            // The array is stored by reference; an empty array is accepted and contributes no
            // types.
            this._types = types;
        }

        /// <summary>
        /// Returns the types that can be instantiated and added to the collection.
        /// </summary>
        [NotNull]
        public IEnumerable<Type> Types
        {
            get { return this._types; }
        }

        /// <summary>
        /// Invariant.
        /// </summary>
        [UsedImplicitly]
        void ObjectInvariant()
        {
        }

        /// <summary>
        /// Types that can be created by this attribute.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Type[] _types;
    }
}
