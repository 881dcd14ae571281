using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// A browseable that presents leaves of a base browseable (all of them, or those of given types) as
    /// branches as well, so that further nodes can be browsed under them.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(true)]
    public class LeavesToBranchesBrowseable : DelegatingBrowseable
    {
        /// <summary>
        /// Converts all leaves of the base browseable.
        /// </summary>
        public LeavesToBranchesBrowseable([NotNull] IBrowseable baseBrowseable, bool keepOriginalLeaves, bool cacheBase)
            : this(baseBrowseable, null, keepOriginalLeaves, cacheBase)
        {
        }

        /// <summary>
        /// Converts the leaves of the given types (all leaves when <paramref name="types"/> is null).
        /// With <paramref name="cacheBase"/>, the base browseable is cached, because it is asked repeatedly.
        /// </summary>
        public LeavesToBranchesBrowseable([NotNull] IBrowseable baseBrowseable, [CanBeNull] IEnumerable<Type> types,
            bool keepOriginalLeaves, bool cacheBase)
            : base(cacheBase ? new CachedBrowseable(baseBrowseable) : baseBrowseable)
        {
            ContractUtils.RequiresNotNull(baseBrowseable, "baseBrowseable");
            Types = (types == null) ? null : new HashSet<Type>(types);
            KeepOriginalLeaves = keepOriginalLeaves;
        }

        /// <summary>
        /// The types of leaves that are converted, or null for all leaves.
        /// </summary>
        [CanBeNull]
        public ISet<Type> Types { get; private set; }

        /// <summary>
        /// Whether the converted leaves are also still presented as leaves.
        /// </summary>
        public bool KeepOriginalLeaves { get; private set; }

        private bool IsConverted([CanBeNull] object node)
        {
            return (node != null) && ((Types == null) || Types.Any(type => type.IsInstanceOfType(node)));
        }

        public override void BrowseBranches(object parentNode, object nodeFilter, out IEnumerable<object> branches, out IEnumerable<Exception> exceptions)
        {
            IEnumerable<object> baseBranches;
            IEnumerable<Exception> branchExceptions;
            base.BrowseBranches(parentNode, nodeFilter, out baseBranches, out branchExceptions);

            IEnumerable<object> baseLeaves;
            IEnumerable<Exception> leafExceptions;
            base.BrowseLeaves(parentNode, nodeFilter, out baseLeaves, out leafExceptions);

            branches = baseBranches.Concat(baseLeaves.Where(IsConverted)).ToList();
            exceptions = branchExceptions.Concat(leafExceptions).ToList();
        }

        public override void BrowseLeaves(object parentNode, object nodeFilter, out IEnumerable<object> leaves, out IEnumerable<Exception> exceptions)
        {
            IEnumerable<object> baseLeaves;
            base.BrowseLeaves(parentNode, nodeFilter, out baseLeaves, out exceptions);
            leaves = KeepOriginalLeaves ? baseLeaves : baseLeaves.Where(leaf => !IsConverted(leaf)).ToList();
        }

        public override bool IsBranch(object parentNode, object node)
        {
            return base.IsBranch(parentNode, node) || (IsConverted(node) && base.IsLeaf(parentNode, node));
        }

        public override bool IsLeaf(object parentNode, object node)
        {
            return base.IsLeaf(parentNode, node) && (KeepOriginalLeaves || !IsConverted(node));
        }
    } // LeavesToBranchesBrowseable
} // BriviNex.BaseLib.Browsing
