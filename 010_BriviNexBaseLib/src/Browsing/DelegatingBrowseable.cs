using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// A browseable that passes every call to a base browseable. Derived classes override the members whose
    /// behaviour they change.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(true)]
    public class DelegatingBrowseable : IBrowseable
    {
        public DelegatingBrowseable([NotNull] IBrowseable baseBrowseable)
        {
            ContractUtils.RequiresNotNull(baseBrowseable, "baseBrowseable");
            BaseBrowseable = baseBrowseable;
        }

        /// <summary>
        /// The browseable that the calls are passed to.
        /// </summary>
        [NotNull]
        public IBrowseable BaseBrowseable { get; private set; }

        #region Implementation of IBrowseable

        public virtual void BrowseBranches(object parentNode, object nodeFilter, out IEnumerable<object> branches, out IEnumerable<Exception> exceptions)
        {
            BaseBrowseable.BrowseBranches(parentNode, nodeFilter, out branches, out exceptions);
        }

        public virtual void BrowseLeaves(object parentNode, object nodeFilter, out IEnumerable<object> leaves, out IEnumerable<Exception> exceptions)
        {
            BaseBrowseable.BrowseLeaves(parentNode, nodeFilter, out leaves, out exceptions);
        }

        public virtual void CreateNode(object parentNode, Type type, string name, out object node, out Exception exception)
        {
            BaseBrowseable.CreateNode(parentNode, type, name, out node, out exception);
        }

        public virtual IEnumerable<Type> GetAddableBranchTypes(object parentNode)
        {
            return BaseBrowseable.GetAddableBranchTypes(parentNode);
        }

        public virtual IEnumerable<Type> GetAddableLeafTypes(object parentNode)
        {
            return BaseBrowseable.GetAddableLeafTypes(parentNode);
        }

        public virtual void HasChildren(object parentNode, out bool parentHasChildren, out IEnumerable<Exception> exceptions)
        {
            BaseBrowseable.HasChildren(parentNode, out parentHasChildren, out exceptions);
        }

        public virtual void InvalidateCache(object parentNode)
        {
            BaseBrowseable.InvalidateCache(parentNode);
        }

        public virtual bool IsBranch(object parentNode, object node)
        {
            return BaseBrowseable.IsBranch(parentNode, node);
        }

        public virtual bool IsLeaf(object parentNode, object node)
        {
            return BaseBrowseable.IsLeaf(parentNode, node);
        }

        public virtual bool IsSelectable(object parentNode, object node)
        {
            return BaseBrowseable.IsSelectable(parentNode, node);
        }

        public virtual bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            return BaseBrowseable.MatchNode(parentNode, nodeA, nodeB);
        }

        #endregion

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(BaseBrowseable != null);
        }
    } // DelegatingBrowseable
} // BriviNex.BaseLib.Browsing
