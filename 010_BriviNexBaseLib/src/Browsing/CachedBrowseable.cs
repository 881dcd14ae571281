using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Browsing
{
	/// <summary>
	/// A <see cref="IBrowseable"/> that caches results of another <see cref="IBrowseable"/>.
	/// </summary>
	[ComVisible(false)]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	public class CachedBrowseable : DelegatingBrowseable
	{
		/// <summary>
		/// Serialization.
		/// </summary>
		[NotNull]
		private readonly object _serialize = new object();

		/// <summary>
		/// The cache of results of <see cref="BrowseBranches"/> and related methods.
		/// </summary>
		[NotNull]
		private readonly IDictionary<BrowseNodesCacheKey, BrowseNodesCacheValue> _browseBranchesCache =
			new Dictionary<BrowseNodesCacheKey, BrowseNodesCacheValue>();

		/// <summary>
		/// The cache of results of <see cref="BrowseLeaves"/> and related methods.
		/// </summary>
		[NotNull]
		private readonly IDictionary<BrowseNodesCacheKey, BrowseNodesCacheValue> _browseLeavesCache =
			new Dictionary<BrowseNodesCacheKey, BrowseNodesCacheValue>();

		/// <summary>
		/// The cache of results of <see cref="HasChildren"/> and related methods.
		/// </summary>
		[NotNull]
		private readonly IDictionary<object, HasChildrenCacheValue> _hasChildrenCache =
			new Dictionary<object, HasChildrenCacheValue>();

		/// <summary>
		/// Represents cache key for the nodes results.
		/// </summary>
		private class BrowseNodesCacheKey
		{
			/// <summary>
			/// The parent is required because the hash code below calls into it; the filter may be
			/// null and then counts as "no filter".
			/// </summary>
			public BrowseNodesCacheKey([NotNull] object parentNode, [CanBeNull] object nodeFilter)
			{
				ContractUtils.RequiresNotNull(parentNode, "parentNode");
				this.ParentNode = parentNode;
				this.NodeFilter = nodeFilter;
			}

			/// <summary>
			/// Parent node.
			/// </summary>
			[NotNull]
			public object ParentNode { get; private set; }

			/// <summary>
			/// Node filter.
			/// </summary>
			[CanBeNull]
			public object NodeFilter { get; private set; }

			/// <summary>
			/// The exact type check makes a key never equal to an instance of a derived type, so
			/// equality stays symmetric.
			/// </summary>
			public override bool Equals([CanBeNull] object obj)
			{
				if (ReferenceEquals(null, obj)) return false;
				if (ReferenceEquals(this, obj)) return true;
				if (obj.GetType() != this.GetType()) return false;
				return this.Equals((BrowseNodesCacheKey)obj);
			}

			/// <summary>
			/// Compares this object for equality with another <see cref="BrowseNodesCacheKey"/> object.
			/// </summary>
			/// <param name="other">The other object.</param>
			/// <returns>True if they are equal.</returns>
			protected bool Equals([NotNull] BrowseNodesCacheKey other)
			{
				ContractUtils.RequiresNotNull(other, "other");
				// Object.Equals is used so that null filters compare equal to each other and node
				// types can supply their own equality.
				return
					Equals(this.ParentNode, other.ParentNode) &&
						Equals(this.NodeFilter, other.NodeFilter);
			}

			/// <summary>
			/// Gets a hash code for this object.
			/// </summary>
			/// <returns>A hash code.</returns>
			public override int GetHashCode()
			{
				// Multiplying by a prime before the XOR spreads the parent hash, so that swapping
				// the parent and filter values rarely gives the same hash. A null filter adds 0.
				return (this.ParentNode.GetHashCode() * 397) ^ (this.NodeFilter != null ? this.NodeFilter.GetHashCode() : 0);
			}

			/// <summary>
			/// Equality operator.
			/// </summary>
			/// <param name="left">The first operand.</param>
			/// <param name="right">The second operand.</param>
			/// <returns>True if they are equal.</returns>
			public static bool operator ==([CanBeNull] BrowseNodesCacheKey left, [CanBeNull] BrowseNodesCacheKey right)
			{
				// Object.Equals handles null on either side and then dispatches to the override
				// above, so the operators never recurse into themselves.
				return Equals(left, right);
			}

			/// <summary>
			/// Inequality operator.
			/// </summary>
			/// <param name="left">The first operand.</param>
			/// <param name="right">The second operand.</param>
			/// <returns>True if they are not the same.</returns>
			public static bool operator !=([CanBeNull] BrowseNodesCacheKey left, [CanBeNull] BrowseNodesCacheKey right)
			{
				return !Equals(left, right);
			}

			/// <summary>
			/// Represents the invariants of the system.
			/// </summary>
			[ContractInvariantMethod]
			[UsedImplicitly]
			private void ObjectInvariant()
			{
				Contract.Invariant(this.ParentNode != null);
			}
		}

		/// <summary>
		/// Represents cache value for the nodes.
		/// </summary>
		private class BrowseNodesCacheValue
		{
			public BrowseNodesCacheValue(
				[NotNull] IEnumerable<object> nodes,
				[NotNull] IEnumerable<Exception> exceptions)
			{
				ContractUtils.RequiresNotNull(nodes, "nodes");
				ContractUtils.RequiresNotNull(exceptions, "exceptions");

				// Stored as given; whatever enumerable is cached here is handed back on later
				// hits, so it should already be materialized.
				this.Nodes = nodes;
				this.Exceptions = exceptions;
			}

			[NotNull]
			public IEnumerable<object> Nodes { get; private set; }

			[NotNull]
			public IEnumerable<Exception> Exceptions { get; private set; }

			/// <summary>
			/// Represents the invariants of the system.
			/// </summary>
			[ContractInvariantMethod]
			[UsedImplicitly]
			[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
			private void ObjectInvariant()
			{
				Contract.Invariant(this.Nodes != null);
				Contract.Invariant(this.Exceptions != null);
			}
		}

		/// <summary>
		/// Represents cache value for "has children" results.
		/// </summary>
		private class HasChildrenCacheValue
		{
			public HasChildrenCacheValue(bool parentHasChildren, [NotNull] IEnumerable<Exception> exceptions)
			{
				ContractUtils.RequiresNotNull(exceptions, "exceptions");

				// The exceptions are cached along with the result, so a repeated query reports the
				// same failures without asking the source again.
				this.ParentHasChildren = parentHasChildren;
				this.Exceptions = exceptions;
			}

			public bool ParentHasChildren { get; private set; }

			[NotNull]
			public IEnumerable<Exception> Exceptions { get; private set; }

			/// <summary>
			/// Represents the invariants of the system.
			/// </summary>
			[ContractInvariantMethod]
			[UsedImplicitly]
			[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
			private void ObjectInvariant()
			{
				Contract.Invariant(this.Exceptions != null);
			}
		}

		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="CachedBrowseable"/> class.
		/// </summary>
		/// <param name="baseBrowseable">The browseable object that this object will cache results for.</param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public CachedBrowseable([NotNull] IBrowseable baseBrowseable)
			: base(baseBrowseable)
		{
			// Repeats the base constructor's precondition so the contract tools see it on this
			// type too.
			ContractUtils.RequiresNotNull(baseBrowseable, "baseBrowseable");
		}
		#endregion

		#region Implementation of IBrowseable

		/// <summary>
		/// Browses the branches through the base browseable once per parent node and filter; later calls
		/// are answered from the cache until it is invalidated.
		/// </summary>
		public override void BrowseBranches(object parentNode, object nodeFilter, out IEnumerable<object> branches, out IEnumerable<Exception> exceptions)
		{
			BrowseNodesCacheValue value = this.GetOrBrowse(this._browseBranchesCache, parentNode, nodeFilter, base.BrowseBranches);
			branches = value.Nodes;
			exceptions = value.Exceptions;
		}

		/// <summary>
		/// Browses the leaves through the base browseable once per parent node and filter; later calls
		/// are answered from the cache until it is invalidated.
		/// </summary>
		public override void BrowseLeaves(object parentNode, object nodeFilter, out IEnumerable<object> leaves, out IEnumerable<Exception> exceptions)
		{
			BrowseNodesCacheValue value = this.GetOrBrowse(this._browseLeavesCache, parentNode, nodeFilter, base.BrowseLeaves);
			leaves = value.Nodes;
			exceptions = value.Exceptions;
		}

		/// <summary>
		/// Determines through the base browseable once per parent node whether it has children; later calls
		/// are answered from the cache until it is invalidated.
		/// </summary>
		public override void HasChildren(object parentNode, out bool parentHasChildren, out IEnumerable<Exception> exceptions)
		{
			HasChildrenCacheValue value;
			lock (this._serialize)
			{
				if (!this._hasChildrenCache.TryGetValue(parentNode, out value))
				{
					bool baseHasChildren;
					IEnumerable<Exception> baseExceptions;
					base.HasChildren(parentNode, out baseHasChildren, out baseExceptions);
					value = new HasChildrenCacheValue(baseHasChildren, baseExceptions.ToList());
					this._hasChildrenCache.Add(parentNode, value);
				}
			}
			parentHasChildren = value.ParentHasChildren;
			exceptions = value.Exceptions;
		}

		private delegate void BrowseNodesFunction(object parentNode, object nodeFilter, out IEnumerable<object> nodes, out IEnumerable<Exception> exceptions);

		[NotNull]
		private BrowseNodesCacheValue GetOrBrowse([NotNull] IDictionary<BrowseNodesCacheKey, BrowseNodesCacheValue> cache,
			[NotNull] object parentNode, [CanBeNull] object nodeFilter, [NotNull] BrowseNodesFunction browseNodes)
		{
			var key = new BrowseNodesCacheKey(parentNode, nodeFilter);
			lock (this._serialize)
			{
				BrowseNodesCacheValue value;
				if (!cache.TryGetValue(key, out value))
				{
					IEnumerable<object> nodes;
					IEnumerable<Exception> exceptions;
					browseNodes(parentNode, nodeFilter, out nodes, out exceptions);
					// Materialized, so that the base browseable is not asked again when the result is enumerated.
					value = new BrowseNodesCacheValue(nodes.ToList(), exceptions.ToList());
					cache.Add(key, value);
				}
				return value;
			}
		}

		/// <summary>
		/// Invalidates the cache of browseable object.
		/// </summary>
		/// <param name="parentNode">The parent node, for which the cache should be invalidated.</param>
		public override void InvalidateCache(object parentNode)
		{
			// IMPLEMENTATION NOTE
			// We are ignoring the parentNode parameter, but this is actually just an optimization.
			// If we had an implementation that was able to store the parent node with its cache
			// quickly enough to be looked up, we could be able to invalidate only specified
			// parent node cache.
			lock (this._serialize)
			{
				// All three caches are cleared under one lock so that a reader never sees a partly
				// invalidated state.
				this._browseBranchesCache.Clear();
				this._browseLeavesCache.Clear();
				this._hasChildrenCache.Clear();
			}

			// Called after the lock is released so the wrapped source does its own invalidation
			// without holding this object's lock.
			base.InvalidateCache(parentNode);
		}
		#endregion

		#region Contracts

		/// <summary>
		/// Represents the invariants of the system.
		/// </summary>
		[ContractInvariantMethod]
		[UsedImplicitly]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		private void ObjectInvariant()
		{
			// The dictionaries are readonly and created inline, so these hold for the whole
			// lifetime of the object.
			Contract.Invariant(this._browseBranchesCache != null);
			Contract.Invariant(this._browseLeavesCache != null);
			Contract.Invariant(this._hasChildrenCache != null);
			Contract.Invariant(this._serialize != null);
		}
		#endregion
	}
}
