/*
 * Exposes the node ids of the standard OPC UA variable types as this library's own UANodeId type,
 * built from the matching Opc.Ua.VariableTypeIds constants of the OPC Foundation .NET stack. The
 * one static class holds no fields. Every property is a getter that first calls the not-null
 * contract helper and then constructs a UANodeId from the stack constant that has the same name.
 * Nothing is cached, so each read builds a new value. No property depends on another, so they can
 * be read in any order. The attributes on each property feed code analysis and annotation tooling
 * only and do not change what the getters return.
 */
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Contains only get-only static properties, one for each standard variable type, with no
    /// static constructor and no backing storage. To add an entry, add another property of the same
    /// shape that passes the corresponding Opc.Ua.VariableTypeIds member to the UANodeId
    /// constructor. All of these ids belong to the standard OPC UA namespace, index 0, so they
    /// refer to the same types on any compliant server without a namespace lookup.
    /// </summary>
    public static class UAVariableTypeIds {
        ///<summary>BaseVariableType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> BaseVariableType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "BaseVariableType", Justification = "Standard name")]
        public static UANodeId BaseVariableType
        {
            // BaseVariableType is the abstract root of the variable type hierarchy, numeric id
            // i=62 in namespace 0. Because it is abstract, it is useful as a filter or supertype
            // in browse and type checks, not as the type of a new variable. The contract call runs
            // first on every read. The UANodeId is then constructed and returned without being
            // stored, so callers that cache or compare results must not expect the same instance
            // back.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.BaseVariableType); }
        }


        ///<summary>BaseDataVariableType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> BaseDataVariableType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "BaseDataVariableType", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        public static UANodeId BaseDataVariableType
        {
            // BaseDataVariableType, i=63, is the concrete type for ordinary data variables that
            // are not properties. Most plain process values use it or one of its subtypes. It is
            // the usual default when a caller needs a type definition for a generic variable. Like
            // the other getters, this one evaluates the contract helper and then constructs a
            // fresh UANodeId from the stack constant, so the cost of construction is paid on each
            // access.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.BaseDataVariableType); }
        }


        ///<summary>PropertyType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> PropertyType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId PropertyType
        {
            // PropertyType, i=68, is the type of properties, the leaf variables referenced through
            // HasProperty that describe a node, such as EURange or EngineeringUnits. In the
            // standard model, properties carry no properties of their own. Choosing this id
            // instead of BaseDataVariableType therefore distinguishes descriptive metadata from
            // data variables when browsing or filtering results.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.PropertyType); }
        }


        ///<summary>DataTypeDescriptionType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> DataTypeDescriptionType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        public static UANodeId DataTypeDescriptionType
        {
            // DataTypeDescriptionType types a variable that describes one data type inside a data
            // type dictionary. Its DataTypeVersion and DictionaryFragment properties locate and
            // version that description. It is meaningful together with DataTypeDictionaryType, the
            // next getter, whose variables hold the dictionaries these descriptions point into.
            // The result is built on each read, in the same way as every other member here.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.DataTypeDescriptionType); }
        }


        ///<summary>DataTypeDictionaryType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> DataTypeDictionaryType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        public static UANodeId DataTypeDictionaryType
        {
            // DataTypeDictionaryType types a variable whose value is an entire data type
            // dictionary. Its DataTypeVersion and NamespaceUri properties identify which version
            // and which namespace the dictionary covers. Clients read such variables to decode
            // structured values. Use this id to find the dictionaries, and use the previous one to
            // find the individual descriptions inside them.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.DataTypeDictionaryType); }
        }


        ///<summary>ServerVendorCapabilityType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> ServerVendorCapabilityType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        public static UANodeId ServerVendorCapabilityType
        {
            // ServerVendorCapabilityType is abstract in the standard. Servers subtype it to
            // publish their own capability variables, so a browse filtered on this id should also
            // include subtypes to find anything. The getter adds no logic beyond constructing the
            // UANodeId, so any subtype handling is up to the caller.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.ServerVendorCapabilityType); }
        }


        ///<summary>ServerStatusType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> ServerStatusType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ServerStatusType
        {
            // ServerStatusType types a structured variable whose components are StartTime,
            // CurrentTime, State, BuildInfo, SecondsTillShutdown and ShutdownReason. The server's
            // own ServerStatus node uses this type. The constant passed in identifies the type
            // definition, not that status node, so the two must not be confused when building read
            // requests.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.ServerStatusType); }
        }


        ///<summary>BuildInfoType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> BuildInfoType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        public static UANodeId BuildInfoType
        {
            // BuildInfoType types the structured build description that appears inside server
            // status. Its components are ProductUri, ManufacturerName, ProductName,
            // SoftwareVersion, BuildNumber and BuildDate. Use this id when matching the
            // structure's type definition. The individual fields are separate component variables,
            // each with a node of its own.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.BuildInfoType); }
        }


        ///<summary>ServerDiagnosticsSummaryType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> ServerDiagnosticsSummaryType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ServerDiagnosticsSummaryType
        {
            // ServerDiagnosticsSummaryType types the summary counters a server keeps, such as the
            // current and cumulated session and subscription counts and the counts of rejected or
            // timed-out sessions and requests. Each counter is a component variable. This id
            // identifies only the enclosing structured variable's type.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.ServerDiagnosticsSummaryType); }
        }


        ///<summary>SamplingIntervalDiagnosticsArrayType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> SamplingIntervalDiagnosticsArrayType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId SamplingIntervalDiagnosticsArrayType
        {
            // SamplingIntervalDiagnosticsArrayType types an array variable whose elements describe
            // each sampling interval the server uses. Each element is exposed as a component of
            // SamplingIntervalDiagnosticsType, the next getter. The array id and the element id
            // are different nodes, so a type check against one will not match variables of the
            // other.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.SamplingIntervalDiagnosticsArrayType); }
        }


        ///<summary>SamplingIntervalDiagnosticsType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> SamplingIntervalDiagnosticsType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        public static UANodeId SamplingIntervalDiagnosticsType
        {
            // SamplingIntervalDiagnosticsType types one element of that array. Its components are
            // SamplingInterval, SampledMonitoredItemsCount, MaxSampledMonitoredItemsCount and
            // DisabledMonitoredItemsSamplingCount. The getter follows the same two steps as all
            // the others: the contract call, then construction from the stack constant with the
            // identical name.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.SamplingIntervalDiagnosticsType); }
        }


        ///<summary>SubscriptionDiagnosticsArrayType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> SubscriptionDiagnosticsArrayType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        public static UANodeId SubscriptionDiagnosticsArrayType
        {
            // SubscriptionDiagnosticsArrayType types the array that lists diagnostics for each
            // subscription, either server-wide or per session. Its elements use
            // SubscriptionDiagnosticsType, the next getter. Callers that walk diagnostics
            // typically browse the array node first and then match element variables against that
            // second id.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.SubscriptionDiagnosticsArrayType); }
        }


        ///<summary>SubscriptionDiagnosticsType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> SubscriptionDiagnosticsType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        public static UANodeId SubscriptionDiagnosticsType
        {
            // SubscriptionDiagnosticsType types the diagnostics of a single subscription, with
            // components such as SessionId, SubscriptionId, Priority, PublishingInterval and the
            // counters for notifications and publish requests. This property returns only the
            // type's id. Finding actual subscription entries requires browsing instances of it on
            // a server.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.SubscriptionDiagnosticsType); }
        }


        ///<summary>SessionDiagnosticsArrayType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> SessionDiagnosticsArrayType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        public static UANodeId SessionDiagnosticsArrayType
        {
            // SessionDiagnosticsArrayType types the array variable that summarises every session
            // the server holds. Its elements use SessionDiagnosticsVariableType. The name of that
            // element type does not follow the pattern of the other element types here, which end
            // in DiagnosticsType, so look up the paired id by its actual name and not by pattern.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.SessionDiagnosticsArrayType); }
        }


        ///<summary>SessionDiagnosticsVariableType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> SessionDiagnosticsVariableType</b>
        ///</summary>
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        public static UANodeId SessionDiagnosticsVariableType
        {
            // SessionDiagnosticsVariableType types the diagnostics of one session, including
            // SessionId, SessionName, ClientDescription, connection times and a set of per-service
            // call counters. The suffix VariableType comes directly from the stack constant this
            // getter passes on, so the property name mirrors it exactly.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.SessionDiagnosticsVariableType); }
        }


        ///<summary>SessionSecurityDiagnosticsArrayType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> SessionSecurityDiagnosticsArrayType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId SessionSecurityDiagnosticsArrayType
        {
            // SessionSecurityDiagnosticsArrayType types the array that holds the security-related
            // data for each session. Its elements use SessionSecurityDiagnosticsType, the next
            // getter. It is separate from SessionDiagnosticsArrayType, so code that collects all
            // session diagnostics has to look at both arrays.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.SessionSecurityDiagnosticsArrayType); }
        }


        ///<summary>SessionSecurityDiagnosticsType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> SessionSecurityDiagnosticsType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId SessionSecurityDiagnosticsType
        {
            // SessionSecurityDiagnosticsType types one session's security data, such as
            // ClientUserIdOfSession, AuthenticationMechanism, Encoding, TransportProtocol,
            // SecurityMode, SecurityPolicyUri and ClientCertificate. The getter constructs the id
            // in the same way as every other member. Whether a client may read the instances
            // depends on the server, not on this code.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.SessionSecurityDiagnosticsType); }
        }


        ///<summary>OptionSetType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> OptionSetType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OptionSetType
        {
            // OptionSetType types a variable whose value is a set of flags. Its OptionSetValues
            // property names each bit, and an optional BitMask property marks which bits are in
            // use. For example, with OptionSetValues holding two names, bits 0 and 1 carry
            // meaning, and a value of 3 sets both flags.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.OptionSetType); }
        }


        ///<summary>StateVariableType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> StateVariableType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId StateVariableType
        {
            // StateVariableType is the base type for variables that expose the current state of a
            // state machine. Its value is localized text, and its properties are Id, Name, Number
            // and EffectiveDisplayName. Finite and two-state variants derive from it, so checks
            // made against this id with subtypes included also cover them.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.StateVariableType); }
        }


        ///<summary>TransitionVariableType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> TransitionVariableType</b>
        ///</summary>
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        public static UANodeId TransitionVariableType
        {
            // TransitionVariableType types variables that report the last transition of a state
            // machine. Its properties are Id, Name, Number, TransitionTime and
            // EffectiveTransitionTime. It is the transition counterpart of StateVariableType, and
            // FiniteTransitionVariableType below derives from it.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.TransitionVariableType); }
        }


        ///<summary>FiniteStateVariableType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> FiniteStateVariableType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        public static UANodeId FiniteStateVariableType
        {
            // FiniteStateVariableType narrows StateVariableType so that its Id property holds the
            // NodeId of the state object that is current. A client can then follow that NodeId to
            // the state node, rather than relying on the display text alone.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.FiniteStateVariableType); }
        }


        ///<summary>FiniteTransitionVariableType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> FiniteTransitionVariableType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId FiniteTransitionVariableType
        {
            // FiniteTransitionVariableType narrows TransitionVariableType so that its Id property
            // holds the NodeId of the transition object that last fired. Like the getter for
            // states above, this one returns only the type's id, freshly constructed on each call.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.FiniteTransitionVariableType); }
        }


        ///<summary>DataItemType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> DataItemType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId DataItemType
        {
            // DataItemType is the base of the Data Access item types. It has optional Definition
            // and ValuePrecision properties. The analog, discrete and array item types below
            // derive from it, so a subtype-inclusive match against this id covers all of them.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.DataItemType); }
        }


        ///<summary>AnalogItemType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> AnalogItemType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId AnalogItemType
        {
            // AnalogItemType types analog process values. It carries an EURange property giving
            // the expected value range and may carry InstrumentRange and EngineeringUnits. For
            // example, a temperature with an EURange of 0 to 100 and EngineeringUnits in degrees
            // Celsius would be an instance of this type. The getter itself does no range handling
            // and only returns the id.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.AnalogItemType); }
        }


        ///<summary>DiscreteItemType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> DiscreteItemType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId DiscreteItemType
        {
            // DiscreteItemType is the abstract base for discrete-valued items. Concrete variables
            // use one of the three subtypes that follow, so it serves as a filter rather than as a
            // type to assign. The getter is identical in form to its neighbours; only the stack
            // constant differs.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.DiscreteItemType); }
        }


        ///<summary>TwoStateDiscreteType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> TwoStateDiscreteType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        public static UANodeId TwoStateDiscreteType
        {
            // TwoStateDiscreteType types Boolean items with TrueState and FalseState properties
            // that give display text for each value. For example, a valve position with TrueState
            // set to open and FalseState set to closed reads true when open. Only the type id is
            // produced here.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.TwoStateDiscreteType); }
        }


        ///<summary>MultiStateDiscreteType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> MultiStateDiscreteType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId MultiStateDiscreteType
        {
            // MultiStateDiscreteType types items whose unsigned integer value indexes into the
            // EnumStrings property. For example, a value of 2 selects the third entry of
            // EnumStrings. Values must therefore run from 0 up without gaps, which is the limit
            // MultiStateValueDiscreteType, the next getter, removes.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.MultiStateDiscreteType); }
        }


        ///<summary>MultiStateValueDiscreteType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> MultiStateValueDiscreteType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        public static UANodeId MultiStateValueDiscreteType
        {
            // MultiStateValueDiscreteType types items whose values need not be contiguous. The
            // EnumValues property pairs each allowed value with its text, and ValueAsText reports
            // the text for the current value. For example, values 10 and 20 can be named directly
            // without filling the numbers in between.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.MultiStateValueDiscreteType); }
        }


        ///<summary>ArrayItemType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> ArrayItemType</b>
        ///</summary>
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        public static UANodeId ArrayItemType
        {
            // ArrayItemType is the abstract base for array-valued Data Access items, with
            // InstrumentRange, EURange, EngineeringUnits, Title and AxisScaleType properties. The
            // Y, XY, image, cube and N-dimension item types below derive from it, so filtering on
            // this id with subtypes included covers every array item.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.ArrayItemType); }
        }


        ///<summary>YArrayItemType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> YArrayItemType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId YArrayItemType
        {
            // YArrayItemType types one-dimensional arrays of values whose X positions are
            // described by the XAxisDefinition property, for example a spectrum sampled at evenly
            // spaced points. Like every property in the class, the getter constructs a new
            // UANodeId rather than returning a stored one.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.YArrayItemType); }
        }


        ///<summary>XYArrayItemType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> XYArrayItemType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId XYArrayItemType
        {
            // XYArrayItemType types arrays of X and Y value pairs, together with an
            // XAxisDefinition. Each element carries its own X, so the points need not be evenly
            // spaced. This is the difference from YArrayItemType, and it is why the two ids must
            // be chosen deliberately.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.XYArrayItemType); }
        }


        ///<summary>ImageItemType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> ImageItemType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        public static UANodeId ImageItemType
        {
            // ImageItemType types two-dimensional arrays, such as a camera frame, and uses
            // XAxisDefinition and YAxisDefinition properties to scale the two dimensions. The id
            // is constructed from the stack constant on each access, with no added conversion.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.ImageItemType); }
        }


        ///<summary>CubeItemType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> CubeItemType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        public static UANodeId CubeItemType
        {
            // CubeItemType extends the array items to three dimensions with X, Y and Z axis
            // definitions. Together with ImageItemType and YArrayItemType, it covers the
            // fixed-rank cases. NDimensionArrayItemType, the next getter, handles any rank.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.CubeItemType); }
        }


        ///<summary>NDimensionArrayItemType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> NDimensionArrayItemType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId NDimensionArrayItemType
        {
            // NDimensionArrayItemType types arrays of any rank and carries an AxisDefinition array
            // with one entry per dimension. For example, a four-dimensional value would have four
            // entries. The getter adds nothing beyond the contract call and the construction of
            // the UANodeId.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.NDimensionArrayItemType); }
        }


        ///<summary>TwoStateVariableType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> TwoStateVariableType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        public static UANodeId TwoStateVariableType
        {
            // TwoStateVariableType narrows StateVariableType to a Boolean Id with TrueState and
            // FalseState texts and optional transition timestamps. Alarm and condition states,
            // such as enabled or acknowledged, use it. It is distinct from TwoStateDiscreteType,
            // which belongs to the Data Access item types.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.TwoStateVariableType); }
        }


        ///<summary>ConditionVariableType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> ConditionVariableType</b>
        ///</summary>
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ConditionVariableType
        {
            // ConditionVariableType types condition fields such as Quality, LastSeverity and
            // Comment. Its SourceTimestamp property records when the value last changed at its
            // source, separately from the value's own timestamps.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.ConditionVariableType); }
        }


        ///<summary>ProgramDiagnosticType
        ///<br/><i>BrowseName (Opc.Ua.Namespaces.OpcUa):</i><b> ProgramDiagnosticType</b>
        ///</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UA", Justification = "Proper code naming")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UAVariable", Justification = "Standard name")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "UAVariable", Justification = "Standard name")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramDiagnosticType
        {
            // ProgramDiagnosticType types the diagnostics variable of a program state machine,
            // holding details such as the creating session and client, the last method call with
            // its input and output arguments, and its return status. It is the final member of the
            // class, and its getter follows the same contract-then-construct pattern as every
            // other member.
            get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.VariableTypeIds.ProgramDiagnosticType); }
        }
    }
}
