using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.AddressSpace;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Graphs
{
    /// <summary>
    /// Collection that stores <see cref="UATreePosition"/> objects.
    /// </summary>
    internal class UATreePositionCollection : KeyedCollection<UANodeId, UATreePosition>
    {
        /// <summary>
        /// Returns all node IDs in the collection.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [CanBeNull]
        [XmlIgnore]
        public ICollection<UANodeId> Keys
        {
            // Returns null until the base class has built its lookup dictionary, for example when
            // the collection is empty or below the creation threshold.
            [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get { return Dictionary == null ? null : Dictionary.Keys; }
        }

        /// <summary>
        /// When implemented in a derived class, extracts the key from the specified element.
        /// </summary>
        /// <param name="item">The element from which to extract the key.</param>
        /// <returns>
        /// The key for the specified element.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException">
        /// item is null.
        /// </exception>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull]
        protected override UANodeId GetKeyForItem([NotNull] UATreePosition item)
        {
            ContractUtils.EnsuresNotNullResult<UANodeId>();
            // The key is the position itself, relying on its conversion to UANodeId, so positions
            // for the same node id collide as duplicate keys.
            return item;
        }
    }
}
