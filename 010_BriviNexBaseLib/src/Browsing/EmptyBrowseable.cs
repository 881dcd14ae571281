/*
 * An IBrowseable that holds no nodes. Every browse call gives empty sequences and no errors,
 * HasChildren reports false, no node types can be added and CreateNode fails. IsBranch and IsLeaf
 * still answer true and IsSelectable false for any node passed in, so such a node can be expanded
 * but never chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// The <strong>EmptyBrowseable</strong> class represents an <see cref="IBrowseable"/>
    /// that contains no nodes.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EmptyBrowseable : IBrowseable
    {
        /// <summary>
        /// Both outputs are empty sequences rather than null, so callers can enumerate them without
        /// checks; the parent and the filter are ignored.
        /// </summary>
        public void BrowseBranches(object parentNode, object nodeFilter, out IEnumerable<object> branches, out IEnumerable<Exception> exceptions)
        {
            branches = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();
        }

        public void BrowseLeaves(object parentNode, object nodeFilter, out IEnumerable<object> leaves, out IEnumerable<Exception> exceptions)
        {
            leaves = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// Failure is reported through the out exception instead of being thrown, which matches the
        /// empty type lists from GetAddableBranchTypes and GetAddableLeafTypes.
        /// </summary>
        public void CreateNode(object parentNode, Type type, string name, out object node, out Exception exception)
        {
            node = null;
            exception = new NotImplementedException();
        }

        public IEnumerable<Type> GetAddableBranchTypes(object parentNode)
        {
            return Enumerable.Empty<Type>();
        }

        public IEnumerable<Type> GetAddableLeafTypes(object parentNode)
        {
            return Enumerable.Empty<Type>();
        }

        /// <summary>
        /// This agrees with the browse methods, which never return children.
        /// </summary>
        public void HasChildren(object parentNode, out bool parentHasChildren, out IEnumerable<Exception> exceptions)
        {
            parentHasChildren = false;
            exceptions = Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// Nothing is cached, so there is nothing to drop.
        /// </summary>
        public void InvalidateCache(object parentNode)
        {
        }

        /// <summary>
        /// The answer is true for any node, null included.
        /// </summary>
        public bool IsBranch(object parentNode, object node)
        {
            return true;
        }

        public bool IsLeaf(object parentNode, object node)
        {
            return true;
        }

        /// <summary>
        /// The answer is false for every node, so nothing can be selected through this browseable.
        /// </summary>
        public bool IsSelectable(object parentNode, object node)
        {
            return false;
        }

        /// <summary>
        /// Static object.Equals is true when both nodes are null, false when only one is, and
        /// otherwise uses nodeA.Equals(nodeB); parentNode plays no part.
        /// </summary>
        public bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            return Equals(nodeA, nodeB);
        }
    }
}
