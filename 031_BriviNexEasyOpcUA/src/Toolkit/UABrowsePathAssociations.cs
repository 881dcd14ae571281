namespace BriviNex.EasyOpc.UA.Toolkit
{
	#region Using directives

	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using JetBrains.Annotations;
	using System.Diagnostics.CodeAnalysis;

	using BriviNex.BaseLib.Collections.Generic.Extensions;

	using BriviNex.BaseLib.Extensions;
	using BriviNex.BaseLib.Linq;

	using BriviNex.EasyOpc.UA.AddressSpace;

	#endregion

	/// <summary>
	/// Associations between browse paths and node IDs.
	/// </summary>
	internal class UABrowsePathAssociations
	{
		/// <summary>
		/// Clears the associations.
		/// </summary>
		public void Clear()
		{
			// Removes both successful and failed resolutions.
			Clear(false);
		}

		/// <summary>
		/// Clears the associations.
		/// </summary>
		/// <param name="negativesOnly">Flag indicating that only associations that represent reference resolution failure are to be removed.</param>
		public void Clear(bool negativesOnly)
		{
			if (!negativesOnly)
			{
				_browsePathRecordDictionary.Clear();
			}
			else
			{
				// Enumerate through all the associations...
				foreach (var pair in _browsePathRecordDictionary.ToList())
				{
					// ... to find the ones that represent unsuccessful node ID resolution ...
					var record = pair.Value;
					// A non-null exception marks a failed resolution, a negative association.
					if (record.Exception != null)
					{
						// ... and remove them.
						var browsePath = pair.Key;
						// Enumeration runs over a ToList snapshot, because removing from a
						// dictionary while enumerating it directly throws.
						_browsePathRecordDictionary.RemoveExisting(browsePath);
					}
				}
			}
		}


		/// <summary>
		/// Clears the negative associations.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public void ClearNegatives()
		{
			Clear(true);
		}

		/// <summary>
		/// Finds the node ID associated with a browse path.
		/// </summary>
		/// <param name="browsePath">The browse path to look up.</param>
		/// <param name="exception">The exception recorded for the browse path, if any.</param>
		/// <param name="nodeId">The node ID recorded for the browse path, if any.</param>
		/// <returns>Flag indicating that an association has been found.</returns>
		public bool FindNodeId([NotNull] UABrowsePath browsePath, [CanBeNull] out Exception exception,
			[CanBeNull] out UANodeId nodeId)
		{
			// An empty browse path resolves to its starting node without a lookup; such paths are
			// never stored.
			if (browsePath.IsEmpty)
			{
				exception = null;
				nodeId = browsePath.StartingNodeId;
				return true;
			}
			UABrowsePathRecord record;
			// With no association, both outputs are null and the result is false. A stored
			// negative returns true with the exception set.
			if (!_browsePathRecordDictionary.TryGetValue(browsePath, out record))
			{
				exception = null;
				nodeId = null;
				return false;
			}
			exception = record.Exception;
			nodeId = record.NodeId;
			return true;
		}

		/// <summary>
		/// Sets the association of a browse path with a node ID or an exception.
		/// </summary>
		/// <param name="exception">The exception from resolving the browse path, if any.</param>
		/// <param name="nodeId">The node ID the browse path resolves to, if any.</param>
		/// <param name="browsePath">The browse path.</param>
		public void SetAssociation(
			[CanBeNull] Exception exception, [CanBeNull] UANodeId nodeId, [NotNull] UABrowsePath browsePath)
		{
			if (browsePath.IsEmpty)
			{
				// Empty paths are answered directly by FindNodeId, so they are not stored.
				return;
			}
			var record = new UABrowsePathRecord()
			{
				NodeId = nodeId,
				Exception = exception
			};
			// Replaces any earlier record, positive or negative, for the same path.
			_browsePathRecordDictionary[browsePath] = record;
		}

		/// <summary>
		/// Associations between browse paths and node IDs.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		[NotNull]
		private readonly Dictionary<UABrowsePath, UABrowsePathRecord> _browsePathRecordDictionary =
			new Dictionary<UABrowsePath, UABrowsePathRecord>();


		private class UABrowsePathRecord
		{
			[CanBeNull]
			public Exception Exception { get; set; }

			[CanBeNull]
			public UANodeId NodeId { get; set; }
		}

		private static bool IsValidBrowsePath(UABrowsePath path)
		{
			return (path != null) && (!path.IsNull) && (!path.IsEmpty);
		}

		private static bool IsValidRecord(UABrowsePathRecord record)
		{
			return (record != null) && ((record.NodeId == null) || (!record.NodeId.IsNull));
		}
	}
}
