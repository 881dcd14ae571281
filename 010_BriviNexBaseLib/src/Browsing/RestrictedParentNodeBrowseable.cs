using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// The <see cref="RestrictedParentNodeBrowseable"/> class represents an <see cref="IBrowseable"/>
    /// that can restrict the parent nodes (as browsed from its base <see cref="IBrowseable"/>)
    /// for which the base browseable is actually used.
    /// </summary>
    [ComVisible(false)]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    public class RestrictedParentNodeBrowseable : DelegatingBrowseable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RestrictedParentNodeBrowseable"/> class.
        /// </summary>
        /// <param name="baseBrowseable">
        /// The base browseable that is being wrapped.
        /// </param>
        /// <param name="parentNodePredicate">
        /// A predicate that determines whether a parent node should be processed by the <paramref name="baseBrowseable"/>.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public RestrictedParentNodeBrowseable([NotNull] IBrowseable baseBrowseable,
            [NotNull] Func<object, bool> parentNodePredicate) : base(baseBrowseable)
        {
            // Both arguments are checked here even though the base constructor has already
            // received baseBrowseable, so a null value is reported under this constructor's
            // parameter names.
            ContractUtils.RequiresNotNull(baseBrowseable, "baseBrowseable");
            ContractUtils.RequiresNotNull(parentNodePredicate, "parentNodePredicate");
            ParentNodePredicate = parentNodePredicate;
        }

        /// <summary>
        /// Gets the predicate that determines whether a parent node should be processed by the <see cref="IBrowseable.BrowseBranches"/>,
        /// <see cref="IBrowseable.BrowseLeaves"/>, <see cref="IBrowseable.InvalidateCache"/> and <see cref="IBrowseable.IsSelectable"/> methods.
        /// </summary>
        [NotNull]
        public Func<object, bool> ParentNodePredicate { get; protected set; }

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
        public override void BrowseBranches(object parentNode, object nodeFilter, out System.Collections.Generic.IEnumerable<object> branches, out System.Collections.Generic.IEnumerable<Exception> exceptions)
        {
            // A parent rejected by the predicate behaves as if it had no branches: empty sequences
            // are returned and the base browseable is never called for it.
            if (!ParentNodePredicate(parentNode))
            {
                // Empty sequences rather than null keep callers from having to test either out
                // parameter before enumerating.
                branches = Enumerable.Empty<object>();
                exceptions = Enumerable.Empty<Exception>();
                return;
            }
            base.BrowseBranches(parentNode, nodeFilter, out branches, out exceptions);
            return;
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
        /// When the method call is successful, a sequence of exceptions encountered when creating the nodes,
        /// which may be empty or <c>null</c> reference (<c>Nothing</c> in Visual Basic).
        /// </param>
        public override void BrowseLeaves(object parentNode, object nodeFilter, out System.Collections.Generic.IEnumerable<object> leaves, out System.Collections.Generic.IEnumerable<Exception> exceptions)
        {
            // Same gate as for branches, so a rejected parent never reaches the base browseable
            // for leaves either.
            if (!ParentNodePredicate(parentNode))
            {
                leaves = Enumerable.Empty<object>();
                exceptions = Enumerable.Empty<Exception>();
                return;
            }
            base.BrowseLeaves(parentNode, nodeFilter, out leaves, out exceptions);
            return;
        }

        /// <summary>
        /// Informs an instance of the <see cref="IBrowseable"/> that the specified node might have changed and therefore the parent node should invalidate the cache.
        /// </summary>
        /// <param name="parentNode">
        /// Specifies the parent node that should invalidate the cache.
        /// </param>
        public override void InvalidateCache(object parentNode)
        {
            // Invalidation is silently ignored for rejected parents, since the base never produced
            // anything for them to cache.
            if (!ParentNodePredicate(parentNode))
            {
                return;
            }
            base.InvalidateCache(parentNode);
        }

        /// <summary>
        /// Determines whether the given node is selectable.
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
            // A node under a rejected parent is never selectable, whatever the base would report.
            if (!ParentNodePredicate(parentNode))
            {
                return false;
            }
            return base.IsSelectable(parentNode, node);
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
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="2")]
        public override bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            // Matching is not gated by the predicate; equality of two nodes is decided by the base
            // even under a rejected parent.
            return base.MatchNode(parentNode, nodeA, nodeB);
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [UsedImplicitly]
        [System.Diagnostics.Contracts.ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // The predicate is invoked unguarded by every gated method, so it must stay non-null
            // for the life of the object.
            System.Diagnostics.Contracts.Contract.Invariant(ParentNodePredicate != null);
        }
    }
}
