/*
 * Exposes a fixed set of OPC UA node identifiers as static read-only UANodeId properties, so
 * callers read them as UAObjectIds.Server and similar without creating an instance. Every getter
 * runs the same two steps: it calls ContractUtils.EnsuresNotNullResult<UANodeId>() and then
 * returns null. No field backs any property, so no state is shared between them and no call order
 * is needed. ReferenceTypes and EventTypes carry Obsolete attributes that point callers to
 * folder-named replacements. Every property carries SuppressMessage attributes that silence the
 * listed naming and security analysis rules for these underscore-joined names.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using Opc.Ua;
using BriviNex.BaseLib.Contracts;

// ReSharper disable InconsistentNaming
// ReSharper disable UnusedMember.Global
namespace BriviNex.EasyOpc.UA
{
    /// <exclude/>
    public static partial class UAObjectIds
    {
        #region Fields

        /// <summary>
        /// ReferenceTypes
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), Obsolete("Use ReferenceTypesFolder instead.")]
        public static UANodeId ReferenceTypes
        {
            // The contract call runs before the return on every read, and the getter discards
            // whatever it yields. The getter reads no field and stores nothing, so each read is
            // independent and nothing is cached between calls.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            // Because Obsolete is applied without its error flag, existing callers of
            // ReferenceTypes still compile. They receive warning CS0618 with the attribute's
            // message, and the value they read is the one returned here.
            return null; }
        }

        /// <summary>
        /// XmlSchema_TypeSystem        
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId XmlSchema_TypeSystem
        {
            // CA1707 is among the suppressed rules because of the underscore in
            // XmlSchema_TypeSystem. The body repeats the common pattern: the contract call first,
            // then the return, with no lookup or allocation in between.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// OPCBinarySchema_TypeSystem        
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId OPCBinarySchema_TypeSystem
        {
            // The body matches XmlSchema_TypeSystem exactly, so both properties return the same
            // value and a caller cannot tell them apart by comparing results. Any difference
            // between these names exists only in the identifiers themselves.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// ServerType_ServerCapabilities
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ServerType_ServerCapabilities
        {
            // ServerType_ServerCapabilities begins a run of ServerType_-prefixed properties that
            // all use the same two-step getter. Changing how one of them produces its value leaves
            // the others unaffected, because they share no helper or field.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// ServerType_ServerCapabilities_ModellingRules
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ServerType_ServerCapabilities_ModellingRules
        {
            // The getter takes no arguments and has no side effects beyond the contract call.
            // Reading it from several threads at once therefore needs no locking within this
            // class.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// ServerType_ServerCapabilities_AggregateFunctions
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ServerType_ServerCapabilities_AggregateFunctions
        {
            // The same pattern applies here: EnsuresNotNullResult is called with the UANodeId type
            // argument so that it matches the property type. A property of a different type would
            // need a matching type argument in this call.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// ServerType_ServerDiagnostics        
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ServerType_ServerDiagnostics
        {
            // The SuppressMessage list on ServerType_ServerDiagnostics names the same six rules as
            // its neighbours, only in a different order. The order of attributes has no effect on
            // which rules are suppressed.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// ServerType_ServerDiagnostics_SessionsDiagnosticsSummary
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ServerType_ServerDiagnostics_SessionsDiagnosticsSummary
        {
            // This is the longest name in the run, but its getter body is the same as every other
            // property here. Nothing in this class parses or splits the underscore-separated parts
            // of the name.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// ServerType_VendorServerInfo
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ServerType_VendorServerInfo
        {
            // Like the other properties, the getter is declared inside a property, not as a
            // readonly field. The contract call therefore runs again on every access rather than
            // once at type initialisation.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// ServerType_ServerRedundancy
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ServerType_ServerRedundancy
        {
            // The getter needs no instance state and cannot throw from any code in this class.
            // Only the ContractUtils call could raise an exception, and that depends on
            // ContractUtils itself.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// ServerType_Namespaces
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ServerType_Namespaces
        {
            // ServerType_Namespaces ends the ServerType_ group. Each member of the group returns
            // the same value as ServerType_Namespaces, so code that switches between these
            // properties sees no change in the result.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// ServerCapabilitiesType_OperationLimits        
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ServerCapabilitiesType_OperationLimits
        {
            // ServerCapabilitiesType_OperationLimits starts a group prefixed with
            // ServerCapabilitiesType_. As the code stands, that group returns the same value as
            // the ServerType_ group.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// ServerCapabilitiesType_ModellingRules        
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ServerCapabilitiesType_ModellingRules
        {
            // ServerCapabilitiesType_ModellingRules and
            // ServerType_ServerCapabilities_ModellingRules have identical bodies. Both run the
            // contract call first and then return the same value.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// ServerCapabilitiesType_AggregateFunctions        
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ServerCapabilitiesType_AggregateFunctions
        {
            // The AggregateFunctions variant repeats the ModellingRules body. Substituting one of
            // these properties for the other in calling code does not change the value that code
            // receives.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// ServerDiagnosticsType_SessionsDiagnosticsSummary        
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ServerDiagnosticsType_SessionsDiagnosticsSummary
        {
            // The [NotNull] annotation on this property is read by JetBrains tools. It does not
            // alter the value this getter returns at runtime.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// SessionsDiagnosticsSummaryType_SessionPlaceholder        
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder
        {
            // The getter returns the same value no matter how many times it is read or in what
            // order relative to the other properties.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// NamespaceMetadataType_NamespaceFile
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId NamespaceMetadataType_NamespaceFile
        {
            // NamespaceMetadataType_NamespaceFile follows the common getter shape. Because every
            // property is static, calling code reaches it through the class name and cannot
            // override it in a derived type.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// NamespacesType_NamespaceIdentifier
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId NamespacesType_NamespaceIdentifier
        {
            // This getter has the same contract-then-return body as
            // NamespaceMetadataType_NamespaceFile, so the two give the same result.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// NamespacesType_AddressSpaceFile        
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId NamespacesType_AddressSpaceFile
        {
            // NamespacesType_AddressSpaceFile ends the Namespaces group and keeps the same body as
            // the group's other members.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// EventTypes
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), Obsolete("Use EventTypesFolder instead.")]
        public static UANodeId EventTypes
        {
            // The Obsolete message directs callers to EventTypesFolder, which is declared just
            // below with an identical body. Switching a caller from EventTypes to EventTypesFolder
            // removes warning CS0618 and leaves the returned value unchanged.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// EventTypesFolder        
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId EventTypesFolder
        {
            // EventTypesFolder carries no Obsolete attribute, so it compiles without warnings. Its
            // getter matches the EventTypes getter step for step.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// Server
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId Server
        {
            // Server is the one unprefixed, underscore-free name here. It still carries the CA1707
            // suppression, which has no effect on a name without underscores.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// Server_ServerCapabilities
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId Server_ServerCapabilities
        {
            // Server_ServerCapabilities and ServerType_ServerCapabilities run the same getter.
            // Code that compares the two results sees them as equal.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        /// <summary>
        /// Server_ServerCapabilities_ModellingRules        
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId Server_ServerCapabilities_ModellingRules
        {
            // Server_ServerCapabilities_ModellingRules is the last property in the Fields region.
            // Its body matches the other ModellingRules properties, so all three return the same
            // value.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>();
            return null; }
        }

        #endregion
    }
}
