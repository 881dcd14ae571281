using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using JetBrains.Annotations;

using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.Browsing;
using BriviNex.EasyOpc.OperationModel;
using BriviNex.BaseLib.Browsing;


namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
    /// <summary>
    /// Class that provides hierarchic browsing of the OPC-A&E server.
    /// </summary>
    public class AENodeBrowseable : IBrowseable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public AENodeBrowseable([NotNull] IEasyAEClient easyAEClient)
        {
            Contract.Requires<ArgumentNullException>(easyAEClient != null, "easyAEClient");

            EasyAEClient = easyAEClient;
        }

        /// <summary>
        /// EasyOpcAEClient component that actually does the job.
        /// </summary>
        [NotNull]
        public IEasyAEClient EasyAEClient { get; private set; }

        /// <summary>
        /// Builds the parameters for one browse call. Only an AENodeBrowseFilter contributes a
        /// vendor filter; a null filter or one of any other type leaves the vendor filter at
        /// whatever AEBrowseParameters starts with.
        /// </summary>
        [NotNull]
        private static AEBrowseParameters GetBrowseParameters([CanBeNull] object nodeFilter, AEBrowseFilter browseFilter)
        {
            var browseParameters = new AEBrowseParameters(browseFilter);
            var aeNodeBrowseFilter = nodeFilter as AENodeBrowseFilter;
            if (aeNodeBrowseFilter != null)
                browseParameters.VendorFilter = aeNodeBrowseFilter.VendorFilter;
            return browseParameters;
        }

        /// <summary>
        /// Maps a tree node to the address-space node to browse under. An A&amp;E node gives its
        /// own descriptor, a server node maps to the root of the address space, and anything else
        /// gives null, which makes the browse methods return nothing.
        /// </summary>
        [CanBeNull]
        private static AENodeDescriptor GetParentNodeDescriptor([NotNull] object parentNode)
        {
            var aeNodeBrowseNode = parentNode as IAENodeBrowseNode;
            if (aeNodeBrowseNode != null)
                return aeNodeBrowseNode.NodeDescriptor;

            var browseNode = parentNode as IServerBrowseNode;
            if (browseNode != null)
                return AENodeDescriptor.Root;

            return null;
        }

        /// <summary>
        /// Only A&amp;E nodes carry a node element; server nodes and other objects give null here.
        /// </summary>
        [CanBeNull]
        private static AENodeElement GetParentNodeElement([NotNull] object parentNode)
        {
            var aeNodeBrowseNode = parentNode as IAENodeBrowseNode;
            if (aeNodeBrowseNode != null)
                return aeNodeBrowseNode.NodeElement;

            return null;
        }

        /// <summary>
        /// Finds the server that a browse goes to. For a server node that carries a server element,
        /// the server is used only if its families include OPC A&amp;E 2.0, so servers of other
        /// families return null and are not browsed.
        /// </summary>
        [CanBeNull]
        private static ServerDescriptor GetServerDescriptor([NotNull] object parentNode)
        {
            var aeNodeBrowseNode = parentNode as IAENodeBrowseNode;
            if (aeNodeBrowseNode != null)
                return aeNodeBrowseNode.ServerDescriptor;

            var browseNode = parentNode as IServerBrowseNode;
            if (browseNode != null)
            {
                ServerElement serverElement = browseNode.ServerElement;
                // A server node without an element falls back to the descriptor it holds, and no
                // category check is made on it.
                if (serverElement != null)
                {
                    ServerCategories serverCategories = serverElement.ServerCategories;
                    return
                        ((serverCategories.Families & ServerFamilies.AlarmsAndEvents) != 0)
                        ? new ServerDescriptor(serverElement) : null;
                }
                else
                    return browseNode.ServerDescriptor;
            }

            return null;
        }

        /// <summary>
        /// Treats any node without a node element (the server, or an object of unknown type) as
        /// expandable. Only a node element that reports no children stops the browse.
        /// </summary>
        private static bool HasChildren([NotNull] object parentNode)
        {
            AENodeElement nodeElement = GetParentNodeElement(parentNode);
            if (nodeElement == null)
                return true;
            return nodeElement.HasChildren;
        }

        /// <summary>
        /// Obtains child branches of a specified node.
        /// </summary>
        /// <param name="parentNode">Node for which the child branches are required.</param>
        /// <param name="nodeFilter">Node filter.</param>
        /// <param name="branches">Child branches available under the specified node.</param>
        /// <param name="exceptions">Exceptions that may have occurred during the browsing process.</param>
        public void BrowseBranches(object parentNode, object nodeFilter,
            out System.Collections.Generic.IEnumerable<object> branches,
            out System.Collections.Generic.IEnumerable<Exception> exceptions)
        {
            {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            }
            branches = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();

            // The cheap checks come first, so nodes that cannot have children never cause a server
            // call.
            if (!HasChildren(parentNode))
                return;

            ServerDescriptor serverDescriptor = GetServerDescriptor(parentNode);
            if (serverDescriptor == null)
                return;

            AENodeDescriptor nodeDescriptor = GetParentNodeDescriptor(parentNode);
            if (nodeDescriptor == null)
                return;

            // Branches are browsed with the Area filter, so only areas are returned here; sources
            // come from BrowseLeaves.
            AEBrowseParameters browseParameters = GetBrowseParameters(nodeFilter, AEBrowseFilter.Area);

            AENodeElementCollection nodeElements;
            try
            {
                // Only an OpcException is caught and reported through exceptions. Any other
                // exception still propagates to the caller.
                nodeElements = EasyAEClient.BrowseNodes(serverDescriptor, nodeDescriptor, browseParameters);
            }
            catch (OpcException exception)
            {
                // On failure, branches keeps the empty sequence set at the start, so callers
                // always get non-null outputs.
                exceptions = new System.Collections.Generic.List<Exception>
                {
                    new BrowseException(Resource1.ProblemBrowsingOpcAEAreas, exception),
                };
                return;
            }

            // Each element is used as its own descriptor (through the cast) and is also kept as
            // the node element. Later HasChildren, IsBranch and IsLeaf calls on that child rely on
            // the kept element. ToList makes the result a fixed list built once.
            branches = nodeElements.Select(
                nodeElement => new AENodeBrowseNode(serverDescriptor, (AENodeDescriptor)nodeElement, nodeElement)).ToList();
        }

        /// <summary>
        /// Obtains child leaves of a specified node.
        /// </summary>
        /// <param name="parentNode">Node for which the child leaves are required.</param>
        /// <param name="nodeFilter">Node filter.</param>
        /// <param name="leaves">Child leaves available under the specified node.</param>
        /// <param name="exceptions">Exceptions that may have occurred during the browsing process.</param>
        public void BrowseLeaves(object parentNode, object nodeFilter,
            out System.Collections.Generic.IEnumerable<object> leaves,
            out System.Collections.Generic.IEnumerable<Exception> exceptions)
        {
            {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            }
            leaves = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();

            if (!HasChildren(parentNode))
                return;

            ServerDescriptor serverDescriptor = GetServerDescriptor(parentNode);
            if (serverDescriptor == null)
                return;

            AENodeDescriptor nodeDescriptor = GetParentNodeDescriptor(parentNode);
            if (nodeDescriptor == null)
                return;

            // Leaves are browsed with the Source filter, so only sources are returned here; areas
            // come from BrowseBranches.
            AEBrowseParameters browseParameters = GetBrowseParameters(nodeFilter, AEBrowseFilter.Source);

            AENodeElementCollection nodeElements;
            try
            {
                nodeElements = EasyAEClient.BrowseNodes(serverDescriptor, nodeDescriptor, browseParameters);
            }
            catch (OpcException exception)
            {
                exceptions = new System.Collections.Generic.List<Exception>
                {
                    new BrowseException(Resource1.ProblemBrowsingOpcAESources, exception),
                };
                return;
            }

            leaves = nodeElements.Select(
                nodeElement => new AENodeBrowseNode(serverDescriptor, (AENodeDescriptor)nodeElement, nodeElement)).ToList();
        }

        /// <summary>
        /// Creates a node of the specified type, assigned the specified name.
        /// </summary>
        /// <param name="parentNode">Node under which the new node will be created.</param>
        /// <param name="type">Type of the new node.</param>
        /// <param name="name">Name of the new node.</param>
        /// <param name="node">Node that has been created.</param>
        /// <param name="exception">Exception that may have occurred during the creation of the node.</param>
        public void CreateNode(object parentNode, System.Type type, string name,
            out object node, out Exception exception)
        {
            {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            Contract.Requires<ArgumentNullException>(type != null, "type");
            Contract.Requires<ArgumentNullException>(name != null, "name");
            }
            // No node type can be created by this browseable, so every call throws after the
            // argument checks, and the out parameters are never assigned.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                "Node of type '{0}' cannot be created by this OPC-A&E node browseable.", type), "type");
        }

        /// <summary>
        /// Obtains the branch node types that can be added under given parent node.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Type> GetAddableBranchTypes(object parentNode)
        {
            {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            }
            return Enumerable.Empty<System.Type>();
        }

        /// <summary>
        /// Obtains the leaf node types that can be added under given parent node.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Type> GetAddableLeafTypes(object parentNode)
        {
            {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            }
            return Enumerable.Empty<System.Type>();
        }

        /// <summary>
        /// Determines if given node has children nodes.
        /// </summary>
        /// <param name="parentNode">Node for which the hierarchy information is required.</param>
        /// <param name="parentHasChildren">Does the parent node have children (in other words, is expandable)?</param>
        /// <param name="exceptions">Exceptions that may have occurred during the browsing process.</param>
        public void HasChildren(object parentNode, out bool parentHasChildren,
            out System.Collections.Generic.IEnumerable<Exception> exceptions)
        {
            {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            }

            // Never contacts the server and never reports exceptions; the answer comes only from
            // the cached node element.
            parentHasChildren = HasChildren(parentNode);
            exceptions = Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// Invalidates anything that may depend on children of a specific parent node.
        /// </summary>
        /// <param name="parentNode">Node for which the child branches are required.</param>
        public void InvalidateCache(object parentNode)
        {
            {
            // Nothing is cached here, so there is nothing to invalidate beyond the argument check.
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            }
        }

        /// <summary>
        /// Determines if specified node is a branch node (has children) or not.
        /// </summary>
        /// <param name="parentNode">Node that provided the candidate node (is a parent of the candidate).</param>
        /// <param name="node">Node in question.</param>
        public bool IsBranch(object parentNode, object node)
        {
            {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            }

            var aeNodeDescriptor = node as AENodeBrowseNode;
            // A node without an element (a descriptor-only node) counts as a branch, so it can
            // still be expanded.
            return (aeNodeDescriptor != null) && ((aeNodeDescriptor.NodeElement == null) || (aeNodeDescriptor.NodeElement.IsArea));
        }

        /// <summary>
        /// Determines if specified node is a leaf node (has no children) or not.
        /// </summary>
        /// <param name="parentNode">Node that provided the candidate node (is a parent of the candidate).</param>
        /// <param name="node">Node in question.</param>
        public bool IsLeaf(object parentNode, object node)
        {
            {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            }

            var aeNodeBrowseNode = node as AENodeBrowseNode;
            // Unlike IsBranch, a node without an element is never a leaf, because only a known
            // source qualifies.
            return (aeNodeBrowseNode != null) && (aeNodeBrowseNode.NodeElement != null) && (aeNodeBrowseNode.NodeElement.IsSource);
        }

        /// <summary>
        /// Determines if specified node is selectable (so it can be returned as a result).
        /// </summary>
        /// <param name="parentNode">Node that provided the candidate node (is a parent of the candidate).</param>
        /// <param name="node">Node in question.</param>
        public bool IsSelectable(object parentNode, object node)
        {
            {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            }

            var aeNodeDescriptor = node as AENodeBrowseNode;
            return (aeNodeDescriptor != null);
        }

        /// <summary>
        /// Determines if specified two nodes are representations of the same node.
        /// </summary>
        /// <param name="parentNode">Node that provided the candidate node (is a parent of the candidate).</param>
        /// <param name="nodeA">Node first in question.</param>
        /// <param name="nodeB">Node second in question.</param>
        public bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            {
            Contract.Requires<ArgumentNullException>(nodeA != null, "nodeA");
            Contract.Requires<ArgumentNullException>(nodeB != null, "nodeB");
            }

            var aeNodeDescriptorA = nodeA as AENodeBrowseNode;
            var aeNodeDescriptorB = nodeB as AENodeBrowseNode;
            // Nodes are matched by descriptor only, so two wrappers built from different elements
            // are equal when their descriptors match. Objects that are not A&E browse nodes never
            // match.
            return ((aeNodeDescriptorA != null) && (aeNodeDescriptorB != null)) &&
                aeNodeDescriptorA.NodeDescriptor.Match(aeNodeDescriptorB.NodeDescriptor);
        }
    }
}
