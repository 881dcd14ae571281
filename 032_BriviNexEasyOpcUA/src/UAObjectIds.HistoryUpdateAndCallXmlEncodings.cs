/*
 * Exposes a set of read-only static UANodeId properties on the static partial class UAObjectIds,
 * one per message or filter type named in the property. Every getter follows the same two steps:
 * it calls ContractUtils.EnsuresNotNullResult<UANodeId>() and then returns default(UANodeId). The
 * class holds no fields, caches nothing and keeps no state between calls, so the properties can be
 * read in any order, any number of times and from any thread without coordination. Callers only
 * read the values; nothing here takes input.
 */
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

using BriviNex.BaseLib.Contracts;

// ReSharper disable InconsistentNaming
// ReSharper disable UnusedMember.Global
namespace BriviNex.EasyOpc.UA
{
    // ReSharper disable once PartialTypeWithSinglePart
    /// <summary>
    /// Provides UA ObjectIds.
    /// </summary>
    public static partial class UAObjectIds
    {
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId UpdateEventDetails_Encoding_DefaultXml
        {
            // The getter takes no arguments and reads no fields. Each access runs these two
            // statements again rather than returning a stored value.
            get
            {
                // This contract call comes first in the getter, before the value is produced. It
                // is kept in that position in every property here, and a new property should place
                // it the same way, ahead of the return.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // default(UANodeId) is the default value of the UANodeId type, built fresh by the
                // language on each access rather than read from a field.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Same pattern as the property above: the contract call, then default(UANodeId). The value
        /// does not depend on which property was read before it, because no state is shared between
        /// getters.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId DeleteRawModifiedDetails_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Another member of the history-delete group. Its name is part of the public surface of
        /// UAObjectIds, so renaming it breaks every caller that refers to it by name.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId DeleteAtTimeDetails_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Identical in body to the two delete-related properties before it. Only the member name
        /// distinguishes it, and the code does nothing different depending on which of them is
        /// read.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId DeleteEventDetails_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The first of the result and request/response entries for history updates. It has the
        /// same attribute list and getter body as the detail entries above.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId HistoryUpdateResult_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// No argument, no field and no branch is involved, so there is no empty, null or
        /// out-of-range input for this getter to handle. The only work is the contract call
        /// followed by the default value.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId HistoryUpdateEventResult_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The request entry for history updates. It is read-only like every property in the class:
        /// there is no setter, so callers cannot replace the value.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId HistoryUpdateRequest_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The response entry that pairs by name with the request property above. Reading one of
        /// the pair does not affect the other, since each getter is self-contained.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId HistoryUpdateResponse_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Begins the method-call group of entries: request, result, call request and call
        /// response. All four share this same body.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId CallMethodRequest_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The same two-step getter. Because the class is static, there is no instance to construct
        /// before reading it; the type name UAObjectIds is enough, for example
        /// UAObjectIds.CallMethodResult_Encoding_DefaultXml.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId CallMethodResult_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Concurrent reads from several threads need no locking. The getter writes nothing, and
        /// default(UANodeId) is produced locally on each call.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId CallRequest_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The last entry of the call group. It follows the same contract-then-return order as
        /// every other getter in the file.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId CallResponse_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Begins the monitoring-filter group, followed by data-change, event and aggregate
        /// entries. The getter body does not differ from the groups above.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId MonitoringFilter_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Same attribute list and same getter. Nothing in the class relates this entry to the
        /// MonitoringFilter property above; the link exists only in the names.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId DataChangeFilter_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Reading this property has no side effect on the class, because the getter only makes the
        /// contract call and returns a value.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId EventFilter_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The aggregate-configuration entry. It is produced exactly like the filter entries around
        /// it and takes no configuration input despite its name.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId AggregateConfiguration_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Completes the set of filter entries. Its result entry,
        /// AggregateFilterResult_Encoding_DefaultXml, appears further down with the same body.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId AggregateFilter_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Begins the filter-result entries, which mirror the filter entries above one for one by
        /// name. Each is still an independent getter with no shared state.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId MonitoringFilterResult_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Same contract call, then the default value. The order of these property declarations in
        /// the class has no effect on their values.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId EventFilterResult_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The last filter-result entry. A new entry in this group should copy the attribute list,
        /// the contract call and the return statement exactly.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId AggregateFilterResult_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Begins the monitored-item entries: parameters, create request, create result and the
        /// create-items request.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId MonitoringParameters_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The getter body is the same two statements. There is no caching or lazy initialization,
        /// so every access repeats them.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId MonitoredItemCreateRequest_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Same pattern as the request entry before it. The request and result entries are separate
        /// properties with no link between them in code.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId MonitoredItemCreateResult_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The final property in the class, built like every other member: the NotNull and
        /// SuppressMessage attributes, the contract call, then default(UANodeId).
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId CreateMonitoredItemsRequest_Encoding_DefaultXml
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }
    }
}
