using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;


namespace BriviNex.BaseLib.Browsing.Extensions
{
    /// <summary>
    /// Extensions of the <see cref="IBrowseable"/> interface.
    /// </summary>
    [ComVisible(false)]
    public static class BrowseableExtension
    {
        /// <summary>
        /// Applies the <see cref="CachedBrowseable"/> class to the browseable provided.
        /// </summary>
        /// <param name="browseable">
        /// The browseable.
        /// </param>
        /// <returns>
        /// <see cref="BriviNex.BaseLib.Browsing.Extensions.CachedBrowseable"/>.
        /// </returns>
        [NotNull]
        public static CachedBrowseable Cache([NotNull] this IBrowseable browseable)
        {
            if (browseable == null) throw new ArgumentNullException("browseable");
            // Ends the legacy-style precondition block so Code Contracts treats the throw above as
            // this method's contract.
            Contract.EndContractBlock();

            // Each call creates a new wrapper, so two calls on one source give two separate
            // caches.
            return new CachedBrowseable(browseable);
        }

        /// <summary>
        /// Applies the <see cref="ExtensionBrowseable"/> class to the browseable provided.
        /// </summary>
        /// <param name="browseable">
        /// The browseable.
        /// </param>
        /// <returns>
        /// Extension browseable. <see cref="BriviNex.BaseLib.Browsing.Extensions.ExtensionBrowseable"/>.
        /// </returns>
        [NotNull]
        public static ExtensionBrowseable Extend([NotNull] this IBrowseable browseable, [NotNull] object parentNode, [NotNull] IBrowseable extenderBrowseable)
        {
            if (browseable == null) throw new ArgumentNullException("browseable");
            if (parentNode == null) throw new ArgumentNullException("parentNode");
            if (extenderBrowseable == null) throw new ArgumentNullException("extenderBrowseable");
            // Each argument is checked before any wrapper exists, so a failed call leaves no
            // partly built ExtensionBrowseable.
            Contract.EndContractBlock();
            
            // The first graft goes through the fluent Extend on the new wrapper, so it follows the
            // same rules as later chained Extend calls.
            return new ExtensionBrowseable(browseable).Extend(parentNode, extenderBrowseable);
        }

        /// <summary>
        /// Applies the <see cref="LeavesToBranchesBrowseable"/> class to the browseable provided.
        /// </summary>
        /// <param name="browseable">
        /// The browseable.
        /// </param>
        /// <param name="keepOriginalLeaves">
        /// Use <see langword="true"/> to keep original leaves as leaves. Use <see langword="false"/> to treat them as (non-leaf) branches.
        /// </param>
        /// <param name="cacheBase">
        /// Use <see langword="true"/> to cache the base browseable. (This can be useful if many leaves are
        /// combined with the new branches, which evaluation would generally result in excessive number of calls
        /// to the underlying browseable.) Use <see langword="false"/> to make no caching.
        /// </param>
        /// <returns>
        /// Leaves-to-branches browseable. <see cref="BriviNex.BaseLib.Browsing.Extensions.LeavesToBranchesBrowseable"/>.
        /// </returns>
        [NotNull]
        public static LeavesToBranchesBrowseable LeavesToBranches([NotNull] this IBrowseable browseable,
            bool keepOriginalLeaves, bool cacheBase)
        {
            // Only the source is checked here; both flags accept either value.
            if (browseable == null) throw new ArgumentNullException("browseable");
            Contract.EndContractBlock();

            // This overload passes no type list; the documentation on the typed overload says a
            // null list treats every leaf as a branch.
            return new LeavesToBranchesBrowseable(browseable, keepOriginalLeaves, cacheBase);
        }

        /// <summary>
        /// Applies the <see cref="LeavesToBranchesBrowseable"/> class to the browseable provided.
        /// </summary>
        /// <param name="browseable">
        /// The browseable.
        /// </param>
        /// <param name="types">
        /// Types resulting in treating an otherwise leaf as a branch. If <see langword="null"/>, all leaves are treated as branches.
        /// </param>
        /// <param name="keepOriginalLeaves">
        /// Use <see langword="true"/> to keep original leaves as leaves. Use <see langword="false"/> to treat them as (non-leaf) branches.
        /// </param>
        /// <param name="cacheBase">
        /// Use <see langword="true"/> to cache the base browseable. (This can be useful if many leaves are
        /// combined with the new branches, which evaluation would generally result in excessive number of calls
        /// to the underlying browseable.) Use <see langword="false"/> to make no caching.
        /// </param>
        /// <returns>
        /// Leaves-to-branches browseable. <see cref="BriviNex.BaseLib.Browsing.Extensions.LeavesToBranchesBrowseable"/>.
        /// </returns>
        [NotNull]
        public static LeavesToBranchesBrowseable LeavesToBranches([NotNull] this IBrowseable browseable,
            [NotNull] IEnumerable<Type> types, bool keepOriginalLeaves, bool cacheBase)
        {
            if (browseable == null) throw new ArgumentNullException("browseable");
            // A null list is rejected here even though the constructor documents null as meaning
            // all leaves; use the other overload for that behaviour.
            if (types == null) throw new ArgumentNullException("types");
            Contract.EndContractBlock();

            // With cacheBase true, the wrapper caches the base source, because evaluating many
            // converted leaves would otherwise call it repeatedly.
            return new LeavesToBranchesBrowseable(browseable, types, keepOriginalLeaves, cacheBase);
        }

        /// <summary>
        /// Applies the <see cref="RootedBrowseable"/> class to the browseable provided.
        /// </summary>
        /// <param name="browseable">
        /// The browseable.
        /// </param>
        /// <param name="rootNode">
        /// The root node.
        /// </param>
        /// <returns>
        /// <see cref="BriviNex.BaseLib.Browsing.Extensions.RootedBrowseable"/>.
        /// </returns>
        [NotNull]
        public static RootedBrowseable Root([NotNull] this IBrowseable browseable, [NotNull] object rootNode)
        {
            if (browseable == null) throw new ArgumentNullException("browseable");
            if (rootNode == null) throw new ArgumentNullException("rootNode");
            Contract.EndContractBlock();

            // The root node is only checked for null here; whether it belongs to the source is not
            // checked.
            return new RootedBrowseable(browseable, rootNode);
        }

        /// <summary>
        /// Applies the <see cref="BriviNex.BaseLib.Browsing.Extensions.TypeMatchBrowseable"/> class to the browseable provided.
        /// </summary>
        /// <param name="browseable">
        /// The browseable.
        /// </param>
        /// <param name="matchTypes">
        /// Types to match.
        /// </param>
        /// <returns>
        /// Type match browseable. <see cref="BriviNex.BaseLib.Browsing.Extensions.TypeMatchBrowseable"/>.
        /// </returns>
        [NotNull]
        public static TypeMatchBrowseable TypeMatch([NotNull] this IBrowseable browseable, [NotNull] ISet<Type> matchTypes)
        {
            // Both arguments are rejected when null; an empty set is passed on unchanged.
            if (browseable == null) throw new ArgumentNullException("browseable");
            if (matchTypes == null) throw new ArgumentNullException("matchTypes");
            Contract.EndContractBlock();

            // The set is passed as given, so later changes to it by the caller may be seen by the
            // wrapper.
            return new TypeMatchBrowseable(browseable, matchTypes);
        }
    }
}
