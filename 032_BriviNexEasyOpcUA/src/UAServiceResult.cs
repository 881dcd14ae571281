/*
 * Wraps an OPC UA SDK ServiceResult (status code, symbolic id with namespace URI, localized text,
 * additional info and a nested inner result) in a COM-visible, serializable, designer-editable
 * class. Property getters read straight from the wrapped _sdkServiceResult. Setters never change
 * it in place: each builds a new Opc.Ua.ServiceResult that copies five parts from the current one,
 * substitutes the sixth, and assigns it through SdkServiceResult inside
 * UAEngineBase.PerformSdkAction. InnerResult caches a wrapper in _innerResult under a lock on
 * _serialize, and its setter clears that cache. Equality, hashing, serialization and the designer
 * Reset/ShouldSerialize methods all work through the public properties.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Text;
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Toolkit;
using Opc.Ua;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

#endregion


namespace BriviNex.EasyOpc.UA
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(_UAServiceResult)), ComVisible(true)]
    [Guid("FD8498B2-E9F1-4636-98FB-8462190804D0")]
    [SecuritySafeCritical]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    [Description("The service result combines the status code and diagnostic information.")]
    [Designable, TypeConverter(typeof(ExpandableObjectConverter))]
    // --- Tests ---
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib")]
    [Instances(typeof(UAStatusCode)), Instances("BriviNex.EasyOpcUAFactory.UAServiceResultInstances, BriviNex.EasyOpcUAFactory")]
    public sealed partial class UAServiceResult : _UAServiceResult, ISerializable
    {
        /// <summary>
        /// Lazily created wrapper around the SDK inner result; it is read and written only while
        /// _serialize is locked, and the InnerResult setter resets it to null so the next read
        /// rebuilds it.
        /// </summary>
        [CanBeNull]
        private UAServiceResult _innerResult;
        [CanBeNull]
        private string _text;

        /// <summary>
        /// The wrapped SDK result that every property getter reads from; ObjectInvariant requires
        /// it to be non-null.
        /// </summary>
        [NotNull, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Opc.Ua.ServiceResult _sdkServiceResult;

        /// <summary>
        /// Starts from DefaultSdkServiceResult by chaining to the internal constructor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public UAServiceResult()
            : this(DefaultSdkServiceResult)
        {
        }

        /// <summary>
        /// Hands the source instance's SdkServiceResult to the internal constructor, so the new
        /// wrapper starts from the same SDK result.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAServiceResult([NotNull] UAServiceResult serviceResult)
            : this(serviceResult.SdkServiceResult)
        {
            ContractUtils.RequiresNotNull(serviceResult, nameof(serviceResult));
        }

        /// <summary>
        /// Deserialization constructor: it chains to the default constructor so the object starts
        /// with defaults, and the body only checks that info is non-null.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private UAServiceResult([NotNull] SerializationInfo info, StreamingContext context)
            : this()
        {
            ContractUtils.RequiresNotNull(info, nameof(info));
        }

        /// <summary>
        /// Lock object that serializes access to the _innerResult cache; it is readonly, and
        /// ObjectInvariant requires it to be non-null.
        /// </summary>
        [NotNull]
        private readonly object _serialize = new object();

        /// <summary>
        /// Entry point for wrapping an SDK result; the InnerResult getter uses it to wrap a nested
        /// SDK result, and the public constructors chain to it.
        /// </summary>
        internal UAServiceResult([NotNull] Opc.Ua.ServiceResult sdkServiceResult)
        {
            ContractUtils.RequiresNotNull(sdkServiceResult, nameof(sdkServiceResult));
        }

        /// <summary>
        /// The value QualifiedSymbolicId returns when both the namespace URI and the symbolic id
        /// are null; ResetQualifiedSymbolicId restores it and ShouldSerializeQualifiedSymbolicId
        /// compares against it.
        /// </summary>
        [NotNull]
        public static UAQualifiedName DefaultQualifiedSymbolicId
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAQualifiedName>();
                return default(UAQualifiedName);
            }
        }

        /// <summary>
        /// Static object.Equals returns true for two nulls or the same reference and false when
        /// only one side is null; otherwise it calls the overridden Equals.
        /// </summary>
        public static bool operator ==([CanBeNull] UAServiceResult left, [CanBeNull] UAServiceResult right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Defined as the exact negation of ==, so the two operators cannot disagree.
        /// </summary>
        public static bool operator !=([CanBeNull] UAServiceResult left, [CanBeNull] UAServiceResult right)
        {
            return !Equals(left, right);
        }

        private static StatusCode DefaultSdkStatusCode
        {
            get {  return default(StatusCode);  }
        }

        /// <summary>
        /// Starting SDK result for the default constructor; ResetStatusCode and
        /// ShouldSerializeStatusCode also take their reference status code from its Code.
        /// </summary>
        [NotNull]
        private static Opc.Ua.ServiceResult DefaultSdkServiceResult
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<ServiceResult>();
                return default(ServiceResult);
            }
        }

        /// <summary>
        /// Reference value that ShouldSerializeText compares Text against.
        /// </summary>
        [NotNull]
        private static string DefaultText
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
        }

        #region Standard Property Getters and Setters

        // ReSharper disable CSharpWarnings::CS1591
        // ReSharper disable ConditionIsAlwaysTrueOrFalse

        /// <summary>
        /// Additional diagnostic/debugging information associated with the operation.
        /// </summary>
        [NotNull, Description(
            "Additional diagnostic/debugging information associated with the operation."),
         DefaultValue(""), ValidValues(typeof(string)), ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory"), InvalidValue(null,
             typeof(ArgumentNullException)), PropertyBehavior(true)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public string AdditionalInfo
        {
            [SecuritySafeCritical]
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }

            set
            {
                // A null value is rejected here, which matches the InvalidValue(null,
                // ArgumentNullException) attribute on this property.
                ContractUtils.RequiresNotNull(value, nameof(value));
                // Rebuilds the SDK result rather than mutating it: the code, symbolic id,
                // namespace URI, localized text and inner result are copied from the current
                // _sdkServiceResult, and only the additional info is replaced by value.
                UAEngineBase.PerformSdkAction(UASdkCallType.Object, "new ServiceResult",
                    () => SdkServiceResult = new Opc.Ua.ServiceResult(
                        (StatusCode)_sdkServiceResult.Code,
                        _sdkServiceResult.SymbolicId,
                        _sdkServiceResult.NamespaceUri,
                        _sdkServiceResult.LocalizedText,
                        value,
                        _sdkServiceResult.InnerResult));
            }
        }

        /// <summary>
        /// The localized description for the status code.
        /// </summary>
        [DefaultValue(null), Description(
            "The localized description for the status code."),
         ValidValues(typeof(string)), ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory"), ValidValue(
             null), PropertyBehavior(true)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public string Description
        {
            [SecuritySafeCritical]
            get
            {
                // With no localized text the description is null, which is why the attributes list
                // null as a valid value.
                if (_sdkServiceResult.LocalizedText == null)
                    return null;
                return _sdkServiceResult.LocalizedText.Text;
            }

            set
            {
                // Null is not rejected here; the value becomes the new result's LocalizedText
                // through an explicit cast, and all other parts are copied from the current
                // result.
                UAEngineBase.PerformSdkAction(UASdkCallType.Object, "new ServiceResult",
                    () => SdkServiceResult = new Opc.Ua.ServiceResult(
                        (StatusCode)_sdkServiceResult.Code,
                        _sdkServiceResult.SymbolicId,
                        _sdkServiceResult.NamespaceUri,
                        (LocalizedText)value,
                        _sdkServiceResult.AdditionalInfo,
                        _sdkServiceResult.InnerResult));
            }
        }

        /// <summary>
        /// Nested error information.
        /// </summary>
        [DefaultValue(null), Description(
            "Nested error information."),
         ValidValues(typeof(UAServiceResult)), ValidValues("BriviNex.EasyOpcUAFactory.UAServiceResultInstances, BriviNex.EasyOpcUAFactory"),
         PropertyBehavior(true), System.Diagnostics.CodeAnalysis.SuppressMessage(
             "Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public UAServiceResult InnerResult
        {
            [SecuritySafeCritical]
            get
            {
                // The lock lets concurrent readers share one wrapper instead of each creating its
                // own.
                lock (_serialize)
                {
                    // A cached wrapper is returned as is, so repeated reads give the same instance
                    // until the setter clears the cache.
                    if (_innerResult != null)
                        return _innerResult;
                    // The wrapper is created on first access only if the SDK result has an inner
                    // result; otherwise the cache stays null and the check runs again on the next
                    // read.
                    if (_sdkServiceResult.InnerResult != null)
                        _innerResult = new UAServiceResult(_sdkServiceResult.InnerResult);
                    return _innerResult;
                }
            }

            set
            {
                // A null value becomes a null SDK inner result; otherwise the given result's
                // SdkServiceResult is nested as is.
                UAEngineBase.PerformSdkAction(UASdkCallType.Object, "new ServiceResult",
                    () => SdkServiceResult = new Opc.Ua.ServiceResult(
                        (StatusCode)_sdkServiceResult.Code,
                        _sdkServiceResult.SymbolicId,
                        _sdkServiceResult.NamespaceUri,
                        _sdkServiceResult.LocalizedText,
                        _sdkServiceResult.AdditionalInfo,
                        value == null ? null : value.SdkServiceResult));
                // Clears the cached wrapper so the next read wraps the newly assigned SDK inner
                // result instead of returning the old one.
                lock (_serialize)
                    _innerResult = null;
            }
        }

        /// <summary>
        /// The qualified name of the symbolic identifier associated with the status code.
        /// </summary>
        [Description(
            "The qualified name of the symbolic identifier associated with the status code."),
         ValidValues(typeof(UAQualifiedName)), ValidValues(
             "BriviNex.EasyOpcUAFactory.AddressSpace.UAQualifiedNameInstances, BriviNex.EasyOpcUAFactory"),
         PropertyBehavior(true), InvalidValue(null
             , typeof(ArgumentNullException)), System.Diagnostics.CodeAnalysis.SuppressMessage(
             "Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods"), System.Diagnostics.CodeAnalysis.SuppressMessage(
             "Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public UAQualifiedName QualifiedSymbolicId
        {
            [SecuritySafeCritical]
            get
            {
                string namespaceUri = _sdkServiceResult.NamespaceUri;
                string symbolicId = _sdkServiceResult.SymbolicId;
                // If either part is present, the missing one becomes an empty string; for example,
                // a symbolic id "X" with a null namespace URI yields UAQualifiedName("", "X").
                if (namespaceUri != null || symbolicId != null)
                    return new UAQualifiedName(namespaceUri ?? "", symbolicId ?? "");
                // Only when both parts are null does the getter return DefaultQualifiedSymbolicId.
                return DefaultQualifiedSymbolicId;
            }

            set
            {
                string namespaceUri = null;
                string symbolicId = null;
                // A value whose IsNull is true leaves both parts null, so afterwards the getter
                // returns DefaultQualifiedSymbolicId.
                if (!value.IsNull)
                {
                    namespaceUri = value.NamespaceUriString;
                    symbolicId = value.Name;
                }
                // Only the symbolic id and the namespace URI change; the code, text, additional
                // info and inner result are copied from the current result.
                UAEngineBase.PerformSdkAction(UASdkCallType.Object, "new ServiceResult",
                    () => SdkServiceResult = new Opc.Ua.ServiceResult(
                        (StatusCode)_sdkServiceResult.Code,
                        symbolicId,
                        namespaceUri,
                        _sdkServiceResult.LocalizedText,
                        _sdkServiceResult.AdditionalInfo,
                        _sdkServiceResult.InnerResult));
            }
        }

        /// <summary>
        /// The status code associated with the service result.
        /// </summary>
        [Description(
            "The status code associated with the service result."),
         ValidValues(typeof(UAStatusCode)), ValidValues("BriviNex.EasyOpcUAFactory.UAStatusCodeInstances, BriviNex.EasyOpcUAFactory"), InvalidValue(null
             , typeof(ArgumentNullException)), PropertyBehavior(true)
         , System.Diagnostics.CodeAnalysis.SuppressMessage(
             "Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods"), System.Diagnostics.CodeAnalysis.SuppressMessage(
             "Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public UAStatusCode StatusCode
        {
            // The SDK's Code is cast to long to construct the UAStatusCode, so a new wrapper is
            // made on every read.
            [SecuritySafeCritical]
            get { return new UAStatusCode((long)_sdkServiceResult.Code); }

            set
            {
                // Replaces only the status code, taken from value.SdkStatusCode, and keeps the
                // other five parts of the current result.
                UAEngineBase.PerformSdkAction(UASdkCallType.Object, "new ServiceResult",
                    () => SdkServiceResult = new Opc.Ua.ServiceResult(
                        value.SdkStatusCode,
                        _sdkServiceResult.SymbolicId,
                        _sdkServiceResult.NamespaceUri,
                        _sdkServiceResult.LocalizedText,
                        _sdkServiceResult.AdditionalInfo,
                        _sdkServiceResult.InnerResult));
            }
        }

        // ReSharper restore CSharpWarnings::CS1591
        // ReSharper restore ConditionIsAlwaysTrueOrFalse
        #endregion

        public override bool Equals(object obj)
        {
            // A null argument is unequal and the same reference is equal; only another
            // UAServiceResult reaches the private typed Equals.
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            var other = obj as UAServiceResult;
            return (other != null && Equals(other));
        }

        public override int GetHashCode()
        {
            // XORs the hashes of the five public properties, with a null inner result or
            // description adding 0; reading InnerResult can create and cache its wrapper and
            // recurses through the nested chain.
            return StatusCode.GetHashCode()
                ^ QualifiedSymbolicId.GetHashCode()
                ^ (InnerResult == null ? 0 : InnerResult.GetHashCode())
                ^ (Description == null ? 0 : Description.GetHashCode())
                ^ AdditionalInfo.GetHashCode();
        }

        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SecuritySafeCritical]
        public override string ToString()
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        /// <summary>
        /// Populates a serialization information object with the data required for serialization of the object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires"), System.Diagnostics.CodeAnalysis.SuppressMessage(
             "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [System.Security.SecurityCritical]
        public void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // ReSharper disable ConditionIsAlwaysTrueOrFalse
            info.AddValue("AdditionalInfo", (object)AdditionalInfo);
            // Each value is stored under its property's name; the (object) casts choose the
            // AddValue(string, object) overload.
            info.AddValue("Description", (object)Description);
            // The nested result is stored as a UAServiceResult object, so its own GetObjectData
            // handles it in turn.
            info.AddValue("InnerResult", (object)InnerResult);
            info.AddValue("QualifiedSymbolicId", (object)QualifiedSymbolicId);
            info.AddValue("StatusCode", (object)StatusCode);
            // ReSharper restore ConditionIsAlwaysTrueOrFalse
        }

        #region _UAServiceResult Members

        /// <summary>
        /// The COM display string is simply ToString.
        /// </summary>
        string _UAServiceResult.DisplayString
        {
            get
            {
                return ToString();
            }
        }

        string _UAServiceResult.AdditionalInfo
        {
            get
            {
                return AdditionalInfo;
            }

            set
            {
                // COM callers may pass null, but the public setter rejects it, so null is mapped
                // to an empty string here.
                AdditionalInfo = value ?? "";
            }
        }
        #endregion

        #region Private Node Default Value Methods

        /// <summary>
        /// The designer framework finds this private ResetX method by reflection and calls it to
        /// restore the default value.
        /// </summary>
        private void ResetQualifiedSymbolicId()
        {
            QualifiedSymbolicId = DefaultQualifiedSymbolicId;
        }

        /// <summary>
        /// The property is treated as changed and persisted only when it differs from
        /// DefaultQualifiedSymbolicId.
        /// </summary>
        private bool ShouldSerializeQualifiedSymbolicId()
        {
            return QualifiedSymbolicId != DefaultQualifiedSymbolicId;
        }

        private void ResetStatusCode()
        {
            // The default status code is taken from DefaultSdkServiceResult's Code, converted
            // through long into a UAStatusCode.
            StatusCode = (UAStatusCode)(long)DefaultSdkServiceResult.Code;
        }

        /// <summary>
        /// Compares against the same default that ResetStatusCode restores, so a reset property is
        /// not serialized.
        /// </summary>
        private bool ShouldSerializeStatusCode()
        {
            return StatusCode != (UAStatusCode)(long)DefaultSdkServiceResult.Code;
        }

        #endregion

        /// <summary>
        /// Every property setter assigns its newly built SDK result through this property, and its
        /// setter requires a non-null value.
        /// </summary>
        [NotNull]
        private Opc.Ua.ServiceResult SdkServiceResult
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<Opc.Ua.ServiceResult>();
                return default(Opc.Ua.ServiceResult);
            }

            set
            {
                ContractUtils.RequiresNotNull(value, nameof(value));
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void BuildLongString([NotNull] StringBuilder stringBuilder)
        {
            ContractUtils.RequiresNotNull(stringBuilder, nameof(stringBuilder));
        }

        /// <summary>
        /// Reached only from Equals(object), after the argument has been checked to be a non-null
        /// UAServiceResult.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design","CA1062:ValidateArgumentsOfPublicMethods")]
        private bool Equals([NotNull] UAServiceResult other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));
            return default(bool);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [NotNull]
        private string MakeSymbolicNameString()
        {
            ContractUtils.EnsuresNotNullResult<string>();
            var stringBuilder = new StringBuilder();
            // Formats the symbolic id as a string-type node id qualified by the namespace URI,
            // with namespace index 0 and server index 0.
            ExpandedNodeId.Format(stringBuilder, _sdkServiceResult.SymbolicId, IdType.String, 0, _sdkServiceResult.NamespaceUri, 0);
            return default(string);
        }

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // Contract invariants that must hold after every public member: both the wrapped SDK
            // result and the lock object are non-null.
            Contract.Invariant(_sdkServiceResult != null);
            Contract.Invariant(_serialize != null);
        }

        [NotNull]
        private string ToLongString()
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        private bool ShouldSerializeText()
        {
            // Text is persisted only when it differs from DefaultText.
            return Text != DefaultText;
        }

        #region _UAServiceResult Members

        /// <summary>
        /// Explicit COM implementation that exposes the runtime type through the interface.
        /// </summary>
        Type _UAServiceResult.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
