/*
 * Declares the operations an OPC DA client offers to older code being migrated: listing computers
 * and servers, browsing item and branch identifiers, reads and writes of one item or a tag array,
 * the same done through a completion callback, and subscriptions. Within each family, the
 * overloads add trailing arguments one at a time (a Common.DataLocation, then a timeout in
 * seconds), so callers can leave them out. Every item operation takes pc and opc first to name the
 * computer and the server. Subscribe and Unsubscribe take no delegate; the only one in the
 * subscription members is the Common.NewDataEvent given to SetSubscriptionCallback. The interface
 * is obsolete, and its contracts are declared on ISwtbOPCDABasicContract.
 */
using System;

using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

using BriviNex.EasyOpc.Data;

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    /// <summary>
    /// ToBeRemoved.
    /// </summary>
    [Obsolete("This class is only made available to assist in migrating older code.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "ToBeRemoved.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Opc", Justification = "ToBeRemoved.")]
    [ContractClass(typeof(ISwtbOPCDABasicContract))]
    public interface ISwtbOPCDABasic
    {
        /// <summary>
        /// No computer is named here, unlike the overload below that takes computerName. The result
        /// is annotated non-null, so callers can iterate it without a null check.
        /// </summary>
        [NotNull]
        string[] BrowseServers();

        [NotNull]
        string[] BrowseServers([NotNull] string computerName);

        /// <summary>
        /// networkToSearch must not be null, and the returned array is annotated non-null.
        /// </summary>
        [NotNull]
        string[] BrowseComputers([NotNull] string networkToSearch);

        /// <summary>
        /// Single-item write returns an int. pc, opc and itemId must be non-null, but value may be
        /// null.
        /// </summary>
        int Write([NotNull] string pc, [NotNull] string opc, [NotNull] string itemId, [CanBeNull] object value);

        /// <summary>
        /// Same as the overload above, with an explicit Common.DataLocation.
        /// </summary>
        int Write([NotNull] string pc, [NotNull] string opc, [NotNull] string itemId, [CanBeNull] object value,
            Common.DataLocation location);

        /// <summary>
        /// secondsTimeout is a plain int count of seconds, not a TimeSpan.
        /// </summary>
        int Write([NotNull] string pc, [NotNull] string opc, [NotNull] string itemId, [CanBeNull] object value,
            Common.DataLocation location, int secondsTimeout);

        /// <summary>
        /// Results come back through two out arrays instead of a return value, which is why CA1021
        /// is suppressed. Both arrays are annotated non-null.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters",
            Justification = "ToBeRemoved.")]
        void BrowseItems([NotNull] string pc, [NotNull] string opc, [NotNull] out string[] itemIds,
              [NotNull] out string[] names);

        /// <summary>
        /// This location is a string browse position, a different type from the Common.DataLocation
        /// taken by Read and Write.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters",
            Justification = "ToBeRemoved.")]
        void BrowseItems([NotNull] string pc, [NotNull] string opc,
                   [NotNull] string location, [NotNull] out string[] itemIds, [NotNull] out string[] names);

        /// <summary>
        /// Same out-array shape as BrowseItems, but it returns branches rather than items.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters",
            Justification = "ToBeRemoved.")]
        void BrowseBranches([NotNull] string pc, [NotNull] string opc,
                      [NotNull] out string[] itemIds, [NotNull] out string[] names);

        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters",
            Justification = "ToBeRemoved.")]
        void BrowseBranches([NotNull] string pc, [NotNull] string opc,
               [NotNull] string location, [NotNull] out string[] itemIds, [NotNull] out string[] names);

        /// <summary>
        /// A single read returns one ITagVTQ, annotated non-null.
        /// </summary>
        [NotNull]
        ITagVTQ Read([NotNull] string pc, [NotNull] string opc, [NotNull] string itemId);

        [NotNull]
        ITagVTQ Read([NotNull] string pc, [NotNull] string opc,
               [NotNull] string itemId, Common.DataLocation location);

        [NotNull]
        ITagVTQ Read([NotNull] string pc, [NotNull] string opc,
               [NotNull] string itemId, Common.DataLocation location, int secondsTimeout);

        /// <summary>
        /// Array overloads take the item identifiers as string[] named tags and return an
        /// ITagVTQ[].
        /// </summary>
        [NotNull]
        ITagVTQ[] Read([NotNull] string pc, [NotNull] string opc, [NotNull] string[] tags);

        [NotNull]
        ITagVTQ[] Read([NotNull] string pc, [NotNull] string opc,
            [NotNull] string[] tags, Common.DataLocation location);

        [NotNull]
        ITagVTQ[] Read([NotNull] string pc, [NotNull] string opc,
            [NotNull] string[] tags, Common.DataLocation location, int secondsTimeout);

        /// <summary>
        /// Callback-based read that returns nothing. The Common.AsyncComplete delegate is required,
        /// while tag is an arbitrary caller object that may be null.
        /// </summary>
        void ReadAsync([NotNull] string pc, [NotNull] string opc,
                       [NotNull] string itemId, [NotNull] Common.AsyncComplete callbackMethod,
                       Common.DataLocation location, int secondsTimeout, [CanBeNull] object tag);

        void ReadAsync([NotNull] string pc, [NotNull] string opc,
                       [NotNull] string itemId, [NotNull] Common.AsyncComplete callbackMethod,
                       Common.DataLocation location, [CanBeNull] object tag);

        void ReadAsync([NotNull] string pc, [NotNull] string opc,
            [NotNull] string itemId, [NotNull] Common.AsyncComplete callbackMethod, [CanBeNull] object tag);

        /// <summary>
        /// timeoutSeconds here has the role that secondsTimeout has in the single-item overloads.
        /// </summary>
        void ReadAsync([NotNull] string pc, [NotNull] string opc,
              [NotNull] string[] tags, [NotNull] Common.AsyncComplete callbackMethod,
              Common.DataLocation location, int timeoutSeconds, [CanBeNull] object tag);

        void ReadAsync([NotNull] string pc, [NotNull] string opc,
                       [NotNull] string[] tags, [NotNull] Common.AsyncComplete callbackMethod,
                       Common.DataLocation location, [CanBeNull] object tag);

        void ReadAsync([NotNull] string pc, [NotNull] string opc,
                       [NotNull] string[] tags, [NotNull] Common.AsyncComplete callbackMethod, [CanBeNull] object tag);

        /// <summary>
        /// Callback-based write; like ReadAsync, it returns nothing and passes an optional tag
        /// object along with the required callback.
        /// </summary>
        void WriteAsync([NotNull] string pc, [NotNull] string opc,
                        [NotNull] string itemId, [CanBeNull] object value, [NotNull] Common.AsyncComplete callbackMethod, Common.DataLocation location, int secondsTimeout, [CanBeNull] object tag);

        void WriteAsync([NotNull] string pc, [NotNull] string opc,
                 [NotNull] string itemId, [CanBeNull] object value, [NotNull] Common.AsyncComplete callbackMethod, Common.DataLocation location, [CanBeNull] object tag);

        void WriteAsync([NotNull] string pc, [NotNull] string opc,
                 [NotNull] string itemId, [CanBeNull] object value, [NotNull] Common.AsyncComplete callbackMethod, [CanBeNull] object tag);

        /// <summary>
        /// Items and values arrive as two separate arrays. The values parameter is named value here
        /// and values in the shortest overload.
        /// </summary>
        void WriteAsync([NotNull] string pc, [NotNull] string opc,
                [NotNull] string[] tags, [NotNull] object[] value, [NotNull] Common.AsyncComplete callbackMethod, Common.DataLocation location, int secondsTimeout, [CanBeNull] object tag);

        void WriteAsync([NotNull] string pc, [NotNull] string opc,
                 [NotNull] string[] tags, [NotNull] object[] value, [NotNull] Common.AsyncComplete callbackMethod, Common.DataLocation location, [CanBeNull] object tag);

        void WriteAsync([NotNull] string pc, [NotNull] string opc,
                 [NotNull] string[] tags, [NotNull] object[] values, [NotNull] Common.AsyncComplete callbackMethod, [CanBeNull] object tag);

        /// <summary>
        /// The multi-item synchronous write returns an int[] instead of the single int of the
        /// one-item form.
        /// </summary>
        [NotNull]
        int[] Write([NotNull] string pc, [NotNull] string opc,
                    [NotNull] string[] tags, [NotNull] object[] values);

        [NotNull]
        int[] Write([NotNull] string pc, [NotNull] string opc,
               [NotNull] string[] tags, [NotNull] object[] values, Common.DataLocation location);

        [NotNull]
        int[] Write([NotNull] string pc, [NotNull] string opc,
                    [NotNull] string[] tags, [NotNull] object[] values, Common.DataLocation location, int secondsTimeout);

        /// <summary>
        /// scanRate is an int. The overload below adds a float deadband, matching the ScanRate and
        /// Deadband properties on ITagVTQ.
        /// </summary>
        void Subscribe([NotNull] string pc, [NotNull] string opc,
                       [NotNull] string itemId, int scanRate, [CanBeNull] object tag);

        void Subscribe([NotNull] string pc, [NotNull] string opc,
                       [NotNull] string itemId, int scanRate, float deadband, [CanBeNull] object tag);

        /// <summary>
        /// Takes the same pc, opc, itemId and tag as Subscribe, but no scan rate or deadband.
        /// </summary>
        void Unsubscribe([NotNull] string pc, [NotNull] string opc,
                         [NotNull] string itemId, [CanBeNull] object tag);

        /// <summary>
        /// callback is annotated as nullable, so null is an accepted argument.
        /// </summary>
        void SetSubscriptionCallback([CanBeNull] Common.NewDataEvent callback);
    }
}
