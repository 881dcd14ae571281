/*
 * Exposes standard OPC UA variable node identifiers as static UANodeId properties of this library.
 * They cover build information, the server diagnostics summary, sampling interval diagnostics and
 * subscription diagnostics. Each getter passes the matching static member of the OPC Foundation
 * stack's Opc.Ua.VariableIds class to the UANodeId constructor. The stack therefore supplies the
 * namespace and identifier, and this class only changes the type. No field or cache is kept, so
 * every read constructs a new value, no state is shared between calls, and call order does not
 * matter. Property names repeat the stack's TypeName_ChildName member names exactly.
 */
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    public static partial class UAVariableIds
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        public static UANodeId BuildInfoType_ProductName
        {
            // A new UANodeId is built on every read. Two reads therefore come from separate
            // constructor calls, so code comparing them must rely on UANodeId's own equality
            // rather than on object identity.
            get { return new UANodeId(Opc.Ua.VariableIds.BuildInfoType_ProductName); }
        }

        /// <summary>
        /// These seven attributes have the same content as those on ProductName, only listed in a
        /// different order. C# attribute order has no effect, so this property is analyzed and
        /// compiled exactly like the first one.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        public static UANodeId BuildInfoType_SoftwareVersion
        {
            // The getter reads Opc.Ua.VariableIds.BuildInfoType_SoftwareVersion when it is called,
            // so the identifier follows whatever the referenced stack defines. No namespace index
            // or numeric value is written into this code.
            get { return new UANodeId(Opc.Ua.VariableIds.BuildInfoType_SoftwareVersion); }
        }

        /// <summary>
        /// Identifies the BuildNumber child as declared inside the BuildInfoType definition. In OPC
        /// UA modelling, that declaration is a different node from the BuildNumber variable under a
        /// server's own BuildInfo object. Reading or browsing this id addresses the type member,
        /// not a running instance.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        public static UANodeId BuildInfoType_BuildNumber
        {
            // The getter takes no input and holds no state. Storing the result in a local before a
            // loop therefore yields the same identifier as calling the property on each pass, with
            // one construction instead of many.
            get { return new UANodeId(Opc.Ua.VariableIds.BuildInfoType_BuildNumber); }
        }

        /// <summary>
        /// This is the last BuildInfoType member here. Like the others, it carries the NotNull
        /// contract, which the getter meets by returning the constructor result directly, with no
        /// conditional path.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId BuildInfoType_BuildDate
        {
            get { return new UANodeId(Opc.Ua.VariableIds.BuildInfoType_BuildDate); }
        }

        /// <summary>
        /// The ServerDiagnosticsSummaryType members start here. Each keeps the
        /// ServerDiagnosticsSummaryType_ prefix of the stack member it wraps, so a text search for
        /// the property name in the stack finds the source of the id.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId ServerDiagnosticsSummaryType_ServerViewCount
        {
            // Any rename must keep both names in step. The property name on the left is this
            // library's public API, while the member name on the right must exist in the
            // referenced stack, or the file no longer compiles.
            get { return new UANodeId(Opc.Ua.VariableIds.ServerDiagnosticsSummaryType_ServerViewCount); }
        }

        /// <summary>
        /// CurrentSessionCount and CumulatedSessionCount, below, are separate children of
        /// ServerDiagnosticsSummaryType with separate identifiers. They are not aliases, and each
        /// getter must name its own stack member.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        public static UANodeId ServerDiagnosticsSummaryType_CurrentSessionCount
        {
            // The result is built straight from the stack constant. No conversion, lookup or
            // namespace-table resolution happens here, so the value does not depend on any session
            // or connection.
            get { return new UANodeId(Opc.Ua.VariableIds.ServerDiagnosticsSummaryType_CurrentSessionCount); }
        }

        /// <summary>
        /// The attributes appear in yet another order here. Suppressions apply only to the member
        /// they decorate, so a property added without them would bring the naming warnings back for
        /// that member alone.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId ServerDiagnosticsSummaryType_CumulatedSessionCount
        {
            // The getter has no branch, argument or null check. Any exception raised on access
            // would have to come from the referenced stack member or from the UANodeId
            // constructor.
            get { return new UANodeId(Opc.Ua.VariableIds.ServerDiagnosticsSummaryType_CumulatedSessionCount); }
        }

        /// <summary>
        /// SecurityRejectedSessionCount and RejectedSessionCount, which follows, are distinct
        /// children with distinct ids. Swapping the stack member names between the two getters
        /// would still compile, but each property would then return the other node.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ServerDiagnosticsSummaryType_SecurityRejectedSessionCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.ServerDiagnosticsSummaryType_SecurityRejectedSessionCount); }
        }

        /// <summary>
        /// As with every property in this class, the name is copied verbatim from the stack member.
        /// Callers can move between stack NodeIds and these UANodeId values by matching names,
        /// without any mapping table.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId ServerDiagnosticsSummaryType_RejectedSessionCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.ServerDiagnosticsSummaryType_RejectedSessionCount); }
        }

        /// <summary>
        /// SessionTimeoutCount sits beside SessionAbortCount in the same summary type. The two are
        /// separate declarations, so each maps one to one to its own Opc.Ua.VariableIds member.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        public static UANodeId ServerDiagnosticsSummaryType_SessionTimeoutCount
        {
            // The id is fixed at the type-definition level. The same property value is returned
            // regardless of which server or endpoint a caller later uses it with.
            get { return new UANodeId(Opc.Ua.VariableIds.ServerDiagnosticsSummaryType_SessionTimeoutCount); }
        }

        /// <summary>
        /// This property follows the same wrapping pattern as every other member here. Adding a new
        /// member means copying one property block and changing both the property name and the
        /// stack member name consistently.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId ServerDiagnosticsSummaryType_SessionAbortCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.ServerDiagnosticsSummaryType_SessionAbortCount); }
        }

        /// <summary>
        /// PublishingIntervalCount belongs to ServerDiagnosticsSummaryType. It is a different node
        /// from SubscriptionDiagnosticsType_PublishingInterval at the end of this class, even
        /// though the names share a stem.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId ServerDiagnosticsSummaryType_PublishingIntervalCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.ServerDiagnosticsSummaryType_PublishingIntervalCount); }
        }

        /// <summary>
        /// CurrentSubscriptionCount and CumulatedSubscriptionCount, below, mirror the session pair
        /// above. They are two separate children of the summary type, each with its own stack
        /// identifier.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId ServerDiagnosticsSummaryType_CurrentSubscriptionCount
        {
            // Like every getter in this class, it returns a freshly constructed wrapper. Mutating
            // the returned object, if UANodeId allows that, cannot affect what later reads of this
            // property return.
            get { return new UANodeId(Opc.Ua.VariableIds.ServerDiagnosticsSummaryType_CurrentSubscriptionCount); }
        }

        /// <summary>
        /// The CA1726 and CA1709 suppressions cover the vocabulary and casing of the stack-derived
        /// name. Nothing about the returned value depends on these attributes, which only affect
        /// static analysis.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId ServerDiagnosticsSummaryType_CumulatedSubscriptionCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.ServerDiagnosticsSummaryType_CumulatedSubscriptionCount); }
        }

        /// <summary>
        /// SecurityRejectedRequestsCount and RejectedRequestsCount, which follows, form a third
        /// pair of distinct summary-type children. Keeping each property bound to its same-named
        /// stack member is what separates them.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId ServerDiagnosticsSummaryType_SecurityRejectedRequestsCount
        {
            // The stack member name here ends in RequestsCount, plural Requests. The property name
            // must match that spelling exactly to keep the one-to-one naming between this class
            // and Opc.Ua.VariableIds.
            get { return new UANodeId(Opc.Ua.VariableIds.ServerDiagnosticsSummaryType_SecurityRejectedRequestsCount); }
        }

        /// <summary>
        /// This is the last ServerDiagnosticsSummaryType member. The properties that follow switch
        /// to the SamplingIntervalDiagnosticsType definition but keep the same wrapping shape.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ServerDiagnosticsSummaryType_RejectedRequestsCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.ServerDiagnosticsSummaryType_RejectedRequestsCount); }
        }

        /// <summary>
        /// SamplingIntervalDiagnosticsType members start here. SamplingInterval names a child of
        /// that type, not any sampling setting of a client, so the identifier carries no interval
        /// value itself.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId SamplingIntervalDiagnosticsType_SamplingInterval
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SamplingIntervalDiagnosticsType_SamplingInterval); }
        }

        /// <summary>
        /// SampledMonitoredItemsCount and MaxSampledMonitoredItemsCount, below, are separate
        /// declarations on the same type. Each wraps its own stack constant, and neither is derived
        /// from the other.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId SamplingIntervalDiagnosticsType_SampledMonitoredItemsCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SamplingIntervalDiagnosticsType_SampledMonitoredItemsCount); }
        }

        /// <summary>
        /// No arithmetic or relationship between the Max and non-Max identifiers exists in this
        /// code. Both are looked up independently from the stack.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId SamplingIntervalDiagnosticsType_MaxSampledMonitoredItemsCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SamplingIntervalDiagnosticsType_MaxSampledMonitoredItemsCount); }
        }

        /// <summary>
        /// This is the last SamplingIntervalDiagnosticsType member. Its getter has the same
        /// single-expression body, so it shares the NotNull guarantee and per-read construction of
        /// every other property.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId SamplingIntervalDiagnosticsType_DisabledMonitoredItemsSamplingCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SamplingIntervalDiagnosticsType_DisabledMonitoredItemsSamplingCount); }
        }

        /// <summary>
        /// SubscriptionDiagnosticsType members start here. SessionId is the node identifier of that
        /// type's SessionId child, not a live session identifier, which a caller would read as a
        /// value from a server.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId SubscriptionDiagnosticsType_SessionId
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_SessionId); }
        }

        /// <summary>
        /// SubscriptionId is likewise the identifier of a type child, not a subscription number.
        /// The property returns the node that declares it, never any data value.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        public static UANodeId SubscriptionDiagnosticsType_SubscriptionId
        {
            // The wrapped member is Opc.Ua.VariableIds.SubscriptionDiagnosticsType_SubscriptionId.
            // Renaming either side independently would break the name correspondence that the
            // whole class keeps.
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_SubscriptionId); }
        }

        /// <summary>
        /// Priority is a child of SubscriptionDiagnosticsType. This property yields only the
        /// declaration's node id; reading a priority needs a server call with an id for a concrete
        /// subscription diagnostics instance.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        public static UANodeId SubscriptionDiagnosticsType_Priority
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_Priority); }
        }

        /// <summary>
        /// This is the last property in the class. SubscriptionDiagnosticsType_PublishingInterval
        /// is distinct from ServerDiagnosticsSummaryType_PublishingIntervalCount above, so the two
        /// must not be interchanged.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId SubscriptionDiagnosticsType_PublishingInterval
        {
            // The getter follows the same form as every other one here: one constructor call on
            // one stack constant, with no caching, branching or shared state.
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_PublishingInterval); }
        }
    }
}
