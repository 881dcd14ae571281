using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.EasyOpc.Browsing;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using BriviNex.EasyOpc.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Browsing
{
    /// <summary>
    /// <see cref="IBrowseable" /> implementation exposing the node elements of an OPC-DA server or a branch.
    /// </summary>
    public class DANodeBrowseable : IBrowseable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DANodeBrowseable([NotNull] IEasyDAClient easyDAClient)
        {
            if (easyDAClient == null) throw new ArgumentNullException(nameof(easyDAClient));
            Contract.EndContractBlock();

            EasyDAClient = easyDAClient;
        }

        /// <summary>
        /// IEasyDAClient instance bound to this object.
        /// </summary>
        [NotNull]
        public IEasyDAClient EasyDAClient { get; private set; }

        /// <summary>
        /// Builds the server-side browse parameters from an optional filter object; a null or
        /// unrecognized filter leaves the defaults of the given DABrowseFilter in place.
        /// </summary>
        [NotNull]
        private static DABrowseParameters GetBrowseParameters([CanBeNull] object nodeFilter, DABrowseFilter browseFilter)
        {
            var result = new DABrowseParameters(browseFilter);
            // Both type tests run independently, so a filter type that is both a
            // DANodeBrowseFilter and a DALeafBrowseFilter contributes name, vendor, data type and
            // access rights together.
            if (nodeFilter is DANodeBrowseFilter typedNodeFilter)
            {
                result.ElementNameFilter = typedNodeFilter.NamePattern;
                result.VendorFilter = typedNodeFilter.VendorFilter;
            }
            if (nodeFilter is DALeafBrowseFilter typedLeafFilter)
            {
                result.DataTypeFilter = typedLeafFilter.DataType;
                // The readable and writable requirements are passed as a pair, so each flag on the
                // leaf filter maps directly to one side of the access right.
                result.AccessRightsFilter = (typedLeafFilter.RequireReadable ? DAAccessRights.Readable : DAAccessRights.None) |
                    (typedLeafFilter.RequireWritable ? DAAccessRights.Writable : DAAccessRights.None);
            }
            return result;
        }

        /// <summary>
        /// An item or branch node yields its own descriptor, and a server node yields the root; any
        /// other object yields null, which makes the browse methods return empty results.
        /// </summary>
        [CanBeNull]
        private static DANodeDescriptor GetParentNodeDescriptor([NotNull] object parentNode)
        {
            var node = parentNode as IDANodeBrowseNode;
            if (node != null)
                return node.NodeDescriptor;

            var serverNode = parentNode as IServerBrowseNode;
            if (serverNode != null)
                return DANodeDescriptor.Root;

            return null;
        }

        [CanBeNull]
        private static DANodeElement GetParentNodeElement([NotNull] object parentNode)
        {
            var node = parentNode as IDANodeBrowseNode;
            if (node != null)
                return node.NodeElement;

            return null;
        }

        /// <summary>
        /// Resolves which server to browse, or null when the parent is not something this
        /// browseable can walk.
        /// </summary>
        [CanBeNull]
        private static ServerDescriptor GetServerDescriptor([NotNull] object parentNode)
        {
            var node = parentNode as IDANodeBrowseNode;
            if (node != null)
                return node.ServerDescriptor;

            var serverNode = parentNode as IServerBrowseNode;
            if (serverNode != null)
            {          
                var serverElement = serverNode.ServerElement;
                // When the server node carries a server element, only servers that advertise the
                // Data Access family are browsed; others yield null so their children are silently
                // empty.
                if (serverElement != null)
                    return serverElement.ServerCategories.Families.HasFlag(ServerFamilies.DataAccess) ? new ServerDescriptor(serverElement) : null;
                // Without a server element, the node's own descriptor is trusted as is, with no
                // family check.
                return serverNode.ServerDescriptor;
            }

            return null;
        }

        /// <summary>
        /// Server nodes and other objects have no node element, so they are reported as having
        /// children; only a known element can answer false.
        /// </summary>
        private static bool HasChildren([NotNull] object parentNode)
        {
            var nodeElement = GetParentNodeElement(parentNode);
            if (nodeElement == null)
                return true;
            return nodeElement.HasChildren;
        }

        /// <summary>
        /// Returns a list of Branches - that is, Nodes, the <see cref="DANodeElement.IsBranch" /> property of which is <c>True</c>.
        /// </summary>
        /// <param name="parentNode">Node or server node to browse.</param>
        /// <param name="nodeFilter">Additional filter. For example, <see cref="DANodeBrowseFilter" />.</param>
        /// <param name="branches">List of returned branch objects.</param>
        /// <param name="exceptions">Exceptions for elements that have encountered a problem. The problem is specified by the exception object. Empty, if everything is OK.</param>
        public void BrowseBranches(object parentNode, object nodeFilter, out IEnumerable<object> branches, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            branches = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();

            // The order of checks matters: the cheap local HasChildren test skips the server call
            // for elements already known to be childless.
            if (!HasChildren(parentNode))
                return;

            var serverDescriptor = GetServerDescriptor(parentNode);
            if (serverDescriptor == null)
                return;
            var nodeDescriptor = GetParentNodeDescriptor(parentNode);
            if (nodeDescriptor == null)
                return;

            // DABrowseFilter.All asks the server for both branches and leaves; the split into
            // branches happens locally below.
            var browseParameters = GetBrowseParameters(nodeFilter, DABrowseFilter.All);
            DANodeElementCollection elements;
            try
            {
                elements = EasyDAClient.BrowseNodes(serverDescriptor, nodeDescriptor, browseParameters);
            }
            catch (OpcException exception)
            {
                exceptions = new List<Exception>
                    {
                        new BrowseException(Resource1.ProblemBrowsingOpcDABranches, exception),
                    };
                return;
            }
            // ToList materializes the result immediately, so later enumeration does not re-run the
            // projection; the element is passed twice as both descriptor and element of the new
            // node.
            branches = elements.Where(nodeElement => nodeElement.IsBranch)
                .Select(nodeElement => new DANodeBrowseNode(serverDescriptor, nodeElement, nodeElement)).ToList();
        }

        /// <summary>
        /// Returns a list of Leaves - that is, Nodes, the <see cref="DANodeElement.IsLeaf" /> property of which is <c>True</c>.
        /// </summary>
        /// <param name="parentNode">Node or server node to browse.</param>
        /// <param name="nodeFilter">Additional filter. For example, <see cref="DANodeBrowseFilter" />.</param>
        /// <param name="leaves">List of returned leaf objects.</param>
        /// <param name="exceptions">Exceptions for elements that have encountered a problem. The problem is specified by the exception object. Empty, if everything is OK.</param>
        public void BrowseLeaves(object parentNode, object nodeFilter, out IEnumerable<object> leaves, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            leaves = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();

            if (!HasChildren(parentNode))
                return;

            var serverDescriptor = GetServerDescriptor(parentNode);
            if (serverDescriptor == null)
                return;
            var nodeDescriptor = GetParentNodeDescriptor(parentNode);
            if (nodeDescriptor == null)
                return;

            // Same request as for branches; the leaf selection is done locally on the returned
            // elements.
            var browseParameters = GetBrowseParameters(nodeFilter, DABrowseFilter.All);
            DANodeElementCollection elements;
            try
            {
                elements = EasyDAClient.BrowseNodes(serverDescriptor, nodeDescriptor, browseParameters);
            }
            catch (OpcException exception)
            {
                exceptions = new List<Exception>
                    {
                        new BrowseException(Resource1.ProblemBrowsingOpcDALeaves, exception),
                    };
                return;
            }
            // Unlike the branch list, this result is lazy, so each enumeration creates new
            // DANodeBrowseNode instances.
            leaves = elements.Where(nodeElement => nodeElement.IsLeaf)
                .Select(nodeElement => new DANodeBrowseNode(serverDescriptor, nodeElement, nodeElement));
        }

        /// <summary>
        /// Returns whether the given node has children.
        /// </summary>
        /// <param name="parentNode">Node or server node to browse.</param>
        /// <param name="parentHasChildren">Receives <c>True</c> if node has children, <c>False</c> otherwise.</param>
        /// <param name="exceptions">Exceptions for elements that have encountered a problem. Empty, if everything is OK.</param>
        public void HasChildren(object parentNode, out bool parentHasChildren, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            parentHasChildren = HasChildren(parentNode);
            exceptions = Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// Node creation is never supported here; once the arguments pass their null checks, this
        /// method always throws ArgumentException.
        /// </summary>
        public void CreateNode(object parentNode, Type type, string name, out object node, out Exception exception)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            if (type == null) throw new ArgumentNullException(nameof(type));
            if (name == null) throw new ArgumentNullException(nameof(name));
            Contract.EndContractBlock();

            throw new ArgumentException(
                string.Format(System.Globalization.CultureInfo.CurrentCulture, "Node of type '{0}' cannot be created by this OPC-DA node browseable.", type), nameof(type));
        }

        public IEnumerable<Type> GetAddableBranchTypes(object parentNode)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            return Enumerable.Empty<Type>();
        }

        public IEnumerable<Type> GetAddableLeafTypes(object parentNode)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            return Enumerable.Empty<Type>();
        }

        /// <summary>
        /// Request invalidation of any internal caches that the browseable might have for the given node.
        /// </summary>
        /// <param name="parentNode">Node to invalidate cache.</param>
        public void InvalidateCache(object parentNode)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();
        }

        /// <summary>
        /// Returns whether the given node is a Branch node.
        /// </summary>
        /// <param name="parentNode">Node or server node to examine.</param>
        /// <param name="node">Node to examine.</param>
        public bool IsBranch(object parentNode, object node)
        {
            if (node == null) throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            // Objects that are not DA node browse nodes, including server nodes, are never
            // branches here.
            var typedNode = node as IDANodeBrowseNode;
            if (typedNode == null)
                return false;
            var nodeElement = typedNode.NodeElement;
            if (nodeElement != null)
                return nodeElement.IsBranch;
            // A node without an element is treated as a branch, but IsLeaf answers false for the
            // same node.
            return true;
        }

        /// <summary>
        /// Returns whether the given node is a Leaf node.
        /// </summary>
        /// <param name="parentNode">Node or server node to examine.</param>
        /// <param name="node">Node to examine.</param>
        public bool IsLeaf(object parentNode, object node)
        {
            if (node == null) throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            var typedNode = node as IDANodeBrowseNode;
            if (typedNode == null)
                return false;
            var nodeElement = typedNode.NodeElement;
            if (nodeElement != null)
                return nodeElement.IsLeaf;
            return false;
        }

        /// <summary>
        /// Returns whether the given node is selectable.
        /// </summary>
        /// <param name="parentNode">Node or server node to examine.</param>
        /// <param name="node">Node to examine.</param>
        public bool IsSelectable(object parentNode, object node)
        {
            if (node == null) throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            var typedNode = node as IDANodeBrowseNode;
            if (typedNode == null)
                return false;
            var nodeElement = typedNode.NodeElement;
            // Hint elements are shown but cannot be selected; a node with no element is
            // selectable.
            if (nodeElement != null)
                return !nodeElement.IsHint;
            return true;
        }

        /// <summary>
        /// Returns whether the nodes represent the same information (match), e.g. in terms of node descriptors, but not necessarily being the same (such as additional metadata).
        /// </summary>
        /// <param name="parentNode">Node or server node to examine.</param>
        /// <param name="nodeA">First node to examine.</param>
        /// <param name="nodeB">Second node to examine.</param>
        public bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            if (nodeA == null) throw new ArgumentNullException(nameof(nodeA));
            if (nodeB == null) throw new ArgumentNullException(nameof(nodeB));
            Contract.EndContractBlock();

            var typedNodeA = nodeA as IDANodeBrowseNode;
            var typedNodeB = nodeB as IDANodeBrowseNode;
            if (typedNodeA == null || typedNodeB == null)
                return false;

            // Matching uses the node descriptors only, so two nodes with different metadata but
            // the same descriptor match.
            return typedNodeA.NodeDescriptor.Match(typedNodeB.NodeDescriptor);
        }
    }
}
