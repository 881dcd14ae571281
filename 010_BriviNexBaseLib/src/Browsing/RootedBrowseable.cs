using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// The <see cref="RootedBrowseable"/> class represents an <see cref="IBrowseable"/>
    /// that can keep track of nodes in the tree structure of its base <see cref="IBrowseable"/>,
    /// allows knowing when a particular node was created by this browseable, and to prevent
    /// a situation when some other browseable has created the same node.
    /// </summary>
    [ComVisible(false)]
    public class RootedBrowseable : RestrictedParentNodeBrowseable
    {
        /// <summary>
        /// Passed to the base as the parent predicate; it accepts every parent, so no call is
        /// filtered by it.
        /// </summary>
        private static bool isKnownParentNode(object node)
        {
            return true;
        }

        /// <summary>
        /// Set of every node seen through this instance, seeded with the root node. A node already
        /// present is not added twice, so each node is held once.
        /// </summary>
        [NotNull]
        private readonly HashSet<object> _knownNodes = new HashSet<object>();
        /// <summary>
        /// Single lock guarding every write to the known-node set, because the set is not
        /// synchronized by itself.
        /// </summary>
        [NotNull]
        private readonly object _serialize = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="RootedBrowseable"/> class.
        /// </summary>
        /// <param name="baseBrowseable">
        /// The base browseable that is being wrapped.
        /// </param>
        /// <param name="rootNode">
        /// The root node.
        /// </param>
        public RootedBrowseable([NotNull] IBrowseable baseBrowseable, [NotNull] object rootNode)
            : base(baseBrowseable, isKnownParentNode)
        {
            ContractUtils.RequiresNotNull(baseBrowseable, "baseBrowseable");
            ContractUtils.RequiresNotNull(rootNode, "rootNode");
            // The root is known from the start, so it counts as known before anything has been
            // browsed.
            _knownNodes.Add(rootNode);
        }

        /// <summary>
        /// Determines whether this <see cref="RootedBrowseable"/> instance created a node,
        /// or whether a node has been passed as a node or as a child node.
        /// </summary>
        /// <param name="node">
        /// The node for which the determination should be made.
        /// </param>
        /// <returns>
        /// <c>true</c> if the node was created by this instance of the <see cref="RootedBrowseable"/>,
        /// or the node has been encountered by this instance during browsing (or when creating a node)
        /// in the past; otherwise, <c>false</c>.
        /// </returns>
        public bool IsKnownNode([NotNull] object node)
        {
            ContractUtils.RequiresNotNull(node, "node");
            bool result;
            lock (_serialize)
            {
                result = _knownNodes.Contains(node);
            }
            return result;
        }

        /// <summary>
        /// Browses the branch nodes for given <paramref name="parentNode" />.
        /// </summary>
        /// <param name="parentNode">
        /// The parent node for which the branches are to be browsed.
        /// </param>
        /// <param name="nodeFilter">
        /// The node filter to use.
        /// This is an <see cref="IBrowseFilter">opaque data structure</see> whose contents depend on the type of <see cref="IBrowseable"/> used.
        /// </param>
        /// <param name="branches">
        /// When the method call is successful, a sequence of objects that represent the branch nodes of the <paramref name="parentNode"/>.
        /// </param>
        /// <param name="exceptions">
        /// When the method call is successful, a sequence of exceptions encountered when browsing the branches,
        /// which may be empty or <c>null</c> reference (<c>Nothing</c> in Visual Basic).
        /// </param>
        /// <remarks>
        /// The returned sequence is a new list.
        /// </remarks>
        public override void BrowseBranches(object parentNode, object nodeFilter,
            out System.Collections.Generic.IEnumerable<object> branches, out System.Collections.Generic.IEnumerable<Exception> exceptions)
        {
            // The base result is read into a local first so it can be materialized before it is
            // handed back and recorded.
            System.Collections.Generic.IEnumerable<object> baseBranches;
            base.BrowseBranches(parentNode, nodeFilter, out baseBranches, out exceptions);
            // Convert to list because of recommendation to not enumerate a sequence twice
            branches = baseBranches.ToList();
            // The list is recorded after the base call returns; if the base throws, no nodes are
            // added.
            lock (_serialize)
            {
                _knownNodes.AddRange(branches);
            }
        }

        /// <summary>
        /// Browses the leaf nodes for given <paramref name="parentNode" />.
        /// </summary>
        /// <param name="parentNode">
        /// The parent node for which the leaves are to be browsed.
        /// </param>
        /// <param name="nodeFilter">
        /// The node filter to use.
        /// This is an <see cref="IBrowseFilter">opaque data structure</see> whose contents depend on the type of <see cref="IBrowseable"/> used.
        /// </param>
        /// <param name="leaves">
        /// When the method call is successful, a sequence of objects that represent the leaf nodes of the <paramref name="parentNode"/>.
        /// </param>
        /// <param name="exceptions">
        /// When the method call is successful, a sequence of exceptions encountered when browsing the leaves,
        /// which may be empty or <c>null</c> reference (<c>Nothing</c> in Visual Basic).
        /// </param>
        public override void BrowseLeaves(object parentNode, object nodeFilter, out System.Collections.Generic.IEnumerable<object> leaves, out System.Collections.Generic.IEnumerable<Exception> exceptions)
        {
            // As for branches, the base leaves are materialized once so the caller and the
            // known-node set see the same items.
            System.Collections.Generic.IEnumerable<object> baseLeaves;
            base.BrowseLeaves(parentNode, nodeFilter, out baseLeaves, out exceptions);
            // Convert to list because of recommendation to not enumerate a sequence twice
            leaves = baseLeaves.ToList();
            // Recording happens under the lock so concurrent browses do not corrupt the set.
            lock (_serialize)
            {
                _knownNodes.AddRange(leaves);
            }
        }

        /// <summary>
        /// Creates a node.
        /// </summary>
        /// <param name="parentNode">
        /// The parent node.
        /// </param>
        /// <param name="type">
        /// The type of the node to be created.
        /// </param>
        /// <param name="name">
        /// The name of the node, if <paramref name="type"/> supports names; otherwise, <c>null</c> reference (<c>Nothing</c> in Visual Basic).
        /// </param>
        /// <param name="node">
        /// The node, or <c>null</c> reference (<c>Nothing</c> in Visual Basic) if the node could not be created.
        /// </param>
        /// <param name="exception">
        /// <c>null</c> reference (<c>Nothing</c> in Visual Basic) if the operation has succeeded;
        /// otherwise, an exception that prevented the node from being created.
        /// </param>
        public override void CreateNode(object parentNode, Type type, string name, out object node, out Exception exception)
        {
            base.CreateNode(parentNode, type, name, out node, out exception);
            // A failed creation yields a null node, which is not recorded.
            if (node != null)
            {
                lock (_serialize)
                {
                    _knownNodes.Add(node);
                }
            }
        }

        /// <summary>
        /// Gets the collection of types of nodes that can be added as branches to the given node.
        /// </summary>
        /// <param name="parentNode">
        /// The parent node.
        /// </param>
        public override System.Collections.Generic.IEnumerable<Type> GetAddableBranchTypes(object parentNode)
        {
            // A parent passed in by the caller becomes known before the base is asked.
            lock (_serialize)
            {
                _knownNodes.Add(parentNode);
            }
            return base.GetAddableBranchTypes(parentNode);
        }

        /// <summary>
        /// Gets the collection of types of nodes that can be added as leaves to the given node.
        /// </summary>
        /// <param name="parentNode">
        /// The parent node.
        /// </param>
        public override System.Collections.Generic.IEnumerable<Type> GetAddableLeafTypes(object parentNode)
        {
            lock (_serialize)
            {
                _knownNodes.Add(parentNode);
            }
            return base.GetAddableLeafTypes(parentNode);
        }

        /// <summary>
        /// Determines whether the node can have branches.
        /// </summary>
        /// <param name="parentNode">
        /// The parent node.
        /// </param>
        /// <param name="node">
        /// The node.
        /// </param>
        /// <returns>
        /// <c>true</c> if the node can have branches; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsBranch(object parentNode, object node)
        {
            // Both the parent and the queried node are recorded, whether or not the base then
            // reports a branch.
            lock (_serialize)
            {
                _knownNodes.Add(parentNode);
                _knownNodes.Add(node);
            }
            return base.IsBranch(parentNode, node);
        }

        /// <summary>
        /// Determines whether the node can have leaves.
        /// </summary>
        /// <param name="parentNode">
        /// The parent node.
        /// </param>
        /// <param name="node">
        /// The node.
        /// </param>
        /// <returns>
        /// <c>true</c> if the node can have leaves; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsLeaf(object parentNode, object node)
        {
            // Same recording as for IsBranch, done before the base call.
            lock (_serialize)
            {
                _knownNodes.Add(parentNode);
                _knownNodes.Add(node);
            }
            return base.IsLeaf(parentNode, node);
        }

        [UsedImplicitly]
        [System.Diagnostics.Contracts.ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // Both fields are readonly and initialized inline, which keeps these invariants true
            // after construction.
            System.Diagnostics.Contracts.Contract.Invariant(_knownNodes != null);
            System.Diagnostics.Contracts.Contract.Invariant(_serialize != null);
        }
    }
}
