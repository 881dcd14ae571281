using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Graphs
{
    /// <summary>
    /// Collection of UA node positions.
    /// </summary>
    internal class UATreePositionCollection : KeyedCollection<UANodeId, UATreePosition>
    {
        /// <summary>
        /// Gets the keys.
        /// </summary>
        /// <value>The keys.</value>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [CanBeNull]
        [XmlIgnore]
        public ICollection<UANodeId> Keys
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get
            {
                // KeyedCollection creates its lookup dictionary only once the first item is added,
                // so an empty collection returns null here.
                return Dictionary != null ? Dictionary.Keys : null;
            }
        }

        /// <summary>
        /// When implemented in a derived class, extracts the key from the specified element.
        /// </summary>
        /// <param name="item">The element from which to extract the key.</param>
        /// <returns>
        /// The key for the specified element.
        /// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull]
        protected override UANodeId GetKeyForItem([NotNull] UATreePosition item)
        {
            // The key is the node id, so only one position per node id can be stored; a second Add
            // with the same id throws.
            return item.NodeId;
        }
    }
}
