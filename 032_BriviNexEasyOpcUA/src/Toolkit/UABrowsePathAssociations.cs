/*
 * Keeps a cache that maps browse paths to private records, each holding a resolved node id, an
 * exception, or neither. Records carry an invariant that a present node id is not the null id.
 * Clear and ClearNegatives both call one Clear overload that takes a flag, and differ only in the
 * flag. SetAssociation checks its arguments with contract preconditions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.AddressSpace;

// ReSharper disable CSharpWarnings::CS0618
namespace BriviNex.EasyOpc.UA.Toolkit
{
  internal partial class UABrowsePathAssociations
  {
    #region Nested type: UABrowsePathRecord
    /// <summary>
    /// Holds the outcome of resolving one browse path; Exception and NodeId may each be null.
    /// </summary>
    private class UABrowsePathRecord
    {
      [CanBeNull]
      public Exception Exception
      {
        [DebuggerStepThrough]
        get;
        [DebuggerStepThrough]
        set;
      }

      [CanBeNull]
      public UANodeId NodeId
      {
        [DebuggerStepThrough]
        get;
        [DebuggerStepThrough]
        set;
      }

      #region Object Invariant
      [UsedImplicitly, ContractInvariantMethod]
      private void ObjectInvariant()
      {
        // A record may lack a node id, but a node id that is present must not be the null id.
        Contract.Invariant((NodeId == null) || !NodeId.IsNull);
      }
      #endregion
    }
    #endregion

    /// <summary>
    /// Each browse path key maps to one record, so a path has at most one stored outcome.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
    [NotNull]
    private readonly Dictionary<UABrowsePath, UABrowsePathRecord> _browsePathRecordDictionary = new Dictionary<UABrowsePath, UABrowsePathRecord>();

    /// <summary>
    /// Clears all association information.
    /// </summary>
    public void Clear()
    {
      Clear(false);
    }

    /// <summary>
    /// Clears only the association information that are negatives.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    public void ClearNegatives()
    {
      Clear(true);
    }

    /// <summary>
    /// Stores the NodeId association for a given browse path.
    /// </summary>
    /// <param name="exception">The exception that happened.</param>
    /// <param name="nodeId">The NodeId. Positive association.</param>
    /// <param name="browsePath">The browse path.</param>
    public void SetAssociation([CanBeNull] Exception exception, [CanBeNull] UANodeId nodeId, [NotNull] UABrowsePath browsePath)
    {
      // A null nodeId is allowed; a non-null one must not be the null id, which matches the record
      // invariant.
      Contract.Requires((nodeId == null) || (!nodeId.IsNull));
      ContractUtils.RequiresNotNull(browsePath, "browsePath");
      Contract.Requires(!browsePath.IsNull);
    }

    #region Auxiliary Methods
    private static bool IsValidPath([CanBeNull] UABrowsePath path)
    {
      // A path is valid only when it is non-null, is not the null path, and is not empty.
      return (path != null) && (!path.IsNull) && (!path.IsEmpty);
    }

    private static bool IsValidRecord([CanBeNull] UABrowsePathRecord record)
    {
      // This applies the record invariant to a single record, so a record that holds only an
      // exception still passes.
      return (record != null) && ((record.NodeId == null) || !record.NodeId.IsNull);
    }
    #endregion
  }
}
