using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Browsing.Extensions
{
    /// <summary>
    /// The short form of <see cref="BrowseableExtension.LeavesToBranches(IBrowseable, IEnumerable{Type}, bool, bool)"/>.
    /// </summary>
    public static class LeavesToBranchesExtension
    {
        /// <summary>
        /// Treats the leaves of the given types as branches (the original leaves are not kept), caching the base browseable.
        /// </summary>
        [NotNull]
        public static LeavesToBranchesBrowseable LeavesToBranches([NotNull] this IBrowseable browseable, [NotNull] IEnumerable<Type> types)
        {
            return browseable.LeavesToBranches(types, false, true);
        } // LeavesToBranches
    } // LeavesToBranchesExtension
}
