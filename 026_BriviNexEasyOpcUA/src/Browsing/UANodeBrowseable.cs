using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Discovery;
using BriviNex.EasyOpc.UA.Extensions;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Browsing
{
    /// <summary>
    /// Represents a browseable for an OPC-UA node hierarchy.
    /// </summary>
    public class UANodeBrowseable : IBrowseable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="easyUAClient">The EasyUAClient to use for browsing.</param>
        /// <param name="branchPredicate">The predicate used to decide whether a node qualifies as a branch.</param>
        /// <param name="leafPredicate">The predicate used to decide whether a node qualifies as a leaf.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UANodeBrowseable([NotNull] IEasyUAClient easyUAClient, [NotNull] Predicate<UANodeElement> branchPredicate,
            [NotNull] Predicate<UANodeElement> leafPredicate)
        {
            // The client is checked with ReferenceEquals so that an overloaded equality operator
            // on the client type cannot affect the null test.
            if (ReferenceEquals(easyUAClient, null)) throw new ArgumentNullException("easyUAClient");
            if (branchPredicate == null) throw new ArgumentNullException("branchPredicate");
            if (leafPredicate == null) throw new ArgumentNullException("leafPredicate");

            this.EasyUAClient = easyUAClient;
            // Browsing from an endpoint node starts at the standard Objects folder unless a caller
            // assigns another descriptor afterwards.
            this.EndpointNodeDescriptor = UAObjectIds.ObjectsFolder;
            this.BranchPredicate = branchPredicate;
            this.LeafPredicate = leafPredicate;
        }

        /// <summary>
        /// The predicate used to decide whether a node qualifies as a branch.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        public Predicate<UANodeElement> BranchPredicate { get; private set; }

        /// <summary>
        /// The EasyUAClient to use for browsing.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        public IEasyUAClient EasyUAClient { get; private set; }

        private UANodeDescriptor _endpointNodeDescriptor;

        /// <summary>
        /// The node descriptor of a virtual root node that is looked up on the opened endpoint.
        /// </summary>
        /// <value>The node descriptor of a virtual root node that is looked up on the opened endpoint.</value>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        public UANodeDescriptor EndpointNodeDescriptor
        {
            get { return _endpointNodeDescriptor; }
            set
            {
                // Contract.Requires without an exception type only works when the contracts
                // rewriter is active. Callers should not assign null, because an endpoint parent
                // would then have no descriptor and the browse would return nothing.
                Contract.Requires(value != null);
                _endpointNodeDescriptor = value;
            }
        }

        /// <summary>
        /// The predicate used to decide whether a node qualifies as a leaf.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        public Predicate<UANodeElement> LeafPredicate { get; private set; }

        /// <summary>
        /// Browses for branches under specified parent node.
        /// </summary>
        /// <param name="parentNode">The parent node under which to search.</param>
        /// <param name="nodeFilter">A node filter object..</param>
        /// <param name="branches">The found branches, if any.</param>
        /// <param name="exceptions">Enumerable collection for error encountered while finding the data items, if any.</param>
        /// <remarks>
        /// The call does not throw, but <paramref name="exceptions" /> may be a non-empty enumerable collection.<br />
        /// The <paramref name="nodeFilter" /> is not used; the call uses the values set in
        /// <see cref="UABrowseParameters.Objects" />.<br />
        /// Exceptions that may be returned in <paramref name="exceptions" /> include all exceptions that
        /// <see cref="IEasyUAClient.Browse" /> may throw, except for the <see cref="ArgumentException" />.
        /// </remarks>
        public void BrowseBranches(object parentNode, object nodeFilter, out IEnumerable<object> branches,
            out IEnumerable<Exception> exceptions)
        {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            // Branches are listed with the Objects parameter set, leaves with the Variables set.
            // The supplied predicate then narrows the returned elements further.
            UABrowseParameters baseParameters = UABrowseParameters.Objects;
            BrowseNodes(parentNode, GetBrowseParameters(nodeFilter, baseParameters), BranchPredicate,
                out branches,
                out exceptions);
        }

        /// <summary>
        /// Browses for leaves under specified parent node.
        /// </summary>
        /// <param name="parentNode">The parent node under which to search.</param>
        /// <param name="nodeFilter">A node filter object.</param>
        /// <param name="leaves">The found leaves, if any.</param>
        /// <param name="exceptions">Enumerable collection for error encountered while finding the data items, if any.</param>
        /// <remarks>
        /// The call does not throw, but <paramref name="exceptions" /> may be a non-empty enumerable collection.<br />
        /// The <paramref name="nodeFilter" /> is not used; the call uses the values set in
        /// <see cref="UABrowseParameters.Variables" />.<br />
        /// Exceptions that may be returned in <paramref name="exceptions" /> include all exceptions that
        /// <see cref="IEasyUAClient.Browse" /> may throw, except for the <see cref="ArgumentException" />.
        /// </remarks>
        /// <seealso cref="IBrowseable.BrowseLeaves" />
        public void BrowseLeaves(object parentNode, object nodeFilter, out IEnumerable<object> leaves,
            out IEnumerable<Exception> exceptions)
        {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            UABrowseParameters baseParameters = UABrowseParameters.Variables;
            BrowseNodes(parentNode, GetBrowseParameters(nodeFilter, baseParameters), LeafPredicate, out leaves,
                out exceptions);
        }

        /// <summary>
        /// Creates a simple configuration tree node object.
        /// </summary>
        /// <param name="parentNode">The parent node at which to create.</param>
        /// <param name="type">The type of tree node to create.</param>
        /// <param name="name">The prospected name of the node.</param>
        /// <param name="node">The created node.</param>
        /// <param name="exception">The exception that happened while creating the node, if any.</param>
        /// <remarks>
        /// This browseable cannot create nodes; the call always throws <see cref="ArgumentException" />.
        /// </remarks>
        public void CreateNode(object parentNode, Type type, string name, out object node, out Exception exception)
        {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            Contract.Requires<ArgumentNullException>(type != null, "type");
            Contract.Requires<ArgumentNullException>(name != null, "name");
            // The contract checks still run first, so a null argument raises ArgumentNullException
            // instead of this ArgumentException.
            throw new ArgumentException(
                String.Format(System.Globalization.CultureInfo.CurrentCulture,
                    "Node of type '{0}' cannot be created by this OPC-UA node browseable.", type), "type");
        }

        /// <summary>
        /// Gets all component types that can be added as branches.
        /// </summary>
        /// <param name="parentNode">The parent node under which to add.</param>
        /// <returns>Enumerable collection containing all component types that can be added as branches.</returns>
        /// <remarks>
        ///  This implementation returns an empty collection, because browsing the OPC-UA server for possible node
        /// descendant types takes too long time.
        /// </remarks>
        public IEnumerable<Type> GetAddableBranchTypes(object parentNode)
        {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            return Enumerable.Empty<Type>();
        }

        /// <summary>
        /// Gets all the types of component that can be added as leaves.
        /// </summary>
        /// <param name="parentNode">The parent node under which to add.</param>
        /// <returns>Enumerable collection containing all component types that can be added as leaves.</returns>
        /// <remarks>
        ///  This implementation returns an empty collection, because browsing the OPC-UA server for possible node
        /// descendant types takes too long time.
        /// </remarks>
        public IEnumerable<Type> GetAddableLeafTypes(object parentNode)
        {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            // Provided that we know nothing about the type of the parent node, we don't know either
            // what to add underneath. Just return an empty collection.
            return Enumerable.Empty<Type>();
        }

        /// <summary>
        /// Determines if the parent node has any children.
        /// </summary>
        /// <param name="parentNode">The parent node to query.</param>
        /// <param name="parentHasChildren">
        /// <c>True</c> if the parent node has any children, <c>false</c> otherwise.</param>
        /// <param name="exceptions">Enumerable collection of exceptions encountered during the call.</param>
        /// <remarks>
        /// The call does not throw, but <paramref name="exceptions" /> may be a non-empty enumerable collection.
        /// </remarks>
        public void HasChildren(object parentNode, out bool parentHasChildren, out IEnumerable<Exception> exceptions)
        {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            // The helper only inspects the node already held and never contacts the server. For
            // that reason the exception list is always empty here.
            parentHasChildren = HasChildren(parentNode);
            exceptions = Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// Invalidates the caches of the browse results. Not applicable for OPC-UA; the call does nothing.
        /// </summary>
        /// <param name="parentNode">The parent node under which to invalidate the caches.</param>
        public void InvalidateCache(object parentNode)
        {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            // Not applicable for OPC-UA
        }

        /// <summary>
        /// Determines if the specified node is a branch.
        /// </summary>
        /// <param name="parentNode">The parent node under which to test.</param>
        /// <param name="node">The node to test.</param>
        /// <returns><c>true</c> if the node is a branch, <c>false</c> otherwise.</returns>
        public bool IsBranch(object parentNode, object node)
        {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            UANodeBrowseNode uaNodeBrowseNode = node as UANodeBrowseNode;
            // Anything that is not a UANodeBrowseNode, or one built from a bare descriptor without
            // an element, counts as a branch. This lets endpoint nodes and explicitly created
            // nodes be expanded.
            return ((uaNodeBrowseNode != null) && (uaNodeBrowseNode.NodeElement != null)
                ? BranchPredicate(uaNodeBrowseNode.NodeElement)
                : true);
        }

        /// <summary>
        /// Determines if the specified node is a leaf.
        /// </summary>
        /// <param name="parentNode">The parent node under which to test.</param>
        /// <param name="node">The node to test.</param>
        /// <returns><c>true</c> if the node is a leaf, <c>false</c> otherwise.</returns>
        public bool IsLeaf(object parentNode, object node)
        {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            UANodeBrowseNode uaNodeBrowseNode = node as UANodeBrowseNode;
            // The same fallback applies here: a node with no element counts as a leaf as well as a
            // branch.
            return ((uaNodeBrowseNode != null) && (uaNodeBrowseNode.NodeElement != null)
                ? LeafPredicate(uaNodeBrowseNode.NodeElement)
                : true);
        }

        /// <summary>
        /// Checks whether the node can be selected.
        /// </summary>
        /// <param name="parentNode">The parent node.</param>
        /// <param name="node">The node.</param>
        /// <returns><c>True</c> if the node can be selected, <c>false</c> otherwise.</returns>
        /// <remarks>
        /// The selectability is completely independent of the type of the node (whether leaf or branch);
        /// these two notions are orthogonal.
        /// </remarks>
        public bool IsSelectable(object parentNode, object node)
        {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            return true;
        }

        /// <summary>
        /// Matches two nodes on their significant attributes.
        /// </summary>
        /// <param name="parentNode">The parent node under which the comparison takes place.</param>
        /// <param name="nodeA">The first node to be used in the comparison.</param>
        /// <param name="nodeB">The second node to be used in the comparison.</param>
        /// <returns><c>True</c> if significant portions of the nodes match, <c>false</c> otherwise.</returns>
        /// <remarks>
        /// The comparison involves the node descriptors. For other aspects of the typical node, use
        /// <see cref="IBrowseable.EqualsNode" />.
        /// </remarks>
        /// <seealso cref="IBrowseable.EqualsNode" />
        public bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            Contract.Requires<ArgumentNullException>(nodeA != null, "nodeA");
            Contract.Requires<ArgumentNullException>(nodeB != null, "nodeB");

            UANodeBrowseNode uaNodeBrowseNodeA = nodeA as UANodeBrowseNode;
            UANodeBrowseNode uaNodeBrowseNodeB = nodeB as UANodeBrowseNode;
            if ((uaNodeBrowseNodeA != null) && (uaNodeBrowseNodeB != null))
            {
                // Only the node descriptors are compared, so two nodes from different endpoints
                // can still match. Use Equals when the endpoint and element must also agree.
                return uaNodeBrowseNodeA.NodeDescriptor.Match(uaNodeBrowseNodeB.NodeDescriptor);
            }
            return false;
        }

        private void BrowseNodes([NotNull] object parentNode, [NotNull] UABrowseParameters browseParameters,
            [NotNull] Predicate<UANodeElement> nodePredicate, [NotNull] out IEnumerable<object> leaves,
            [NotNull] out IEnumerable<Exception> exceptions)
        {
            // Both outputs are set to empty collections first. Every early return below then
            // yields "no nodes, no errors" rather than null.
            leaves = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();

            // Properties are never expanded. This saves a server round trip for nodes that cannot
            // hold the requested children.
            if (!HasChildren(parentNode))
                return;

            // A null result means the parent is of an unknown kind, or it has no endpoint
            // descriptor. That case is silently treated as having no children.
            UAEndpointDescriptor endpointDescriptor = GetEndpointDescriptor(parentNode);
            if (endpointDescriptor == null)
                return;

            UANodeDescriptor parentNodeDescriptor = GetParentNodeDescriptor(parentNode);
            if (parentNodeDescriptor == null)
                return;

            UANodeElementCollection nodeElements;
            try
            {
                nodeElements = EasyUAClient.BrowseNodes(endpointDescriptor, parentNodeDescriptor, browseParameters);
            }
            catch (UAException exception)
            {
                exceptions = new List<Exception> {new BrowseException(Resource1.ProblemBrowsingUANodes, exception)};
                return;
            }

            // This query is deferred, so the predicate runs each time the result is enumerated.
            // Each run builds new UANodeBrowseNode instances. Those instances compare equal to
            // earlier ones because equality is based on values.
            leaves = nodeElements.Where(
                nodeElement =>
                    nodePredicate(nodeElement)).Select(nodeElement => new UANodeBrowseNode(endpointDescriptor, nodeElement));
        }

        [NotNull]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "nodeFilter")]
        // ReSharper disable once UnusedParameter.Local
        private static UABrowseParameters GetBrowseParameters([CanBeNull] object nodeFilter,
            [NotNull] UABrowseParameters baseParameters)
        {
            // A copy is returned so that a caller changing the result cannot alter the shared
            // Objects or Variables presets.
            return new UABrowseParameters(baseParameters);
        }

        [CanBeNull]
        private static UAEndpointDescriptor GetEndpointDescriptor([NotNull] object parentNode)
        {
            // A node parent keeps the endpoint it was browsed from. The check for nodes comes
            // before the check for endpoints, so an object implementing both interfaces is treated
            // as a node.
            IUANodeBrowseNode uaNodeBrowseNode = parentNode as IUANodeBrowseNode;
            if (uaNodeBrowseNode != null)
                return uaNodeBrowseNode.EndpointDescriptor;

            IUAEndpointBrowseNode uaEndpointBrowseNode = parentNode as IUAEndpointBrowseNode;
            if (uaEndpointBrowseNode != null)
            {
                // If there is an application element, it is used only when it is a server; otherwise the endpoint descriptor
                IUAApplicationElement applicationElement = uaEndpointBrowseNode.ApplicationElement;
                if (applicationElement != null)
                {
                    // An application element is turned into an endpoint descriptor only when the
                    // application is a server. Any other application type falls back to the
                    // endpoint descriptor of the browse node.
                    if (applicationElement.ApplicationType.IsServer())
                        return new UAEndpointDescriptor(applicationElement);
                    return uaEndpointBrowseNode.EndpointDescriptor;
                }
                return uaEndpointBrowseNode.EndpointDescriptor;
            }
            return null;
        }

        private static bool HasChildren([NotNull] object parentNode)
        {
            IUANodeBrowseNode uaNodeBrowseNode = parentNode as IUANodeBrowseNode;
            if (uaNodeBrowseNode != null)
            {
                UANodeElement nodeElement = uaNodeBrowseNode.NodeElement;
                if (nodeElement != null)
                {
                    // Only a known element can be ruled out. Endpoint parents, and nodes without
                    // an element, are assumed to have children.
                    if (nodeElement.IsProperty())
                        return false;
                    return true;
                }
            }
            return true;
        }

        [CanBeNull]
        private UANodeDescriptor GetParentNodeDescriptor([NotNull] object parentNode)
        {
            IUANodeBrowseNode uaNodeBrowseNode = parentNode as IUANodeBrowseNode;
            if (uaNodeBrowseNode != null)
                return uaNodeBrowseNode.NodeDescriptor;

            IUAEndpointBrowseNode uaEndpointBrowseNode = parentNode as IUAEndpointBrowseNode;
            // Endpoint parents have no node of their own, so browsing starts at the configured
            // virtual root.
            if (uaEndpointBrowseNode != null)
                return EndpointNodeDescriptor;

            return null;
        }
    }
}
