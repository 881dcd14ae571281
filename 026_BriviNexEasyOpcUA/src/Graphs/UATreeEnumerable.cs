using JetBrains.Annotations;
using BriviNex.BaseLib.Graphs;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Graphs
{
    /// <summary>
    /// Tree enumerable of UA nodes.
    /// </summary>
    internal class UATreeEnumerable : ITreeEnumerable<UATreePosition>
    {
        /// <summary>
        /// Constructor using parameters.
        /// </summary>
        /// <param name="browseNodes">
        /// Delegate used to browse nodes.
        /// </param>
        /// <param name="nodeDescriptor">
        /// Node Element.
        /// </param>
        public UATreeEnumerable(
            [NotNull] UATreeEnumerator.BrowseNodesDelegate browseNodes, [NotNull] UANodeDescriptor nodeDescriptor)
        {
            // The arguments are not checked here; the NotNull annotations state the contract.
            BrowseNodes = browseNodes;
            NodeDescriptor = nodeDescriptor;
        }

        /// <summary>
        /// Provides the enumerator.
        /// </summary>
        /// <returns>The enumerator.</returns>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000")]
        public ITreeEnumerator<UATreePosition> GetTreeEnumerator()
        {
            // Each call builds a new position collection, so separate enumerations do not share
            // positions.
            var treePositionCollection = new UATreePositionCollection();

            // Root Element
            var rootElement = new UANodeElement((UANodeId)NodeDescriptor);
            // The root is added first, with no parent, so child positions can look up their parent
            // in the collection by node id.
            treePositionCollection.Add(new UATreePosition(treePositionCollection, rootElement, null));
           
             // Elements of level 1
            var rootElementEnumerable = BrowseNodes(NodeDescriptor);
            // The first browse runs here, before any MoveNext call; a UAException from it reaches
            // the caller of GetTreeEnumerator.
            return new UATreeEnumerator(BrowseNodes, treePositionCollection, NodeDescriptor, rootElementEnumerable);
        }
        
        /// <summary>
        /// Gets the browse notes delegate.
        /// </summary>
        /// <value>The browse notes delegate.</value>
        [NotNull] public UATreeEnumerator.BrowseNodesDelegate BrowseNodes { get; private set; }

        /// <summary>
        /// Gets the node element.
        /// </summary>
        /// <value>The node element.</value>
        [NotNull] public UANodeDescriptor NodeDescriptor { get; private set; }
    }
}
