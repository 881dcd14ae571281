/*
 * Wraps a browse delegate and a start node so the tree under that node can be enumerated more than
 * once; each call to GetTreeEnumerator browses the start node afresh and builds a new enumerator
 * over the result.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Graphs;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Graphs
{
    internal class UATreeEnumerable : ITreeEnumerable<UATreePosition>
    {
        public UATreeEnumerable([NotNull] UATreeEnumerator.BrowseNodesDelegate browseNodes, [NotNull] UANodeDescriptor nodeDescriptor)
        {
            // Both arguments are checked before either is stored, so a failed check leaves no
            // half-built object and the invariant below holds from construction on.
            ContractUtils.RequiresNotNull(browseNodes, "browseNodes");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");

            BrowseNodes = browseNodes;
            NodeDescriptor = nodeDescriptor;
        }

        /// <summary>
        /// The new enumerator is handed to the caller, who owns and must dispose it.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        [NotNull]
        public ITreeEnumerator<UATreePosition> GetTreeEnumerator()
        {
            ContractUtils.EnsuresNotNullResult<ITreeEnumerator<UATreePosition>>();
            // A new empty position collection per call keeps cached positions from being shared
            // between enumerators.
            return new UATreeEnumerator(BrowseNodes, new UATreePositionCollection(), NodeDescriptor, BrowseNodes(NodeDescriptor));
        }

        [NotNull]
        public UATreeEnumerator.BrowseNodesDelegate BrowseNodes { get; private set; }

        [NotNull]
        public UANodeDescriptor NodeDescriptor { get; private set; }

        /// <summary>
        /// Object invariant method required by Code Contracts.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(BrowseNodes != null);
            Contract.Invariant(NodeDescriptor != null);
        }
    }
}
