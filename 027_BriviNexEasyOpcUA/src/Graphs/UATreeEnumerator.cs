using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Graphs;
using BriviNex.EasyOpc.UA.AddressSpace;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Graphs
{
    /// <summary>
    /// Enumerator that enumerates tree positions of OPC-UA nodes.
    /// </summary>
    internal partial class UATreeEnumerator : ITreeEnumerator<UATreePosition>
    {
        /// <summary>
        /// The node element sequence is fetched once here and is not re-browsed later.
        /// </summary>
        public UATreeEnumerator(
            [NotNull] BrowseNodesDelegate browseNodes, [NotNull] UATreePositionCollection treePositionCollection,
            [NotNull] UANodeDescriptor nodeDescriptor, [NotNull] IEnumerable<UANodeElement> nodeElementEnumerable)
        {
            ContractUtils.RequiresNotNull(browseNodes, "browseNodes");
            ContractUtils.RequiresNotNull(treePositionCollection, "treePositionCollection");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(nodeElementEnumerable, "nodeElementEnumerable");

            BrowseNodes = browseNodes;
            NodeDescriptor = nodeDescriptor;
            TreePositionCollection = treePositionCollection;
            // Only the enumerator is kept, not the sequence, so Reset relies on the enumerator
            // returned by that sequence supporting Reset.
            _enumerator = nodeElementEnumerable.GetEnumerator();
        }

        /// <summary>
        /// Delegate to browse for child nodes.
        /// </summary>
        [NotNull]
        public BrowseNodesDelegate BrowseNodes { get; private set; }

        /// <summary>
        /// Descriptor of the node at which to start enumeration.
        /// </summary>
        [NotNull]
        public UANodeDescriptor NodeDescriptor { get; private set; }

        /// <summary>
        /// Object containing cached positions.
        /// </summary>
        [NotNull]
        public UATreePositionCollection TreePositionCollection { get; private set; }

        /// <inheritdoc/>
        [NotNull]
        public UATreePosition Current
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UATreePosition>();
                // _current may be null at this point (it is cleared in MoveNext and Reset), even
                // though the result is declared non-null.
                return _current;
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            // Disposes only the inner enumerator. The browse delegate and the position collection
            // are not owned by this object.
            _enumerator.Dispose();
        }

        /// <inheritdoc/>
        [NotNull]
        object IEnumerator.Current
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<object>();
                return Current;
            }
        }

        /// <inheritdoc/>
        public bool MoveNext()
        {
            // Current is cleared before each move, and nothing shown here sets it to a new value.
            _current = null;
            return _enumerator.MoveNext();
        }

        /// <inheritdoc/>
        public void Reset()
        {
            _current = null;
            _enumerator.Reset();
        }

        /// <summary>
        /// Object invariant method required by Code Contracts.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(_enumerator != null);
            // _serialize is initialized inline and never reassigned, so this invariant holds from
            // construction.
            Contract.Invariant(_serialize != null);
            Contract.Invariant(BrowseNodes != null);
            Contract.Invariant(NodeDescriptor != null);
            Contract.Invariant(TreePositionCollection != null);
        }

        /// <summary>
        /// Delegate to browse for child nodes.
        /// </summary>
        /// <param name="nodeDescriptor">Descriptor of the node for which to browse child nodes.</param>
        /// <returns>An enumerable collection of browsed nodes.</returns>
        [NotNull]
        public delegate IEnumerable<UANodeElement> BrowseNodesDelegate([NotNull] UANodeDescriptor nodeDescriptor);

        [NotNull]
        private readonly IEnumerator<UANodeElement> _enumerator;

        [CanBeNull]
        private UATreePosition _current;

        [NotNull]
        private readonly object _serialize = new object();
   }
}
