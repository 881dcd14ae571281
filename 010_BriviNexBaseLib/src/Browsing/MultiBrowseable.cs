using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// A browseable that combines several browseables: under a given parent node, the nodes of all
    /// browseables that serve that parent node are joined together.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(true)]
    public abstract class MultiBrowseable : IBrowseable
    {
        /// <summary>
        /// Gets the browseables that serve the given parent node (null for a question about a node without
        /// a known parent).
        /// </summary>
        [NotNull]
        protected abstract IEnumerable<IBrowseable> GetBrowseables([CanBeNull] object parentNode);

        #region Implementation of IBrowseable

        public virtual void BrowseBranches(object parentNode, object nodeFilter, out IEnumerable<object> branches, out IEnumerable<Exception> exceptions)
        {
            var branchList = new List<object>();
            var exceptionList = new List<Exception>();
            foreach (IBrowseable browseable in GetBrowseables(parentNode).ToList())
            {
                IEnumerable<object> someBranches;
                IEnumerable<Exception> someExceptions;
                browseable.BrowseBranches(parentNode, nodeFilter, out someBranches, out someExceptions);
                branchList.AddRange(someBranches);
                exceptionList.AddRange(someExceptions);
            }
            branches = branchList;
            exceptions = exceptionList;
        }

        public virtual void BrowseLeaves(object parentNode, object nodeFilter, out IEnumerable<object> leaves, out IEnumerable<Exception> exceptions)
        {
            var leafList = new List<object>();
            var exceptionList = new List<Exception>();
            foreach (IBrowseable browseable in GetBrowseables(parentNode).ToList())
            {
                IEnumerable<object> someLeaves;
                IEnumerable<Exception> someExceptions;
                browseable.BrowseLeaves(parentNode, nodeFilter, out someLeaves, out someExceptions);
                leafList.AddRange(someLeaves);
                exceptionList.AddRange(someExceptions);
            }
            leaves = leafList;
            exceptions = exceptionList;
        }

        public virtual void CreateNode(object parentNode, Type type, string name, out object node, out Exception exception)
        {
            ContractUtils.RequiresNotNull(type, "type");
            // The node is created by the first browseable that can add nodes of the given type.
            foreach (IBrowseable browseable in GetBrowseables(parentNode).ToList())
            {
                if (browseable.GetAddableBranchTypes(parentNode).Contains(type) ||
                    browseable.GetAddableLeafTypes(parentNode).Contains(type))
                {
                    browseable.CreateNode(parentNode, type, name, out node, out exception);
                    return;
                }
            }
            node = null;
            exception = new BrowseException(string.Format(CultureInfo.CurrentCulture,
                "Node of type '{0}' cannot be created under the given parent node.", type));
        }

        public virtual IEnumerable<Type> GetAddableBranchTypes(object parentNode)
        {
            return GetBrowseables(parentNode).SelectMany(browseable => browseable.GetAddableBranchTypes(parentNode)).Distinct().ToList();
        }

        public virtual IEnumerable<Type> GetAddableLeafTypes(object parentNode)
        {
            return GetBrowseables(parentNode).SelectMany(browseable => browseable.GetAddableLeafTypes(parentNode)).Distinct().ToList();
        }

        public virtual void HasChildren(object parentNode, out bool parentHasChildren, out IEnumerable<Exception> exceptions)
        {
            var exceptionList = new List<Exception>();
            parentHasChildren = false;
            foreach (IBrowseable browseable in GetBrowseables(parentNode).ToList())
            {
                bool someHasChildren;
                IEnumerable<Exception> someExceptions;
                browseable.HasChildren(parentNode, out someHasChildren, out someExceptions);
                exceptionList.AddRange(someExceptions);
                if (someHasChildren)
                {
                    parentHasChildren = true;
                    break;
                }
            }
            exceptions = exceptionList;
        }

        public virtual void InvalidateCache(object parentNode)
        {
            foreach (IBrowseable browseable in GetBrowseables(parentNode).ToList())
                browseable.InvalidateCache(parentNode);
        }

        public virtual bool IsBranch(object parentNode, object node)
        {
            return GetBrowseables(parentNode).Any(browseable => browseable.IsBranch(parentNode, node));
        }

        public virtual bool IsLeaf(object parentNode, object node)
        {
            return GetBrowseables(parentNode).Any(browseable => browseable.IsLeaf(parentNode, node));
        }

        public virtual bool IsSelectable(object parentNode, object node)
        {
            return GetBrowseables(parentNode).Any(browseable => browseable.IsSelectable(parentNode, node));
        }

        public virtual bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            return GetBrowseables(parentNode).Any(browseable => browseable.MatchNode(parentNode, nodeA, nodeB));
        }

        #endregion
    } // MultiBrowseable
} // BriviNex.BaseLib.Browsing
