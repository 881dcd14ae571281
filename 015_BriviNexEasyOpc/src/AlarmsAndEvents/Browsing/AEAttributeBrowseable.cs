/*
 * Exposes the attributes of one OPC A&E event category as a flat list of selectable leaves for a
 * generic browsing tree. The parent node must be an IAECategoryBrowseNode. Its server descriptor
 * and category ID are passed to the stored client's attribute query, and each returned element is
 * wrapped in an AEAttributeBrowseNode. OpcException failures from that query come back through the
 * exceptions output as BrowseException entries instead of being thrown. There are no branches, no
 * node types can be added or created, and the client is the only state kept.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
    /// <summary>
    /// Tree structure based on OPC AE attributes.
    /// </summary>
    public class AEAttributeBrowseable : IBrowseable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="easyAEClient">OPC A&amp;E client object.</param>
        public AEAttributeBrowseable([NotNull] IEasyAEClient easyAEClient)
        {
            // Rejecting null here lets every browse call below use EasyAEClient without checking
            // it again.
            if (easyAEClient == null)
                throw new ArgumentNullException(nameof(easyAEClient));
            // Marks the preceding if-throw as this method's preconditions for Code Contracts
            // tooling; every method below ends its argument checks the same way.
            Contract.EndContractBlock();

            this.EasyAEClient = easyAEClient;
        }

        /// <summary>
        /// OPC A&amp;E client object.
        /// </summary>
        [NotNull]
        public IEasyAEClient EasyAEClient { get; private set; }

        /// <summary>
        /// Yields null for any parent that is not an IAECategoryBrowseNode, and BrowseLeaves then
        /// returns no leaves instead of reporting an error.
        /// </summary>
        [CanBeNull]
        private static ServerDescriptor GetServerDescriptor([NotNull] object parentNode)
        {
            var asParent = parentNode as IAECategoryBrowseNode;
            if (asParent != null)
            {
                return asParent.ServerDescriptor;
            }
            return null;
        }

        /// <summary>
        /// Uses the same cast as GetServerDescriptor. On failure it sets categoryId to -1 and
        /// returns false, so callers must test the result before trusting the ID.
        /// </summary>
        private static bool ObtainCategoryId([NotNull] object parentNode, out long categoryId)
        {
            var asParent = parentNode as IAECategoryBrowseNode;
            if (asParent != null)
            {
                categoryId = asParent.CategoryId;
                return true;
            }
            categoryId = -1;
            return false;
        }

        #region IBrowseable interface

        /// <summary>
        /// Attributes form a single level, so no parent or filter ever produces branches.
        /// </summary>
        public void BrowseBranches(object parentNode, object nodeFilter,
            out IEnumerable<object> branches, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            branches = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();
        }

        public void BrowseLeaves(object parentNode, object nodeFilter,
            out IEnumerable<object> leaves, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            // Both outputs start empty, so each early return below leaves the caller with no
            // leaves and no errors.
            leaves = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();

            var serverDescriptor = GetServerDescriptor(parentNode);
            if (serverDescriptor == null)
                return;

            // Both helpers cast the same object to the same interface, so once a descriptor was
            // found, this yields the parent's real category ID.
            if (!ObtainCategoryId(parentNode, out long categoryId))
                return;

            AEAttributeElementCollection attributeElementCollection;
            // Only OpcException is turned into a reported error; any other exception from the
            // client leaves BrowseLeaves uncaught.
            try
            {
                attributeElementCollection = EasyAEClient.QueryCategoryAttributes(serverDescriptor, categoryId);
            }
            catch (OperationModel.OpcException e)
            {
                // Only exceptions is replaced here and leaves stays empty, so the failure is
                // reported without throwing. The original exception is kept as the inner exception
                // under a resource message.
                exceptions = new List<Exception>
                {
                    new BrowseException(Resource1.ProblemQueryingOpcAEAttributes, e)
                };
                return;
            }

            // Each node carries the server descriptor and category ID along with its element.
            // ToList builds every node now, so enumerating the result again does not rerun the
            // projection.
            leaves = attributeElementCollection.Select(attributeElement =>
                new AEAttributeBrowseNode(serverDescriptor, categoryId, attributeElement)).ToList();
        }

        /// <summary>
        /// No node type can be created here, so once the arguments are valid this always throws
        /// ArgumentException naming the requested type. The out parameters never need assigning
        /// because it never returns normally.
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
                "Node of type '{0}' cannot be created by this OPC-A&E attribute browseable.", type), nameof(type));
        }

        public IEnumerable<Type> GetAddableBranchTypes(object parentNode)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            // An empty sequence matches CreateNode, which refuses every type.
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

            // Reports children for any parent without contacting the server; only BrowseLeaves
            // queries, and it may still return nothing.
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
        /// Only node must be non-null in this and the next three methods; parentNode is not
        /// checked.
        /// </summary>
        public bool IsBranch(object parentNode, object node)
        {
            if (node == null)
                throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            // Every node of this tree is a leaf, so this is false even for unrecognised objects.
            return false;
        }

        public bool IsLeaf(object parentNode, object node)
        {
            if (node == null)
                throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            // Only AEAttributeBrowseNode instances, as built by BrowseLeaves, count as leaves and,
            // in IsSelectable, as selectable.
            return node is AEAttributeBrowseNode;
        }
        public bool IsSelectable(object parentNode, object node)
        {
            if (node == null)
                throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            return node is AEAttributeBrowseNode;
        }

        public bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            if (nodeA == null)
                throw new ArgumentNullException(nameof(nodeA));
            if (nodeB == null)
                throw new ArgumentNullException(nameof(nodeB));
            Contract.EndContractBlock();

            var nodeAasOpcAttribute = nodeA as AEAttributeBrowseNode;
            var nodeBasOpcAttribute = nodeB as AEAttributeBrowseNode;
            // Nodes match only when both are AEAttributeBrowseNode with equal AttributeId. Server
            // and category are not compared, so IDs 5 and 5 match even from different categories,
            // while an attribute node against any other object gives false.
            return nodeAasOpcAttribute != null && nodeBasOpcAttribute != null &&
                nodeAasOpcAttribute.AttributeId == nodeBasOpcAttribute.AttributeId;
        }
        #endregion
    }
}
