using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Data;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// The <see cref="ObjectTransformerBrowseable"/> class represents an <see cref="IBrowseable" />
    /// that allows to transform nodes in the tree structure of its base <see cref="IBrowseable"/>.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ObjectTransformerBrowseable : DelegatingBrowseable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectTransformerBrowseable"/> class.
        /// </summary>
        /// <param name="baseBrowseable">
        /// The base browseable that presents untransformed objects.
        /// </param>
        /// <param name="objectTransformer">
        /// The object transformer to use.
        /// </param>
        public ObjectTransformerBrowseable([NotNull] IBrowseable baseBrowseable, [NotNull] IObjectTransformer objectTransformer)
            : base(baseBrowseable)
        {
            // Both arguments are checked here, so a null value is reported under this
            // constructor's parameter names.
            ContractUtils.RequiresNotNull(baseBrowseable, "baseBrowseable");
            ContractUtils.RequiresNotNull(objectTransformer, "objectTransformer");
            ObjectTransformer = objectTransformer;
        }

        /// <summary>
        /// Gets the object transformer.
        /// </summary>
        [NotNull]
        public IObjectTransformer ObjectTransformer { get; private set; }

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
        public override void BrowseBranches(object parentNode, object nodeFilter,
            out System.Collections.Generic.IEnumerable<object> branches, out System.Collections.Generic.IEnumerable<Exception> exceptions)
        {
            System.Collections.Generic.IEnumerable<object> baseBranches;
            // The parent is translated into the base's form before browsing, and each result is
            // translated back, so callers only ever see transformed nodes.
            base.BrowseBranches(ObjectTransformer.TransformObject(parentNode), nodeFilter, out baseBranches, out exceptions);
            // Select is lazy: TransformBackObject runs each time the caller enumerates, not here.
            branches = baseBranches.Select(value => ObjectTransformer.TransformBackObject(value));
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
            System.Collections.Generic.IEnumerable<object> baseLeaves;
            // Same two-way translation as for branches, also lazy.
            base.BrowseLeaves(ObjectTransformer.TransformObject(parentNode), nodeFilter, out baseLeaves, out exceptions);
            leaves = baseLeaves.Select(value => ObjectTransformer.TransformBackObject(value));
        }

        /// <summary>
        /// Gets the collection of types of nodes that can be added as branches to the given node.
        /// </summary>
        /// <param name="parentNode">
        /// The parent node.
        /// </param>
        public override System.Collections.Generic.IEnumerable<Type> GetAddableBranchTypes(object parentNode)
        {
           // Addable types are translated back with TransformBackType, since the base reports
           // types in its own form.
           return base.GetAddableBranchTypes(ObjectTransformer.TransformObject(parentNode)).Select(value => ObjectTransformer.TransformBackType(value));
        }

        /// <summary>
        /// Gets the collection of types of nodes that can be added as leaves to the given node.
        /// </summary>
        /// <param name="parentNode">
        /// The parent node.
        /// </param>
        public override System.Collections.Generic.IEnumerable<Type> GetAddableLeafTypes(object parentNode)
        {
            return base.GetAddableLeafTypes(ObjectTransformer.TransformObject(parentNode)).Select(value => ObjectTransformer.TransformBackType(value));
        }

        /// <summary>
        /// Returns information whether the parent node has child nodes.
        /// </summary>
        /// <param name="parentNode">
        /// The parent node.
        /// </param>
        /// <param name="parentHasChildren">
        /// The method returns <c>true</c> if <paramref name="parentNode"/> has more than zero child nodes (branches or leaves);
        /// <c>false</c> if <paramref name="parentNode"/> has zero child nodes.
        /// </param>
        /// <param name="exceptions">
        /// When the method call is successful, a sequence of exceptions encountered when browsing the leaves,
        /// which may be empty or <c>null</c> reference (<c>Nothing</c> in Visual Basic).
        /// </param>
        public override void HasChildren(object parentNode, out bool parentHasChildren, out System.Collections.Generic.IEnumerable<Exception> exceptions)
        {
            // Only the parent is translated; the boolean result needs no translation.
            base.HasChildren(ObjectTransformer.TransformObject(parentNode), out parentHasChildren, out exceptions);
        }

        /// <summary>
        /// Informs an instance of the <see cref="IBrowseable"/> that the specified node might have changed and therefore the parent node should invalidate the cache.
        /// </summary>
        /// <param name="parentNode">
        /// Specifies the parent node that should invalidate the cache.
        /// </param>
        public override void InvalidateCache(object parentNode)
        {
            base.InvalidateCache(ObjectTransformer.TransformObject(parentNode));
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
            // A null parent is passed to the base as null rather than through the transformer; the
            // node itself is always transformed.
            return base.IsBranch(parentNode == null ? null : ObjectTransformer.TransformObject(parentNode), ObjectTransformer.TransformObject(node));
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
            return base.IsLeaf(parentNode == null ? null : ObjectTransformer.TransformObject(parentNode), ObjectTransformer.TransformObject(node));
        }

        /// <summary>
        /// Determines whether the node is selectable.
        /// </summary>
        /// <param name="parentNode">
        /// The parent node.
        /// </param>
        /// <param name="node">
        /// The node to be examined for being selectable.
        /// </param>
        /// <returns>
        /// <c>true</c> if the node is selectable; otherwise, <c>false</c>.
        /// Also <c>false</c> if the <paramref name="node"/> is inappropriate for this instance of <see cref="IBrowseable"/>.
        /// </returns>
        public override bool IsSelectable(object parentNode, object node)
        {
            return base.IsSelectable(parentNode == null ? null : ObjectTransformer.TransformObject(parentNode), ObjectTransformer.TransformObject(node));
        }

        /// <summary>
        /// Determines whether the two nodes are equal.
        /// </summary>
        /// <param name="parentNode">
        /// The parent node.
        /// </param>
        /// <param name="nodeA">
        /// The first node to compare.
        /// </param>
        /// <param name="nodeB">
        /// The second node to compare.
        /// </param>
        /// <returns>
        /// <c>true</c> if objects are equal; otherwise, <c>false</c>. Also <c>false</c> if either object is inappropriate for this instance of <see cref="IBrowseable"/>.
        /// </returns>
        /// <remarks>
        /// <para>
        /// This method, unlike the <see cref="object.Equals(object, object)">standard .NET equality comparison</see> methods,
        /// takes into account the <see cref="INodeIdentity.Identity">identity</see> that the two node objects represent.
        /// </para>
        /// </remarks>
        public override bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            // Both nodes are translated before matching, so equality is decided on the base
            // browseable's representations.
            return base.MatchNode(
                parentNode == null ? null : ObjectTransformer.TransformObject(parentNode),
                ObjectTransformer.TransformObject(nodeA),
                ObjectTransformer.TransformObject(nodeB));
        }

        [System.Diagnostics.Contracts.ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // Every override dereferences ObjectTransformer, so it must never be null.
            System.Diagnostics.Contracts.Contract.Invariant(ObjectTransformer != null);
        }
    }
}
