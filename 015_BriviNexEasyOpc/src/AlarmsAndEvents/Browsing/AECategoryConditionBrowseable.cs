/*
 * Lists the condition names of one OPC A&E event category as selectable leaves for a generic
 * browsing tree. The parent must be an IAECategoryBrowseNode. Its server descriptor and category
 * ID feed the client's condition query, and each returned element becomes an
 * AEConditionBrowseNode. OpcException failures are reported through the exceptions output as
 * BrowseException entries rather than thrown. The tree has no branches, accepts no new nodes, and
 * keeps no state besides the client.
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
    /// Tree structure based on condition names available via an OPC A&amp;E category.
    /// </summary>
    public class AECategoryConditionBrowseable : IBrowseable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="easyAEClient">OPC A&amp;E client object.</param>
        public AECategoryConditionBrowseable([NotNull] IEasyAEClient easyAEClient)
        {
            // With the client guaranteed non-null, BrowseLeaves can call it directly.
            if (easyAEClient == null)
                throw new ArgumentNullException(nameof(easyAEClient));
            Contract.EndContractBlock();

            this.EasyAEClient = easyAEClient;
        }

        /// <summary>
        /// OPC A&amp;E client object.
        /// </summary>
        [NotNull]
        public IEasyAEClient EasyAEClient { get; private set; }

        /// <summary>
        /// Any parent other than an IAECategoryBrowseNode gives null, which BrowseLeaves treats as
        /// having no leaves.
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
        /// On a failed cast categoryId becomes -1 and false is returned, so the ID is valid only
        /// when the result is true.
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

        public void BrowseBranches(object parentNode, object nodeFilter,
            out IEnumerable<object> branches, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            // Conditions are listed at one level under the category, so branches are always empty.
            branches = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();
        }

        public void BrowseLeaves(object parentNode, object nodeFilter,
            out IEnumerable<object> leaves, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            // Both outputs start empty, so any early return below reports no leaves and no errors.
            leaves = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();

            var serverDescriptor = GetServerDescriptor(parentNode);
            if (serverDescriptor == null)
                return;

            // Both helpers apply the same cast, so once a descriptor was found, this supplies the
            // parent's real category ID.
            if (!ObtainCategoryId(parentNode, out long categoryId))
                return;

            AEConditionElementCollection conditionElementCollection;
            // Only OpcException is caught; other exception types from the client propagate to the
            // caller.
            try
            {
                conditionElementCollection = EasyAEClient.QueryCategoryConditions(serverDescriptor, categoryId);
            }
            catch (OperationModel.OpcException e)
            {
                // The failure is reported without throwing: leaves stays empty and the
                // OpcException is kept as the inner exception of a BrowseException.
                exceptions = new List<Exception>
                {
                    new BrowseException(Resource1.ProblemBrowsingOpcAECategoryConditions, e)
                };
                return;
            }

            // Each node records the server descriptor and category ID with its element. ToList
            // builds every node during this call, so the result can be enumerated repeatedly
            // without repeating the projection.
            leaves = conditionElementCollection.Select(conditionElement =>
                new AEConditionBrowseNode(serverDescriptor, categoryId, conditionElement)).ToList();
        }

        /// <summary>
        /// No node type can be created here, so valid arguments always end in ArgumentException
        /// naming the type, and the out parameters are never assigned.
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
                "Node of type '{0}' cannot be created by this OPC-A&E condition browseable.", type), nameof(type));
        }

        public IEnumerable<Type> GetAddableBranchTypes(object parentNode)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            // Empty, consistent with CreateNode refusing every type.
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

            // Claims children for any parent without a server call; the actual query happens only
            // in BrowseLeaves, which may still return none.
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
        /// Only node is checked for null in this and the following node tests; parentNode may be
        /// null.
        /// </summary>
        public bool IsBranch(object parentNode, object node)
        {
            if (node == null)
                throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            // Every condition node is a leaf, so this is false for all objects.
            return false;
        }

        public bool IsLeaf(object parentNode, object node)
        {
            if (node == null)
                throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            // Only AEConditionBrowseNode instances count as leaves; IsSelectable uses the same
            // test.
            return node is AEConditionBrowseNode;
        }
        public bool IsSelectable(object parentNode, object node)
        {
            if (node == null)
                throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            return node is AEConditionBrowseNode;
        }

        public bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            if (nodeA == null)
                throw new ArgumentNullException(nameof(nodeA));
            if (nodeB == null)
                throw new ArgumentNullException(nameof(nodeB));
            Contract.EndContractBlock();

            var nodeAasConditionBrowseNode = nodeA as AEConditionBrowseNode;
            var nodeBasConditionBrowseNode = nodeB as AEConditionBrowseNode;
            // Nodes match by Name alone, using C#'s ordinal, case-sensitive string equality, so
            // "HighLevel" and "highlevel" differ. Server and category are ignored, and a mix with
            // any non-condition object gives false.
            return nodeAasConditionBrowseNode != null && nodeBasConditionBrowseNode != null &&
                nodeAasConditionBrowseNode.Name == nodeBasConditionBrowseNode.Name;
        }
        #endregion
    }
}
