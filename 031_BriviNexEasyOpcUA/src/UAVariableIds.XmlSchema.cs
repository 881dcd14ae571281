/*
 * Exposes a fixed set of OPC UA variable node identifiers from the core stack's XmlSchema group as
 * read-only static properties of the library's own UANodeId type. Each getter wraps the
 * Core.VariableIds member of the same name in a newly constructed UANodeId, so callers can use
 * these identifiers without touching the Opc.Ua types. The class has no fields and no static
 * constructor, and its getters need no call order: any property may be read at any time and as
 * often as wanted. The attributes carry only analyzer and null-annotation metadata and do not
 * change what the getters return.
 */
using JetBrains.Annotations;

using CA = System.Diagnostics.CodeAnalysis;
using Core = Opc.Ua;

using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Provides well-known variable <see cref="UANodeId"/> instances and other constants related to them.
    /// </summary>
    public static partial class UAVariableIds
    {
        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_SimpleAttributeOperand"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_SimpleAttributeOperand
        {
            // A new UANodeId is built on every read rather than cached. Two reads of this property
            // therefore never return the same object reference, so code must not rely on reference
            // equality to recognise this node.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_SimpleAttributeOperand); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_HistoryEvent"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_HistoryEvent
        {
            // The constructor argument is taken straight from Core.VariableIds under the identical
            // name. Whatever identifier the core stack defines for HistoryEvent is what the
            // wrapper carries; no namespace index or identifier value is chosen here.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_HistoryEvent); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_MonitoringFilter"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_MonitoringFilter
        {
            // The NotNull annotation holds by construction. The body is a single new expression,
            // and in C# a new expression either yields an object or throws; it cannot produce
            // null.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_MonitoringFilter); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_EventFilter"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_EventFilter
        {
            // Each read runs the constructor again. Whatever a caller does with one returned
            // object, the next read of EventFilter still gets a fresh instance built from the same
            // core value.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_EventFilter); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_AggregateConfiguration"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_AggregateConfiguration
        {
            // These six SuppressMessage entries are listed in a different order from the
            // neighbouring properties. That is harmless, because attribute order carries no
            // meaning in C#, and every getter here suppresses the same five naming rules plus
            // CA2116.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_AggregateConfiguration); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_HistoryEventFieldList"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_HistoryEventFieldList
        {
            // Reading this property costs one object allocation and one constructor call. Code
            // that needs the identifier repeatedly, for example inside a tight loop, can hold the
            // result in a local rather than re-reading the property each time.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_HistoryEventFieldList); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_ScalarTestType"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_ScalarTestType
        {
            // The getter is a single expression with no branches or parameters. It cannot take a
            // different path for different callers and has no failure case of its own beyond
            // whatever the UANodeId constructor may raise.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_ScalarTestType); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_ArrayTestType"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_ArrayTestType
        {
            // To add an identifier to this set, copy one of these blocks and keep three names
            // aligned: the property name, the cref in the summary, and the member passed to the
            // constructor. A mismatch still compiles as long as the other core member exists, but
            // it exposes the wrong node under a familiar name.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_ArrayTestType); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_CompositeTestType"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_CompositeTestType
        {
            // The Core alias keeps the stack's VariableIds apart from this class. Without it,
            // Core.VariableIds would be the only fully qualified way to name the source member,
            // because this class's own name is close to it.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_CompositeTestType); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_BuildInfo"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_BuildInfo
        {
            // Reading this property only constructs an identifier from a constant. It is the
            // XmlSchema variable id named BuildInfo, not a build information value, and nothing in
            // the getter contacts a server or reads data.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_BuildInfo); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_RedundantServerDataType"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_RedundantServerDataType
        {
            // Because this is a property and not a static readonly field, no value is produced
            // until a caller asks for it. Touching RedundantServerDataType does not build any of
            // the other identifiers in the class.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_RedundantServerDataType); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_EndpointUrlListDataType"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_EndpointUrlListDataType
        {
            // The property is static on a static class, so it is reached as
            // UAVariableIds.OpcUa_XmlSchema_EndpointUrlListDataType with no instance. The class
            // itself cannot be instantiated or inherited from.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_EndpointUrlListDataType); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_NetworkGroupDataType"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_NetworkGroupDataType
        {
            // The public name keeps the underscores and the OpcUa prefix of the core member. That
            // is why CA1707 and CA1709 are suppressed here, and why renaming the property would
            // break every caller that uses it by name.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_NetworkGroupDataType); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_SamplingIntervalDiagnosticsDataType"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_SamplingIntervalDiagnosticsDataType
        {
            // The summary cref resolves to the core member itself, so generated documentation and
            // IDE tooltips lead to the stack's definition of SamplingIntervalDiagnosticsDataType
            // rather than repeating its meaning here.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_SamplingIntervalDiagnosticsDataType); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_ServerDiagnosticsSummaryDataType"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        public static UANodeId OpcUa_XmlSchema_ServerDiagnosticsSummaryDataType
        {
            // The result depends only on the core constant, not on any caller input or library
            // setting. Reads from different parts of a program get equivalent identifiers built
            // from the same source.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_ServerDiagnosticsSummaryDataType); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_ServerStatusDataType"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        public static UANodeId OpcUa_XmlSchema_ServerStatusDataType
        {
            // ServerStatusDataType is handled exactly like its neighbours, with one constructor
            // call around one core member. Any change in how the library wraps core identifiers
            // belongs in UANodeId, not in these getters.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_ServerStatusDataType); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_SessionDiagnosticsDataType"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_SessionDiagnosticsDataType
        {
            // The suppression list marks CA2116 as well as the naming rules. That rule concerns
            // calls across assemblies with differing partial-trust attributes, which this getter
            // makes when it reads from the Opc.Ua stack.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_SessionDiagnosticsDataType); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_SessionSecurityDiagnosticsDataType"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public static UANodeId OpcUa_XmlSchema_SessionSecurityDiagnosticsDataType
        {
            // Like every getter in this class, this one has no side effects. Reading
            // SessionSecurityDiagnosticsDataType only allocates and returns an identifier and
            // changes no state visible to other callers.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_SessionSecurityDiagnosticsDataType); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_ServiceCounterDataType"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_ServiceCounterDataType
        {
            // The returned object is owned by the caller from the moment it is returned. The class
            // keeps no reference to it, so holding or discarding it has no effect on later reads
            // of ServiceCounterDataType.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_ServiceCounterDataType); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_StatusResult"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_StatusResult
        {
            // StatusResult is a type name from the core stack, used here as a node identifier.
            // Reading it yields an id only, not a status or result of any operation.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_StatusResult); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_SubscriptionDiagnosticsDataType"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_SubscriptionDiagnosticsDataType
        {
            // The identifier is resolved at compile time against Core.VariableIds. If the core
            // stack ever drops this member, the build fails here rather than returning something
            // wrong at run time.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_SubscriptionDiagnosticsDataType); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_ModelChangeStructureDataType"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_ModelChangeStructureDataType
        {
            // The NotNull annotation lets JetBrains analysis treat this value as non-null at call
            // sites, which matches the getter: its body is one new expression, which cannot
            // produce null.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_ModelChangeStructureDataType); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_SemanticChangeStructureDataType"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_SemanticChangeStructureDataType
        {
            // The wrapper adds no validation or lookup of its own. Whether
            // SemanticChangeStructureDataType is meaningful on a given server is decided wherever
            // the returned UANodeId is later used, not here.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_SemanticChangeStructureDataType); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_Range"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_Range
        {
            // Range is the shortest name in the set, but the same three-way naming rule applies.
            // The property name, the cref and the constructor argument must all name the same core
            // member.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_Range); }
        }

        /// <summary>
        /// Gets the UA node <see cref="Core.VariableIds.OpcUa_XmlSchema_EUInformation"/>.
        /// </summary>
        /// <value>
        /// The UA node.
        /// </value>
        [NotNull, CA.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CA.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CA.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CA.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CA.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OpcUa_XmlSchema_EUInformation
        {
            // EUInformation keeps the core stack's capitalisation exactly. CA1709 is suppressed
            // for this reason, and callers must spell the property with the same casing, since C#
            // names are case-sensitive.
            get { return new UANodeId(Core.VariableIds.OpcUa_XmlSchema_EUInformation); }
        }
    }
}
