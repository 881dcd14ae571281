using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// Represents a browseable for browsing members of an Enum type.
    /// </summary>
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class EnumMemberBrowseable<TEnum> : IBrowseable where TEnum : struct
    {
        #region Implementation of IBrowseable

        /// <summary>
        /// Browses branches of a given branch node.
        /// </summary>
        /// <param name="parentNode">A branch node whose branches are to be browsed.</param>
        /// <param name="nodeFilter">An arbitrary object used to filter what is to be browsed, or a null reference (Nothing in Visual Basic) not to use any filtering.</param>
        /// <param name="branches">A collection of branches found during browsing.</param>
        /// <param name="exceptions">A collection of exceptions encountered during browsing.</param>
        public void BrowseBranches([CanBeNull] object parentNode,
            [CanBeNull] object nodeFilter,
            [NotNull] out IEnumerable<object> branches,
            [NotNull] out IEnumerable<Exception> exceptions)
        {
            // Browsing always yields no branches and no exceptions, whatever parent node and
            // filter are given, including null.
            branches = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// Browses leaves of a given branch node: one node for each member of the enum type.
        /// </summary>
        public void BrowseLeaves([CanBeNull] object parentNode,
            [CanBeNull] object nodeFilter,
            [NotNull] out IEnumerable<object> leaves,
            [NotNull] out IEnumerable<Exception> exceptions)
        {
            leaves = Enum.GetValues(typeof(TEnum)).Cast<TEnum>()
                .Select(value => (object)new EnumMemberBrowseNode<TEnum>(value))
                .ToList();
            exceptions = Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// Creates a new instance representing a browse node of the given type and with the given
        /// name, relative to a parent browse node.
        /// </summary>
        /// <param name="parentNode">The parent browse node for the new node. It is not a <paramref name="parentNode"/> obtained through a <see cref="IBrowseable.BrowseBranches"/> method.</param>
        /// <param name="type">The type of node to create.</param>
        /// <param name="name">The name of node to create.</param>
        /// <param name="node">A browse node created.</param>
        /// <param name="exception">An exception encountered, or null on success.</param>
        /// <remarks>
        /// <para>
        /// This function should only be called when the <c>OperationsSupported.AddNode</c>
        /// property is true.
        /// Otherwise, this function will fail.
        /// </para>
        /// </remarks>
        public void CreateNode(object parentNode, Type type, string name,
            out object node, out Exception exception)
        {
            // Node creation is never supported here, so this always throws and the outputs are
            // never assigned. The message names the requested type.
            throw new ArgumentException(
                String.Format(CultureInfo.CurrentCulture,
                    "Node of type '{0}' cannot be created by this enum member browseable.", type),
                "type");
        }

        /// <summary>
        /// Returns a collection of branch types that can be added to a given branch.
        /// </summary>
        /// <param name="parentNode">A parent node to which the given branch node types should be added.</param>
        /// <returns>A collection of branch node types that can be added to the parent node using <see cref="IBrowseable.CreateNode"/>.</returns>
        public IEnumerable<Type> GetAddableBranchTypes([NotNull] object parentNode)
        {
            // Nothing can ever be added, which is consistent with CreateNode always throwing.
            return (Enumerable.Empty<Type>());
        }

        /// <summary>
        /// Returns a collection of leaf types that can be added to a given branch.
        /// </summary>
        /// <param name="parentNode">A parent node to which the given leaf node types should be added.</param>
        /// <returns>A collection of leaf node types that can be added to the parent node using <see cref="IBrowseable.CreateNode"/>.</returns>
        public IEnumerable<Type> GetAddableLeafTypes([NotNull] object parentNode)
        {
            // No leaf types can be added either.
            return (Enumerable.Empty<Type>());
        }

        /// <summary>
        /// Determines whether a branch node has any children at all, without knowledge of the particular filter.
        /// </summary>
        /// <param name="parentNode">A node to test if it has any children.</param>
        /// <param name="parentHasChildren">Receives <c>true</c> if the node probably has any children, or <c>false</c> if the node certainly has no children.</param>
        /// <param name="exceptions">A collection of exceptions encountered during the operation, or a <see cref="BaseLib.Exception.NoException"/> object on success.</param>
        public void HasChildren([CanBeNull] object parentNode, out bool parentHasChildren,
            [NotNull] out IEnumerable<Exception> exceptions)
        {
            // The result is always false, which matches BrowseBranches returning nothing.
            parentHasChildren = false;
            exceptions = Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// Invalidates any cached information related to a given node.
        /// </summary>
        /// <param name="parentNode">A parent node whose cache is to be invalidated.</param>
        public void InvalidateCache(object parentNode)
        {
        }

        /// <summary>
        /// Determines whether a given node is a branch node.
        /// </summary>
        /// <param name="parentNode">A parent node.</param>
        /// <param name="node">A node to inspect.</param>
        /// <returns>
        /// <c>true</c> if the node is a branch node, <c>false</c> otherwise.
        /// </returns>
        /// <remarks>
        /// <para>
        /// The reason that both nodes must be passed in order to inspect one of them is that a node returned from browsing operation
        /// may actually reference not the node itself but, for instance,
        /// a system's internal object that will be only resolved when a concrete node type is determined at later time.
        /// Therefore, this method will resolve it.
        /// </para>
        /// </remarks>
        public bool IsBranch(object parentNode, object node)
        {
            // No node is ever a branch, so the tree stays flat.
            return (false);
        }

        /// <summary>
        /// Determines whether a given node is a leaf node.
        /// </summary>
        /// <param name="parentNode">A parent node.</param>
        /// <param name="node">A node to inspect.</param>
        /// <returns>
        /// <c>true</c> if the node is a leaf node, <c>false</c> otherwise.
        /// </returns>
        /// <remarks>
        /// The reason that both nodes must be passed in order to inspect one of them is that a node returned from browsing operation
        /// may actually reference not the node itself but, for instance,
        /// a system's internal object that will be only resolved when a concrete node type is determined at later time.
        /// Therefore, this method will resolve it.
        /// </remarks>
        public bool IsLeaf(object parentNode, object node)
        {
            // Only enum member nodes of this same TEnum are leaves; the parent node is ignored.
            return node is EnumMemberBrowseNode<TEnum>;
        }

        /// <summary>
        /// Returns whether a given node is a custom node ("an item" in explorer terms) or one that just provides structure.
        /// </summary>
        /// <param name="parentNode">A parent node.</param>
        /// <param name="node">A node to inspect.</param>
        /// <returns>
        /// <c>true</c> if the node is selectable, <c>false</c> otherwise.
        /// </returns>
        /// <remarks>
        /// The reason that both nodes must be passed in order to inspect one of them is that a node returned from browsing operation
        /// may actually reference not the node itself but, for instance,
        /// a system's internal object that will be only resolved when a concrete node type is determined at later time.
        /// Therefore, this method will resolve it.
        /// </remarks>
        public bool IsSelectable(object parentNode, object node)
        {
            // Selectable nodes are exactly the leaf nodes.
            return node is EnumMemberBrowseNode<TEnum>;
        }

        /// <summary>
        /// Determines whether two nodes refer to the same real node, and in a "real recognized node" case returns this node in "node" output parameter.
        /// </summary>
        /// <param name="parentNode">A parent node that was used when obtaining the nodes.</param>
        /// <param name="nodeA">First node to be tested.</param>
        /// <param name="nodeB">Second node to be tested.</param>
        /// <returns>
        /// <c>true</c> if both nodes are a corresponding node, <c>false</c> otherwise.
        /// </returns>
        /// <remarks>
        /// <para>
        /// This function can be called on one instance of a browseable with different parent nodes and with a different set of nodes to be tested.  
        /// No operation must depend on any past state existing in the browseable itself, just existence of required services and remote system connections must be handled internally.
        /// <para>
        /// This method does not really access the remote system.
        /// </para>
        /// </para>
        /// The reason that both nodes must be passed in order to compare the nodes is that a node returned from browsing operation
        /// may actually reference not the node itself but, for instance,
        /// a system's internal object that will be only resolved when a concrete node type is determined at later time.
        /// Therefore, this method will resolve it.
        /// </remarks>
        public bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            // A node of any other type, or a null node, makes the match fail.
            var enumMemberA = nodeA as EnumMemberBrowseNode<TEnum>;
            var enumMemberB = nodeB as EnumMemberBrowseNode<TEnum>;
            if (enumMemberA != null && enumMemberB != null)
                return (enumMemberA.Value.Equals(enumMemberB.Value));
            return (false);
        }
        #endregion
    }
}
