/*
 * Exposes named, read-only UANodeId values as static properties of the static class UAObjectIds,
 * so callers read them as UAObjectIds.Name without creating an instance. Every getter follows the
 * same two-step pattern: it first calls ContractUtils.EnsuresNotNullResult with UANodeId as the
 * type argument, then returns default(UANodeId). The class declares no fields and no constructor,
 * so the getters share no state and nothing is cached: each read runs both statements again. No
 * getter takes input or reads another member, so the properties can be read in any order, any
 * number of times, with the same result each time.
 */
using Opc.Ua;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Contains identifiers for various objects present in all OPC UA servers.
    /// This class is equivalent to <c>Opc.Ua.ObjectIds</c>, however it adds a level of immunity
    /// when a new SDK is being installed (having breaking changes such as renamed or removed
    /// members of <c>Opc.Ua.ObjectIds</c>).
    /// </summary>
    public static class UAObjectIds
    {
        /// <summary>
        /// The identifier for the <c>EndpointUrlListDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "EndpointUrlListDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "EndpointUrlListDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "EndpointUrlListDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "EndpointUrlListDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId EndpointUrlListDataType_Encoding_DefaultBinary
        {
            // The accessor is get-only and static, so callers read
            // UAObjectIds.EndpointUrlListDataType_Encoding_DefaultBinary without an instance and
            // can never assign to it. It takes no arguments, so there is no null, empty or
            // out-of-range input for it to handle.
            get
            {
                // This call runs on every read, before the value is produced. Anything it returns
                // is discarded. If it throws, the exception propagates to whoever read the
                // property, because nothing in this getter catches it.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // By the language, default(UANodeId) is the null reference if UANodeId is a class
                // and an all-zero value if it is a struct. Either way the result is fixed by the
                // type, not computed from any field or argument.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>NetworkGroupDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NetworkGroupDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "NetworkGroupDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NetworkGroupDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NetworkGroupDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId NetworkGroupDataType_Encoding_DefaultBinary
        {
            // The NotNull annotation above is read only by JetBrains analysis tools and adds no
            // runtime check. What a reader of NetworkGroupDataType_Encoding_DefaultBinary actually
            // receives is decided solely by the two statements in this body.
            get
            {
                // The type argument UANodeId matches the property's declared type, as it does in
                // every getter of this class. If the property type changes, change this argument
                // with it so that the pairing stays the same across the class.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Nothing is stored after the first read because the class has no fields. Reading
                // this property twice makes the contract call twice and evaluates
                // default(UANodeId) twice.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>SamplingIntervalDiagnosticsDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Corresponds to SDK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SamplingIntervalDiagnosticsDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "SamplingIntervalDiagnosticsDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "SamplingIntervalDiagnosticsDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId SamplingIntervalDiagnosticsDataType_Encoding_DefaultBinary
        {
            // The SuppressMessage attributes on
            // SamplingIntervalDiagnosticsDataType_Encoding_DefaultBinary only silence
            // code-analysis rules. The attribute type is conditional on the CODE_ANALYSIS symbol,
            // so these attributes change nothing about what the getter does at run time.
            get
            {
                // The call must stay ahead of the return. Placed after it, the call would be
                // unreachable and would never run on a read.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Traced over two reads: the first read returns default(UANodeId), and the second
                // returns the same default again, since no input or state feeds this expression.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>ServerDiagnosticsSummaryDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ServerDiagnosticsSummaryDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ServerDiagnosticsSummaryDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ServerDiagnosticsSummaryDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "ServerDiagnosticsSummaryDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId ServerDiagnosticsSummaryDataType_Encoding_DefaultBinary
        {
            // The ServerDiagnosticsSummaryDataType_Encoding_DefaultBinary getter reads no other
            // member of UAObjectIds, so its result does not depend on whether any other property
            // was read first.
            get
            {
                // This call runs unconditionally. The getter has no branch, so every read takes
                // exactly one path: this call, then the return below.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The returned value does not depend on which property is read.
                // ServerDiagnosticsSummaryDataType_Encoding_DefaultBinary and, for example,
                // ServerStatusDataType_Encoding_DefaultBinary both produce default(UANodeId) from
                // their own bodies.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>ServerStatusDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Corresponds to SDK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ServerStatusDataType_Encoding_DefaultBinary", Justification = "Contains an intentional spelling error. Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ServerStatusDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "ServerStatusDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId ServerStatusDataType_Encoding_DefaultBinary
        {
            // The ServerStatusDataType_Encoding_DefaultBinary getter runs on whichever thread
            // reads it. Its body writes to no field of this class, so concurrent reads do not
            // share any state through it.
            get
            {
                // Only a type argument is passed here, not the value about to be returned. The
                // call therefore receives nothing from this particular property beyond the type
                // UANodeId.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // If UANodeId is a struct, each read yields a fresh zeroed copy, and changing that
                // copy cannot affect later reads. If UANodeId is a class, the result is the null
                // reference, with nothing to modify.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>SessionDiagnosticsDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SessionDiagnosticsDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "SessionDiagnosticsDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "SessionDiagnosticsDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "SessionDiagnosticsDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId SessionDiagnosticsDataType_Encoding_DefaultBinary
        {
            // To add another identifier of this kind, copy this shape. Declare a get-only static
            // UANodeId property, call the contract helper with UANodeId as the type argument, then
            // return default(UANodeId).
            get
            {
                // Control returns to this getter normally unless the call throws. Its result is
                // neither assigned nor tested, so it does not influence which value the property
                // returns.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The value of SessionDiagnosticsDataType_Encoding_DefaultBinary comes from this
                // expression alone. No lookup is made from the name, so it is not read from any
                // table or mapping.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>SessionSecurityDiagnosticsDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SessionSecurityDiagnosticsDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "SessionSecurityDiagnosticsDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "SessionSecurityDiagnosticsDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId SessionSecurityDiagnosticsDataType_Encoding_DefaultBinary
        {
            // Being static, the SessionSecurityDiagnosticsDataType_Encoding_DefaultBinary getter
            // has no this reference. It can touch only static members, and it touches none of this
            // class.
            get
            {
                // The call is made with the same type argument as in every other getter here. That
                // keeps all the property bodies of this class identical apart from their names.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Traced for a reference-type UANodeId: the getter calls the helper and then
                // returns null. For a struct it instead returns the default value with every field
                // zero.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>ServiceCounterDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ServiceCounterDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ServiceCounterDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "ServiceCounterDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId ServiceCounterDataType_Encoding_DefaultBinary
        {
            // The ServiceCounterDataType_Encoding_DefaultBinary getter has no parameters and no
            // local variables. The only work done per read is the method call and the default
            // expression.
            get
            {
                // If this call raises an exception on a read, the return below is skipped for that
                // read and no value reaches the caller.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returning default rather than a stored instance means there is no shared object
                // that one caller could alter and another would then see.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>StatusResult_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "StatusResult_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "StatusResult_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StatusResult_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId StatusResult_Encoding_DefaultBinary
        {
            // StatusResult_Encoding_DefaultBinary is read-only. Any attempt to assign it fails to
            // compile, because the property declares only a get accessor.
            get
            {
                // This is the first statement executed when the property is read. Nothing runs
                // before it inside the getter.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The result is default(UANodeId), independent of time, caller or earlier reads,
                // so callers may read it once and keep the value or read it again and get the same
                // value.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>SubscriptionDiagnosticsDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "SubscriptionDiagnosticsDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "SubscriptionDiagnosticsDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "SubscriptionDiagnosticsDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId SubscriptionDiagnosticsDataType_Encoding_DefaultBinary
        {
            // The SubscriptionDiagnosticsDataType_Encoding_DefaultBinary getter follows the same
            // pattern as its neighbours. Any change to the pattern should be made in every getter
            // of the class so that they stay alike.
            get
            {
                // The helper is invoked with UANodeId even though no UANodeId value exists yet at
                // this point. It is given the type only, ahead of the return.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Two reads of SubscriptionDiagnosticsDataType_Encoding_DefaultBinary give equal
                // results. For a class both are null, and for a struct both are the same zeroed
                // value.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>ModelChangeStructureDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ModelChangeStructureDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ModelChangeStructureDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "ModelChangeStructureDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId ModelChangeStructureDataType_Encoding_DefaultBinary
        {
            // The ModelChangeStructureDataType_Encoding_DefaultBinary getter involves no I/O, no
            // allocation in its own code, and no access to other properties. Its cost per read is
            // the helper call plus the default expression.
            get
            {
                // The call is a plain statement with no condition around it, so it is never
                // skipped, whatever the property's name or how often it is read.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The property's value is whatever default(UANodeId) is for the compiled type. It
                // is not derived from the property name
                // ModelChangeStructureDataType_Encoding_DefaultBinary.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>SemanticChangeStructureDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Corresponds to SDK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SemanticChangeStructureDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "SemanticChangeStructureDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "SemanticChangeStructureDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId SemanticChangeStructureDataType_Encoding_DefaultBinary
        {
            // The SemanticChangeStructureDataType_Encoding_DefaultBinary getter is independent of
            // ModelChangeStructureDataType_Encoding_DefaultBinary above. Neither reads the other,
            // and each produces its value separately.
            get
            {
                // As in every getter here, the helper's generic argument equals the declared
                // return type UANodeId of this property.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The default expression is evaluated at each read. With a struct UANodeId a new
                // zeroed value is produced per read, and with a class the same null reference is
                // returned each time.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>Range_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Range_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Range_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Range_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Range_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId Range_Encoding_DefaultBinary
        {
            // The Range_Encoding_DefaultBinary getter takes no input, so there is no empty,
            // duplicate or overflowing case. The only possible outcomes are a returned default
            // value or an exception from the helper call.
            get
            {
                // The helper is called before the return so that it executes on the read. Removing
                // it would leave the getter returning default(UANodeId) with nothing run first.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Traced: reading Range_Encoding_DefaultBinary gives default(UANodeId), the same
                // value that EUInformation_Encoding_DefaultBinary below gives.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>EUInformation_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "EUInformation_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "EUInformation_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "EUInformation_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "EUInformation_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId EUInformation_Encoding_DefaultBinary
        {
            // The EUInformation_Encoding_DefaultBinary getter is a static member of a static
            // class, so it exists once per application domain and is reached only through the
            // class name.
            get
            {
                // Nothing from this call feeds the return value. The returned default(UANodeId)
                // would be the same whatever the call does, provided it returns normally.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // For a struct UANodeId, callers get a copy, so storing it in their own fields
                // never ties them to this property. For a class, they store the null reference.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>ComplexNumberType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ComplexNumberType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ComplexNumberType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ComplexNumberType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "ComplexNumberType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId ComplexNumberType_Encoding_DefaultBinary
        {
            // The ComplexNumberType_Encoding_DefaultBinary getter touches no static field, so
            // reading it triggers no initialization of values in this class's own code.
            get
            {
                // The call runs once per read. Reading ComplexNumberType_Encoding_DefaultBinary
                // three times makes three calls and returns three default values.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The result is default(UANodeId), the same for this property as for
                // DoubleComplexNumberType_Encoding_DefaultBinary below, since neither body refers
                // to its own name.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>DoubleComplexNumberType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "DoubleComplexNumberType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DoubleComplexNumberType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "DoubleComplexNumberType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "DoubleComplexNumberType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId DoubleComplexNumberType_Encoding_DefaultBinary
        {
            // DoubleComplexNumberType_Encoding_DefaultBinary has the same get-only, static,
            // parameterless shape as the other properties. Callers cannot pass anything that
            // changes its result.
            get
            {
                // The helper receives UANodeId as its type argument, matching the property type.
                // If the property were retyped and this argument left as it is, the two would no
                // longer agree.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // A struct UANodeId gives all-zero fields here, and a class gives null. The value
                // is chosen by the type system, not by logic in this getter.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>AxisInformation_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AxisInformation_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AxisInformation_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "AxisInformation_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "AxisInformation_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId AxisInformation_Encoding_DefaultBinary
        {
            // The AxisInformation_Encoding_DefaultBinary getter keeps no state between calls, so
            // its result cannot drift over the lifetime of the program.
            get
            {
                // The call is the getter's only side-effecting step in its own code. The following
                // line merely produces the type's default value.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Traced for one read of AxisInformation_Encoding_DefaultBinary: the helper call
                // completes, then default(UANodeId) is returned to the caller.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>XVType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XVType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "XVType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XVType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "XVType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId XVType_Encoding_DefaultBinary
        {
            // The XVType_Encoding_DefaultBinary getter is used as it stands by name. Its body is
            // identical to the others, so its behaviour is the same as theirs.
            get
            {
                // As elsewhere, an exception from this call ends the read without a value. No
                // fallback value is returned, because there is no try block.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The value does not depend on the property name XVType_Encoding_DefaultBinary. It
                // is default(UANodeId) like every other property here.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>ProgramDiagnosticDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ProgramDiagnosticDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ProgramDiagnosticDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ProgramDiagnosticDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "ProgramDiagnosticDataType_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId ProgramDiagnosticDataType_Encoding_DefaultBinary
        {
            // The ProgramDiagnosticDataType_Encoding_DefaultBinary getter can be read from any
            // context that can see the public static class. No setup call is needed beforehand.
            get
            {
                // The helper is invoked on every read, in the same position as in the other
                // getters: first, and only once per read.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Reading ProgramDiagnosticDataType_Encoding_DefaultBinary repeatedly yields equal
                // values, because default(UANodeId) is constant for a given type.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// The identifier for the <c>Annotation_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "ContractUtils.CreateNamedConstant is treated as safe. It will be removed before release.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Annotation_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Annotation_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Annotation_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Annotation_Encoding_DefaultBinary", Justification = "Corresponds to OPC UA standard.")]
        public static UANodeId Annotation_Encoding_DefaultBinary
        {
            // Annotation_Encoding_DefaultBinary is the last property of the class and follows the
            // same pattern as all the others. A property added after it should keep the same
            // attributes and two-statement body.
            get
            {
                // This call, like its counterparts, is generic over UANodeId only. It takes no
                // value arguments, so there is nothing to validate before it runs.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns default(UANodeId): null for a class type, a zeroed value for a struct
                // type. It is the same value that every other property of UAObjectIds returns.
                return default(UANodeId);
            }
        }
    }
}
