using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// Represents the root of a browseable.
    /// </summary>
    [ComVisible(false)]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    public class RootBrowseable : IBrowseable
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="RootBrowseable"/> class.
        /// </summary>
        /// <param name="baseBrowseable">The base browsable object.</param>
        /// <param name="rootTypes">The set of types of the items which are considered the root of the browseable.</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public RootBrowseable([NotNull] IBrowseable baseBrowseable, [NotNull] ISet<Type> rootTypes)
        {
            // Both dependencies are required, because every member forwards to BaseBrowseable and
            // the invariant below demands non-null values.
            ContractUtils.RequiresNotNull(baseBrowseable, "baseBrowseable");
            ContractUtils.RequiresNotNull(rootTypes, "rootTypes");

            // The instance keeps the caller's objects as given. Later changes the caller makes to
            // the wrapped browseable are seen through this wrapper.
            BaseBrowseable = baseBrowseable;
            // RootTypes is stored as the same set the caller passed in, so adding or removing
            // types after construction changes what this instance reports.
            RootTypes = rootTypes;
        }

        #endregion // Construction

        #region Public Properties

        /// <summary>
        /// Gets the base browseable object.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public IBrowseable BaseBrowseable { get; private set; }

        /// <summary>
        /// Gets the set of types of the items which are considered the root of the browseable.
        /// </summary>
        /// <value>
        /// The set of types.
        /// </value>
        [NotNull]
        public ISet<Type> RootTypes { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the group of objects that are owned by the caller and belong
        /// immediately after the specified parent node in the browseable;
        /// the objects returned in the group correspond to the branch nodes
        /// in the browseable structure.
        /// </summary>
        /// <param name="parentNode">
        /// Object identifying the owner of the objects the caller is interested in.
        /// You receive
        /// an object for the <paramref name="parentNode"/> parameter in response to
        /// the <see cref="BrowseBranches"/> or <see cref="BrowseLeaves"/>
        /// methods.
        /// </param>
        /// <param name="nodeFilter">Filter for node names the browse output should be limited to. This can be a string or a compiled interface specific to particular browseable. If null, then all nodes will be matched.</param>
        /// <param name="branches">Returns the group of branch nodes belonging
        /// immediately after the specified parent node.
        /// </param>
        /// <param name="exceptions">Returns one or more browsing exceptions. If not
        /// present, the operation was successful.
        /// </param>
        public void BrowseBranches(object parentNode, object nodeFilter, out IEnumerable<object> branches, out IEnumerable<Exception> exceptions)
        {
            // This is a pure pass-through. The filter, the null-root handling and the exceptions
            // that are reported all come from the wrapped browseable, and RootTypes does not
            // change the result here.
            BaseBrowseable.BrowseBranches(parentNode, nodeFilter, out branches, out exceptions);
        }

        /// <summary>
        /// Returns the group of objects that are owned by the caller and belong
        /// immediately after the specified parent node; the objects returned
        /// in the group correspond to the leaf nodes in the browse tree.
        /// </summary>
        /// <param name="parentNode">
        /// Object identifying the owner of the objects the caller is interested in.
        /// You receive
        /// an object for the <paramref name="parentNode"/> parameter in response to
        /// the <see cref="BrowseBranches"/> or <see cref="BrowseLeaves"/>
        /// methods.
        /// </param>
        /// <param name="nodeFilter">Filter for node names the browse output should be limited to. This can be a string or a compiled interface specific to particular browseable. If null, then all nodes will be matched.</param>
        /// <param name="leaves">Returns the group of leaf nodes belonging
        /// immediately after the specified parent node.
        /// </param>
        /// <param name="exceptions">Returns one or more browsing exceptions. If not
        /// present, the operation was successful.
        /// </param>
        public void BrowseLeaves(object parentNode, object nodeFilter, out IEnumerable<object> leaves, out IEnumerable<Exception> exceptions)
        {
            // Leaves are forwarded unchanged, with the same parent and filter semantics as
            // BrowseBranches.
            BaseBrowseable.BrowseLeaves(parentNode, nodeFilter, out leaves, out exceptions);
        }

        /// <summary>
        /// Creates a node of the specified type and name under the specified parent node.
        /// </summary>
        /// <param name="parentNode">
        /// Object identifying the owner of the new node.
        /// You receive
        /// an object for the <paramref name="parentNode"/> parameter in response to
        /// the <see cref="BrowseBranches"/>, <see cref="BrowseLeaves"/>
        /// or <see cref="CreateNode"/> methods.
        /// A <b>null</b> value represents a browsing root.
        /// </param>
        /// <param name="type">
        /// Type of the node to be created.
        /// You receive this type identifier as a member
        /// of the <see cref="IBrowseable.GetAddableLeafTypes"/>, <see cref="IBrowseable.GetAddableBranchTypes"/>
        /// methods.
        /// </param>
        /// <param name="name">Name of the node to be created.</param>
        /// <param name="node">Result of the operation. Identifier of the newly created node.</param>
        /// <param name="exception">Result of the operation. Exception raised in the operation, or null if no problem occurred.</param>        
        public void CreateNode(object parentNode, Type type, string name, out object node, out Exception exception)
        {
            // Node creation is delegated entirely. A failure comes back in the exception
            // out-parameter, the same way the base reports it.
            BaseBrowseable.CreateNode(parentNode, type, name, out node, out exception);
        }

        /// <summary>
        /// Returns the group of types of objects that can be added as a new branch by calling
        /// the <see cref="CreateNode"/> method, under the specified parent node.
        /// </summary>
        /// <param name="parentNode">
        /// object identifying the owner of the objects the caller is interested in.
        /// You receive
        /// an object for the <paramref name="parentNode"/> parameter in response to
        /// the <see cref="BrowseBranches"/>, <see cref="BrowseLeaves"/>
        /// or <see cref="CreateNode"/> methods.
        /// </param>
        public IEnumerable<Type> GetAddableBranchTypes(object parentNode)
        {
            // The wrapper does not restrict the addable branch types. It returns whatever the base
            // offers for this parent.
            return BaseBrowseable.GetAddableBranchTypes(parentNode);
        }

        /// <summary>
        /// Returns the group of types of objects that can be added as a new leaf by calling
        /// the <see cref="CreateNode"/> method, under the specified parent node.
        /// </summary>
        /// <param name="parentNode">
        /// object identifying the owner of the objects the caller is interested in.
        /// You receive
        /// an object for the <paramref name="parentNode"/> parameter in response to
        /// the <see cref="BrowseBranches"/>, <see cref="BrowseLeaves"/>
        /// or <see cref="CreateNode"/> methods.
        /// </param>
        public IEnumerable<Type> GetAddableLeafTypes(object parentNode)
        {
            // As with branches, the addable leaf types are returned from the base without any
            // filtering.
            return BaseBrowseable.GetAddableLeafTypes(parentNode);
        }

        /// <summary>
        /// Determines whether the specified node as children nodes.
        /// </summary>
        /// <param name="parentNode">
        /// Object identifying the owner of the objects the caller is interested in.
        /// You receive
        /// an object for the <paramref name="parentNode"/> parameter in response to
        /// the <see cref="BrowseBranches"/>, <see cref="BrowseLeaves"/>
        /// or <see cref="CreateNode"/> methods.
        /// A <b>null</b> value represents a browsing root.
        /// </param>
        /// <param name="parentHasChildren">Returns the result of the operation.</param>
        /// <param name="exceptions">Returns exceptions that occurred on the operation.</param>
        public void HasChildren(object parentNode, out bool parentHasChildren, out IEnumerable<Exception> exceptions)
        {
            // The child test is forwarded. Here a null parentNode means the browsing root, as in
            // the wrapped browseable.
            BaseBrowseable.HasChildren(parentNode, out parentHasChildren, out exceptions);
        }

        /// <summary>
        /// Invalidates any cache that may contain information pertaining to children of the specified parent node.
        /// </summary>
        /// <param name="parentNode">
        /// object identifying the owner of the objects the caller is interested in.
        /// You receive
        /// an object for the <paramref name="parentNode"/> parameter in response to
        /// the <see cref="BrowseBranches"/>, <see cref="BrowseLeaves"/>
        /// or <see cref="CreateNode"/> methods.
        /// A <b>null</b> value represents a browsing root.
        /// </param>
        public void InvalidateCache(object parentNode)
        {
            // Invalidating the cache affects the wrapped browseable itself, so other users of that
            // same instance also lose its cached children.
            BaseBrowseable.InvalidateCache(parentNode);
        }

        /// <summary>
        /// Determines whether the specified parent is a known branch node.
        /// </summary>
        /// <param name="parentNode">
        /// object identifying the owner of the objects the caller is interested in.
        /// You receive
        /// an object for the <paramref name="parentNode"/> parameter in response to
        /// the <see cref="BrowseBranches"/>, <see cref="BrowseLeaves"/>
        /// or <see cref="CreateNode"/> methods.
        /// </param>
        /// <param name="node">
        /// Node to be queried.
        /// You receive
        /// an object for the <paramref name="parentNode"/> parameter in response to
        /// the <see cref="BrowseBranches"/> or <see cref="BrowseLeaves"/>
        /// methods.
        /// </param>
        public bool IsBranch(object parentNode, object node)
        {
            // Branch membership is decided by the base browseable, not by RootTypes.
            return BaseBrowseable.IsBranch(parentNode, node);
        }

        /// <summary>
        /// Determines whether the specified parent is a known leaf node.
        /// </summary>
        /// <param name="parentNode">
        /// object identifying the owner of the objects the caller is interested in.
        /// You receive
        /// an object for the <paramref name="parentNode"/> parameter in response to
        /// the <see cref="BrowseBranches"/>, <see cref="BrowseLeaves"/>
        /// or <see cref="CreateNode"/> methods.
        /// </param>
        /// <param name="node">
        /// Node to be queried.
        /// You receive
        /// an object for the <paramref name="parentNode"/> parameter in response to
        /// the <see cref="BrowseBranches"/> or <see cref="BrowseLeaves"/>
        /// methods.
        /// </param>
        public bool IsLeaf(object parentNode, object node)
        {
            // Leaf membership is decided by the base browseable.
            return BaseBrowseable.IsLeaf(parentNode, node);
        }

        /// <summary>
        /// Determines whether the specified node is a selectable node.
        /// Only selectable nodes can be returned by calling the <see cref="BrowseBranches"/>
        /// or <see cref="BrowseLeaves"/> methods.
        /// </summary>
        /// <param name="parentNode">
        /// Object identifying the owner of the objects the caller is interested in.
        /// You receive
        /// an object for the <paramref name="parentNode"/> parameter in response to
        /// the <see cref="BrowseBranches"/>, <see cref="BrowseLeaves"/>
        /// or <see cref="CreateNode"/> methods.
        /// </param>
        /// <param name="node">
        /// Node to be queried.
        /// You receive
        /// an object for the <paramref name="parentNode"/> parameter in response to
        /// the <see cref="BrowseBranches"/> or <see cref="BrowseLeaves"/>
        /// methods.
        /// </param>
        public bool IsSelectable(object parentNode, object node)
        {
            // Selectability is forwarded, so only nodes the base reports as selectable are
            // returned by the browse calls.
            return BaseBrowseable.IsSelectable(parentNode, node);
        }

        /// <summary>
        /// Two nodes of one of the root types match by their type alone; other nodes are matched by the base
        /// browseable.
        /// </summary>
        public bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            foreach (Type rootType in RootTypes)
            {
                if (rootType.IsInstanceOfType(nodeA) && rootType.IsInstanceOfType(nodeB))
                    return true;
            }
            return BaseBrowseable.MatchNode(parentNode, nodeA, nodeB);
        }

        #endregion // Public Methods

        #region Private Methods

        /// <summary>
        /// Defines the conditions that hold for the object.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void ObjectInvariant()
        {
            // Both invariants are established by the constructor checks and hold afterwards
            // because the setters are private.
            Contract.Invariant(BaseBrowseable != null);
            Contract.Invariant(RootTypes != null);
        }

        #endregion // Private Methods
    }
}
