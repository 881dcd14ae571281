/*
 * Supplies UANodeId values that point at standard diagnostic variables under three object types:
 * two under ServerDiagnosticsSummaryType, four under SamplingIntervalDiagnosticsType and eighteen
 * under SubscriptionDiagnosticsType. Every property is static and getter-only, and each body has
 * the same two steps: ContractUtils.EnsuresNotNullResult declares a non-null result, then
 * UANodeIdUtils.MakeForVariable is called with a UAStandardObjectType member and the variable's
 * browse name as a string literal. This part of the class keeps no field or shared state, so the
 * properties can be read in any order. Each property name is the enum member name, an underscore,
 * and the exact string passed, so the name and the string must be edited together.
 */
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Collection of values formed from <see cref="UANodeId"/>.
    /// </summary>
    public static partial class UAVariableIds
    {
        /// <summary>
        /// ‘SecurityRejectedRequestsCount’ Variable of TypeDefinition ‘ServerDiagnosticsSummaryType’ of ServerDiagnosticsType.
        /// The number of rejected requests due to security checks for the session.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ServerDiagnosticsSummaryType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Summary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ServerDiagnosticsSummaryType_SecurityRejectedRequestsCount", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Summary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId ServerDiagnosticsSummaryType_SecurityRejectedRequestsCount
        {
            // The getter has no backing field, so every read of the property runs both statements
            // below again and returns whatever MakeForVariable produces on that call. Nothing in
            // this class stores the result between reads.
            get
            {
                // The contract call gets only the type argument UANodeId and no value, so it never
                // sees the id being returned. It sits ahead of the return, pairing with the
                // NotNull attribute on the property, and every getter in this class repeats it in
                // the same place.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Reading this property passes UAStandardObjectType.ServerDiagnosticsSummaryType
                // and the text SecurityRejectedRequestsCount. The string goes to MakeForVariable
                // exactly as written, with no trimming or case change here. If the string were
                // edited without renaming the property, the property would name one variable while
                // its id pointed at another.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.ServerDiagnosticsSummaryType, @"SecurityRejectedRequestsCount");
            }
        }

        /// <summary>
        /// ‘RejectedRequestsCount’ Variable of TypeDefinition ‘ServerDiagnosticsSummaryType’ of ServerDiagnosticsType.
        /// The number of rejected requests for the session.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ServerDiagnosticsSummaryType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Summary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ServerDiagnosticsSummaryType_RejectedRequestsCount", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Summary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId ServerDiagnosticsSummaryType_RejectedRequestsCount
        {
            // This getter has the same two-step body as the one above. Two reads of the property
            // make two separate MakeForVariable calls.
            get
            {
                // This is the same postcondition declaration as in every other getter. Removing it
                // would not change the value returned by the next line. It would only drop the
                // non-null statement that this body makes about its result.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // This uses the same object type as SecurityRejectedRequestsCount above, and only
                // the browse name differs. Tracing a read, the arguments are
                // (ServerDiagnosticsSummaryType, RejectedRequestsCount), and the second string is
                // the first one without its Security prefix. A one-word slip between these two
                // literals would silently swap the two ids.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.ServerDiagnosticsSummaryType, @"RejectedRequestsCount");
            }
        }

        /// <summary>
        /// ‘SamplingInterval’ Variable of TypeDefinition ‘SamplingIntervalDiagnosticsType’ of SessionDiagnosticsType.
        /// The current sampling interval.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Sampling")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SamplingIntervalDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sampling")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SamplingIntervalDiagnosticsType_SamplingInterval", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SamplingIntervalDiagnosticsType_SamplingInterval
        {
            // This is the first of four getters that share
            // UAStandardObjectType.SamplingIntervalDiagnosticsType, and the getter is again
            // computed on every read.
            get
            {
                // The contract line is unchanged from the getters above. Only the type argument
                // would need to change if the property type ever changed.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // A read traces to MakeForVariable(SamplingIntervalDiagnosticsType,
                // "SamplingInterval"). The browse name here repeats part of the enum member name,
                // but the two are passed separately, and the string alone picks the variable under
                // that type. The verbatim @ prefix has no effect because the literal holds no
                // backslash or quote.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SamplingIntervalDiagnosticsType, @"SamplingInterval");
            }
        }

        /// <summary>
        /// ‘SampledMonitoredItemsCount’ Variable of TypeDefinition ‘SamplingIntervalDiagnosticsType’ of SessionDiagnosticsType.
        /// The number of monitored items currently being sampled at this interval.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Sampling")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SamplingIntervalDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sampled")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SamplingIntervalDiagnosticsType_SampledMonitoredItemsCount", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SamplingIntervalDiagnosticsType_SampledMonitoredItemsCount
        {
            // This is the second getter on SamplingIntervalDiagnosticsType. Like the others, it
            // returns a UANodeId that identifies a variable, not the variable's current count.
            get
            {
                // This repeats the result declaration. The body has no branch, so the declaration
                // covers the single return that follows.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SamplingIntervalDiagnosticsType,
                // "SampledMonitoredItemsCount"). The next getter uses the same object type and the
                // same text with a Max prefix, so the two differ only in that leading word.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SamplingIntervalDiagnosticsType, @"SampledMonitoredItemsCount");
            }
        }

        /// <summary>
        /// ‘MaxSampledMonitoredItemsCount’ Variable of TypeDefinition ‘SamplingIntervalDiagnosticsType’ of SessionDiagnosticsType.
        /// The maximum number of monitored items that have been sampled at this interval.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Sampling")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SamplingIntervalDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sampled")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SamplingIntervalDiagnosticsType_MaxSampledMonitoredItemsCount", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SamplingIntervalDiagnosticsType_MaxSampledMonitoredItemsCount
        {
            // This getter follows the same pattern: it is static, it has no setter, and it calls
            // MakeForVariable on each read.
            get
            {
                // This is the same contract call as in the sibling getters, and it stays ahead of
                // the return.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SamplingIntervalDiagnosticsType,
                // "MaxSampledMonitoredItemsCount"). Dropping the Max prefix from this string would
                // make this property return an id for the same variable that
                // SampledMonitoredItemsCount names.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SamplingIntervalDiagnosticsType, @"MaxSampledMonitoredItemsCount");
            }
        }

        /// <summary>
        /// ‘DisabledMonitoredItemsSamplingCount’ Variable of TypeDefinition ‘SamplingIntervalDiagnosticsType’ of SessionDiagnosticsType.
        /// The number of monitored items requesting sampling, but are currently disabled for monitoring.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SamplingIntervalDiagnosticsType_DisabledMonitoredItemsSamplingCount", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SamplingIntervalDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Monitored")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Sampling")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SamplingIntervalDiagnosticsType_DisabledMonitoredItemsSamplingCount
        {
            // This is the last of the four SamplingIntervalDiagnosticsType getters. The block
            // after it switches to a different object type.
            get
            {
                // The contract line is unchanged. Nothing between it and the return can alter the
                // result.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SamplingIntervalDiagnosticsType,
                // "DisabledMonitoredItemsSamplingCount"). The word order in this literal,
                // Disabled, MonitoredItems, Sampling, Count, differs from the
                // SampledMonitoredItemsCount pattern just above, so it must be kept as written
                // rather than rebuilt by analogy.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SamplingIntervalDiagnosticsType, @"DisabledMonitoredItemsSamplingCount");
            }
        }

        /// <summary>
        /// ‘SessionId’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The session that owns the subscription.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Own")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_SessionId", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Owns")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_SessionId
        {
            // This starts the eighteen getters on
            // UAStandardObjectType.SubscriptionDiagnosticsType, all with the same two-statement
            // body.
            get
            {
                // This is the same postcondition declaration. In this block, only the return line
                // differs from one getter to the next.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "SessionId"). The property
                // returns an id for that variable, not the session identifier itself, so reading
                // the value is a separate step outside this getter.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"SessionId");
            }
        }

        /// <summary>
        /// ‘SubscriptionId’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The unique identifier assigned to the subscription when it is created.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "When")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_SubscriptionId", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Unique")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_SubscriptionId
        {
            // The getter holds no state. Reading SessionId and then SubscriptionId produces two
            // independent ids with no order dependence.
            get
            {
                // The non-null declaration is repeated so that each getter stands on its own. None
                // of the getters relies on another having run first.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "SubscriptionId"). Both this
                // literal and the one above end in Id and share the same object type, so the
                // leading word is the only thing that separates the two ids.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"SubscriptionId");
            }
        }

        /// <summary>
        /// ‘Priority’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The priority assigned to the subscription.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Assigned")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_Priority", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Priority")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_Priority
        {
            // This getter has the same shape. Copying it to add a new identifier under this type
            // means changing the property name, the MessageId strings in the attributes, and the
            // literal together.
            get
            {
                // This is the unchanged contract line.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "Priority"), the shortest browse
                // name in this class. As with every other getter, the literal matches the text
                // after the underscore in the property name.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"Priority");
            }
        }

        /// <summary>
        /// ‘PublishingInterval’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The interval used for publishing.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "interval")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_PublishingInterval", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Publishing")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_PublishingInterval
        {
            // This getter recomputes the id on each read, like the rest.
            get
            {
                // The contract call again precedes the single return.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "PublishingInterval"). The word
                // Interval also appears in SamplingIntervalDiagnosticsType_SamplingInterval, but
                // that getter passes a different enum member, so the two ids differ in both
                // arguments.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"PublishingInterval");
            }
        }

        /// <summary>
        /// ‘MaxKeepAliveCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The MaxKeepAliveCount assigned to the subscription.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "assigned")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_MaxKeepAliveCount", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Alive")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_MaxKeepAliveCount
        {
            // This getter has the same body pattern; MaxKeepAliveCount and MaxLifetimeCount that
            // follow are also siblings under this type.
            get
            {
                // This is the unchanged result declaration.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "MaxKeepAliveCount"). The
                // literal keeps the capital A in Alive, and it has to stay identical to the
                // property suffix.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"MaxKeepAliveCount");
            }
        }

        /// <summary>
        /// ‘MaxLifetimeCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The MaxLifetimeCount assigned to the subscription.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_MaxLifetimeCount", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "assigned")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Lifetime")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_MaxLifetimeCount
        {
            // This is the same getter pattern as its neighbours.
            get
            {
                // The contract line is the same as in the getters above.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "MaxLifetimeCount"). Lifetime is
                // one word here, written with a lowercase t, which differs from the two-part
                // KeepAlive above.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"MaxLifetimeCount");
            }
        }

        /// <summary>
        /// ‘MaxNotificationsPerPublish’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The maximum number of notifications per publish.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Publish")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_MaxNotificationsPerPublish", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "per")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_MaxNotificationsPerPublish
        {
            // This getter carries no cache and no argument check, because it takes no input.
            get
            {
                // This is the same postcondition declaration.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "MaxNotificationsPerPublish").
                // The plural Notifications and the word Per are part of the browse name as written
                // and are passed through unchanged.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"MaxNotificationsPerPublish");
            }
        }

        /// <summary>
        /// ‘PublishingEnabled’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// Whether publishing is enabled.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Enabled")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_PublishingEnabled", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Whether")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_PublishingEnabled
        {
            // This getter returns a UANodeId for the PublishingEnabled variable, not the flag's
            // true or false value.
            get
            {
                // This is the same non-null declaration as in the other getters.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "PublishingEnabled"). This is
                // one of two literals in this block that begin with Publishing; the other is
                // PublishingInterval.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"PublishingEnabled");
            }
        }

        /// <summary>
        /// ‘ModifyCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The total number of Modify requests received.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "received")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_ModifyCount", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "total")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_ModifyCount
        {
            // This starts a run of three getters for ModifyCount, EnableCount and DisableCount,
            // which differ only in their leading word.
            get
            {
                // The contract line is unchanged.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "ModifyCount").
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"ModifyCount");
            }
        }

        /// <summary>
        /// ‘EnableCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The total number of Enable requests received.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "received")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_EnableCount", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "total")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_EnableCount
        {
            // This getter has the same pattern as ModifyCount above.
            get
            {
                // This is the same declaration, placed before the return.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "EnableCount"). This differs
                // from the next getter's literal only by the Dis prefix, so the two are easy to
                // transpose when edited.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"EnableCount");
            }
        }

        /// <summary>
        /// ‘DisableCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The total number of Disable requests received.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "received")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_DisableCount", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "total")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_DisableCount
        {
            // This is the last of the Modify, Enable and Disable trio.
            get
            {
                // This is the unchanged contract call.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "DisableCount").
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"DisableCount");
            }
        }

        /// <summary>
        /// ‘RepublishRequestCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The total number of Republish requests received.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "received")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_RepublishRequestCount", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "total")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_RepublishRequestCount
        {
            // This starts three getters whose browse names begin with Republish.
            get
            {
                // This is the same non-null declaration.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "RepublishRequestCount"). The
                // next two literals insert Message into this name, once before Request and once in
                // place of it, so each of the three must be checked word by word.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"RepublishRequestCount");
            }
        }

        /// <summary>
        /// ‘RepublishMessageRequestCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The number of requests that re-sent a message.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "resent")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_RepublishMessageRequestCount", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Re")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_RepublishMessageRequestCount
        {
            // This getter has the same body; it is the second of the Republish trio.
            get
            {
                // The contract line is unchanged.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "RepublishMessageRequestCount"),
                // which is RepublishRequestCount with Message inserted after Republish.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"RepublishMessageRequestCount");
            }
        }

        /// <summary>
        /// ‘RepublishMessageCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The number of messages sent due to Republish requests, or via the Service_Publish ‘available sequence numbers’ parameter.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Service")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_RepublishMessageCount", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Re")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_RepublishMessageCount
        {
            // This is the third Republish getter, and it is again computed on every read.
            get
            {
                // This is the same postcondition declaration.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "RepublishMessageCount"), which
                // is the previous literal without the word Request.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"RepublishMessageCount");
            }
        }

        /// <summary>
        /// ‘TransferRequestCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The total number of Republish requests received.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Transfer")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_TransferRequestCount", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Re")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_TransferRequestCount
        {
            // This starts three getters whose browse names begin with Transfer.
            get
            {
                // This is the unchanged contract call.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "TransferRequestCount"). It
                // follows the same Request and Count ending as RepublishRequestCount and
                // PublishRequestCount, with a different leading word.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"TransferRequestCount");
            }
        }

        /// <summary>
        /// ‘TransferredToAltClientCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The number of times the subscription has been transferred to another Client.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Transferred")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_TransferredToAltClientCount", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Alt")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_TransferredToAltClientCount
        {
            // This getter has the same pattern; TransferredToAltClientCount and
            // TransferredToSameClientCount form a pair.
            get
            {
                // This is the same result declaration.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "TransferredToAltClientCount").
                // The literal spells Transferred with a double r and uses Alt as written.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"TransferredToAltClientCount");
            }
        }

        /// <summary>
        /// ‘TransferredToSameClientCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The number of times the subscription has been transferred back to the same Client.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Transferred")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_TransferredToSameClientCount", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Same")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_TransferredToSameClientCount
        {
            // This is the second getter in the Transferred pair. Its attribute order differs from
            // the others, which does not affect the returned id.
            get
            {
                // This is the unchanged contract line.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "TransferredToSameClientCount").
                // Only the word Same separates this literal from TransferredToAltClientCount
                // above.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"TransferredToSameClientCount");
            }
        }

        /// <summary>
        /// ‘PublishRequestCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The total number of Publish requests received.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "received")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionDiagnosticsType_PublishRequestCount", Justification = "This is to conform to UA specification XML.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ua")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "total")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Approved.")]
        public static UANodeId SubscriptionDiagnosticsType_PublishRequestCount
        {
            // This is the last getter in this part of the class, with the same static, getter-only
            // shape.
            get
            {
                // This is the same non-null declaration, ahead of the only return.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The arguments are (SubscriptionDiagnosticsType, "PublishRequestCount"). Publish
                // here has no ing ending, unlike PublishingInterval and PublishingEnabled, so this
                // literal must not be aligned with those when edited.
                return UANodeIdUtils.MakeForVariable(UAStandardObjectType.SubscriptionDiagnosticsType, @"PublishRequestCount");
            }
        }
    }
}
