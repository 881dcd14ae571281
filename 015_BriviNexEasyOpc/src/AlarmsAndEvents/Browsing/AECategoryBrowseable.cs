/*
 * Lists the event categories of an OPC A&E server as selectable leaves for a generic browsing
 * tree, filtered by the event types fixed at construction. GetServerDescriptor turns the parent,
 * either an A&E node or a server node, into a server descriptor. BrowseLeaves passes that
 * descriptor and EventTypes to the client's category query and wraps each element in an
 * AECategoryBrowseNode. OpcException failures are reported through the exceptions output as
 * BrowseException entries. The tree is one level deep and nothing can be created in it; the client
 * and event types are its only state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.Browsing;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
    /// <summary>
    /// Tree structure based on OPC A&amp;E categories.
    /// </summary>
    public class AECategoryBrowseable : IBrowseable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="easyAEClient">OPC A&amp;E client.</param>
        /// <param name="eventTypes">Event types to filter for.</param>
        public AECategoryBrowseable([NotNull] IEasyAEClient easyAEClient, [NotNull] AEEventType eventTypes)
        {
            // Both dependencies are required, so BrowseLeaves can pass them to the query without
            // checks.
            if (easyAEClient == null)
                throw new ArgumentNullException(nameof(easyAEClient));
            if (eventTypes == null)
                throw new ArgumentNullException(nameof(eventTypes));
            Contract.EndContractBlock();

            this.EasyAEClient = easyAEClient;
            this.EventTypes = eventTypes;
        }

        /// <summary>
        /// OPC A&amp;E client.
        /// </summary>
        [NotNull]
        public IEasyAEClient EasyAEClient { get; private set; }

        /// <summary>
        /// Event types to filter for.
        /// </summary>
        [NotNull]
        public AEEventType EventTypes { get; private set; }

        /// <summary>
        /// Resolution order: an IAENodeBrowseNode's own descriptor wins. For an IServerBrowseNode,
        /// a present ServerElement decides by its server families, and only when that element is
        /// null is the node's own ServerDescriptor used. Any other parent gives null.
        /// </summary>
        [CanBeNull]
        private static ServerDescriptor GetServerDescriptor([NotNull] object parentNode)
        {
            var asParent = parentNode as IAENodeBrowseNode;
            if (asParent != null)
            {
                return asParent.ServerDescriptor;
            }
            var asServerParent = parentNode as IServerBrowseNode;
            if (asServerParent != null)
            {
                var serverElement = asServerParent.ServerElement;
                if (serverElement != null)
                {
                    // HasFlag tests only the AlarmsAndEvents bit, so an element that also lists
                    // other families still qualifies. One without that bit returns null, so
                    // through this path a server that doesn't advertise A&E is never queried.
                    if (serverElement.ServerCategories.Families.HasFlag(ServerFamilies.AlarmsAndEvents))
                    {
                        // A new descriptor is built from the element on each call; nothing is
                        // cached between browses.
                        return new ServerDescriptor(serverElement);
                    }
                    return null;
                }
                // Without a ServerElement the family test can't be made, so the node's descriptor
                // is returned unchecked, and a null one still means no leaves.
                return asServerParent.ServerDescriptor;
            }
            return null;
        }

        #region IBrowseable interface

        public void BrowseBranches(object parentNode, object nodeFilter,
            out IEnumerable<object> branches, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            // Categories form a single level, so no parent or filter ever produces branches.
            branches = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();
        }

        public void BrowseLeaves(object parentNode, object nodeFilter,
            out IEnumerable<object> leaves, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            // Both outputs start empty, so the early returns below hand back no leaves and no
            // errors.
            leaves = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();

            var serverDescriptor = GetServerDescriptor(parentNode);
            if (serverDescriptor == null)
                return;

            AECategoryElementCollection categoryElementCollection;
            try
            {
                // EventTypes passes through unchanged, so the categories offered depend on the
                // types chosen when this browseable was constructed.
                categoryElementCollection = this.EasyAEClient.QueryEventCategories(serverDescriptor, this.EventTypes);
            }
            catch (OperationModel.OpcException e)
            {
                // Only exceptions is replaced while leaves stays empty; the OpcException becomes
                // the inner exception of a BrowseException, and other exception types propagate.
                exceptions = new List<Exception>
                {
                    new BrowseException(Resource1.ProblemQueryingOpcAECategories, e)
                };
                return;
            }

            // Each node keeps the descriptor it was found under. ToList builds all nodes within
            // this call, so later enumeration doesn't repeat the projection.
            leaves = categoryElementCollection.Select(categoryElement =>
                new AECategoryBrowseNode(serverDescriptor, categoryElement)).ToList();
        }

        /// <summary>
        /// Nothing can be created here, so after the argument checks this always throws
        /// ArgumentException naming the type, and the out parameters are never reached.
        /// </summary>
        public void CreateNode(object parentNode, Type type, string name, out object node, out Exception exception)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            if (type == null)
                throw new ArgumentNullException(nameof(type));
            if (name == null)
                throw new ArgumentNullException(nameof(name));
            Contract.EndContractBlock();

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                "Node of type '{0}' cannot be created by this OPC-A&E category browseable.", type), nameof(type));
        }

        public IEnumerable<Type> GetAddableBranchTypes(object parentNode)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            // Empty, in line with CreateNode refusing every type.
            return Enumerable.Empty<Type>();
        }

        public IEnumerable<Type> GetAddableLeafTypes(object parentNode)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            return Enumerable.Empty<Type>();
        }

        public void HasChildren(object parentNode, out bool parentHasChildren, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            // Answers true for any parent without contacting the server; only BrowseLeaves
            // queries, and it can still yield nothing, for example for a server element without
            // the A&E family.
            parentHasChildren = true;
            exceptions = Enumerable.Empty<Exception>();
        }

        public void InvalidateCache(object parentNode)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            // not needed - no cache is maintained
        }

        /// <summary>
        /// This and the following node tests require only node to be non-null; parentNode is
        /// ignored and not checked.
        /// </summary>
        public bool IsBranch(object parentNode, object node)
        {
            if (node == null)
                throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            // No category node is ever a branch, so this is false for every object.
            return false;
        }

        public bool IsLeaf(object parentNode, object node)
        {
            if (node == null)
                throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            // Only AECategoryBrowseNode instances count as leaves, and IsSelectable applies the
            // same test.
            return node is AECategoryBrowseNode;
        }
        public bool IsSelectable(object parentNode, object node)
        {
            if (node == null)
                throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            return node is AECategoryBrowseNode;
        }

        public bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            if (nodeA == null)
                throw new ArgumentNullException(nameof(nodeA));
            if (nodeB == null)
                throw new ArgumentNullException(nameof(nodeB));
            Contract.EndContractBlock();

            var nodeAasAttributeBrowseNode = nodeA as AECategoryBrowseNode;
            var nodeBasAttributeBrowseNode = nodeB as AECategoryBrowseNode;
            // Both nodes must be AECategoryBrowseNode with equal CategoryId; servers are not
            // compared, so category 3 from two servers matches, while a mix with any other object
            // gives false.
            return nodeAasAttributeBrowseNode != null && nodeBasAttributeBrowseNode != null &&
                nodeAasAttributeBrowseNode.CategoryId == nodeBasAttributeBrowseNode.CategoryId;
        }
        #endregion
    }
}
