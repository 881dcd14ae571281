#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Text;

using JetBrains.Annotations;
using Opc.Ua;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections;
using BriviNex.BaseLib.Runtime.Serialization;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Testing;

using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Toolkit;

#endregion

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Describes the outcome(s) of an OPC UA service request/response.
    /// </summary>
    [Guid("FD8498B2-E9F1-4636-98FB-8462190804D0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAServiceResult))]
    [ComVisible(true)]
    [SecuritySafeCritical]
    [SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    [Serializable]
    [Description("The service result combines the status code and diagnostic information.")]
    [Designable]
    [Instances("BriviNex.EasyOpcUAFactory.UAServiceResultInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAStatusCode))]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class UAServiceResult : _UAServiceResult, ISerializable
    {
        #region Private fields

        // Serialization support
        [NotNull]
        private readonly object _serialize = new object();

        /// <summary>
        /// Inner <see cref="UAServiceResult"/> object.
        /// Only materialized when really needed, to conserve resources.
        /// May be null.
        /// </summary>
        [CanBeNull]
        private UAServiceResult _innerResult;

        /// <summary>
        /// Formatted text.
        /// Only materialized when really needed, to conserve resources.
        /// May be null.
        /// </summary>
        [CanBeNull]
        private string _text;

        /// <summary>
        /// The underlying object in the OPC UA .NET SDK.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private ServiceResult _sdkServiceResult;

        #endregion

        #region Construction and destruction

        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public UAServiceResult()
            : this(DefaultSdkServiceResult)
        {
        }

        /// <summary>
        /// Private constructor supporting deserialization.
        /// </summary>
        /// <param name="info"> The serialization info. </param>
        /// <param name="context"> The streaming context. </param>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private UAServiceResult([NotNull] SerializationInfo info, StreamingContext context)
            : this()
        {
            // Properties are restored through their setters on top of the default value, each one
            // building a new SDK result; the names must match those written in GetObjectData.
            AdditionalInfo = info.GetStringNotNull("AdditionalInfo");
            Description = info.GetString("Description");
            InnerResult = info.GetObject<UAServiceResult>("InnerResult");
            // StatusCode and QualifiedSymbolicId must be present and non-null because their
            // setters reject null.
            QualifiedSymbolicId = info.GetObjectNotNull<UAQualifiedName>("QualifiedSymbolicId");
            StatusCode = info.GetObjectNotNull<UAStatusCode>("StatusCode");
        }

        #endregion

        #region Internal constructors

        /// <summary>
        /// Internal constructor to be used by the library.
        /// </summary>
        /// <param name="sdkServiceResult">An object of the underlying class.</param>
        internal UAServiceResult([NotNull] ServiceResult sdkServiceResult)
        {
            // Goes through the property setter so the lazy caches start empty.
            SdkServiceResult = sdkServiceResult;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The default value of the <see cref="QualifiedSymbolicId" /> property.
        /// </summary>
        [NotNull]
        public static UAQualifiedName DefaultQualifiedSymbolicId
        {
            get { return UAQualifiedName.Null; }
        }

        /// <summary>
        /// Compares two objects for equality.
        /// </summary>
        /// <param name="left">The object to the left of the equality operator.</param>
        /// <param name="right">The object to the right of the equality operator.</param>
        /// <returns>True if two objects are equal.</returns>
        public static bool operator ==([CanBeNull] UAServiceResult left, [CanBeNull] UAServiceResult right)
        {
            // Delegates to Object.Equals, so two nulls are equal and the overridden Equals decides
            // otherwise.
            return Object.Equals(left, right);
        }

        /// <summary>
        /// Compares two objects for inequality.
        /// </summary>
        /// <param name="left">The object to the left of the inequality operator.</param>
        /// <param name="right">The object to the right of the inequality operator.</param>
        /// <returns>True if the two objects are not equal, otherwise false.</returns>
        public static bool operator !=([CanBeNull] UAServiceResult left, [CanBeNull] UAServiceResult right)
        {
            return !Object.Equals(left, right);
        }

        /// <summary>
        /// The default value of the <see cref="Opc.Ua.ServiceResult.Code" /> property of the <see cref="SdkServiceResult"/> property.
        /// </summary>
        private static Opc.Ua.StatusCode DefaultSdkStatusCode
        {
            // The default status code is the zero value of the SDK status code type.
            get { return default(Opc.Ua.StatusCode); }
        }

        /// <summary>
        /// The default value of the <see cref="SdkServiceResult"/> property.
        /// </summary>
        [NotNull]
        private static ServiceResult DefaultSdkServiceResult
        {
            // A new SDK object is returned on each read, so instances never share a default SDK
            // result.
            get { return new ServiceResult(DefaultSdkStatusCode); }
        }

        /// <summary>
        /// The default value of the <see cref="Text" /> property.
        /// </summary>
        [NotNull]
        private static string DefaultText
        {
            // Built from a freshly constructed default instance, so this value follows whatever
            // the default constructor produces.
            get { return new UAServiceResult().Text; }
        }

        #endregion


        #region Private properties

        /// <summary>
        /// Gets or sets the underlying SDK service result.
        /// </summary>
        [NotNull]
        private ServiceResult SdkServiceResult
        {
            get { return _sdkServiceResult; }
            set
            {
                lock (_serialize)
                {
                    // Assigning the same instance again leaves the cached InnerResult wrapper and
                    // formatted Text in place, since nothing they were derived from has changed.
                    if (ReferenceEquals(value, _sdkServiceResult))
                        return;
                    _sdkServiceResult = value;
                    // Dropping the caches here is what keeps InnerResult and Text consistent: both
                    // are derived from the SDK result, so any replacement of it must invalidate
                    // them under the same lock the lazy getters use.
                    _innerResult = null;
                    _text = null;
                }
            }
        }

        #endregion

        #region Public properties - Own

        /// <summary>
        /// Additional diagnostic/debugging information associated with the operation.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        [PropertyBehavior(specialValue: true)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [DefaultValue("")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [Description("Additional diagnostic/debugging information associated with the operation.")]
        public string AdditionalInfo
        {
            [SecuritySafeCritical]
            get
            {
                // The SDK may hold null additional info; it is exposed as an empty string so the
                // property is never null.
                return _sdkServiceResult.AdditionalInfo ?? "";
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                Toolkit.UAEngineBase.PerformSdkAction(UASdkCallType.Object, "new ServiceResult", () =>
                {
                    // The SDK result is never mutated; every setter builds a new ServiceResult
                    // that copies all other parts, so the caches are reset through
                    // SdkServiceResult and existing inner wrappers are not affected.
                    SdkServiceResult = new ServiceResult(_sdkServiceResult.Code, _sdkServiceResult.SymbolicId, _sdkServiceResult.NamespaceUri,
                        _sdkServiceResult.LocalizedText, value, _sdkServiceResult.InnerResult);
                });
            }
        }

        /// <summary>
        /// A localized description for the status code.
        /// </summary>
        [ValidValue(null)]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(specialValue: true)]
        [DefaultValue(null)]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [Description("The localized description for the status code.")]
        public string Description
        {
            [SecuritySafeCritical]
            get
            {
                // A missing localized text reads as null, which is also the default value of
                // Description.
                return _sdkServiceResult.LocalizedText == null ? null : _sdkServiceResult.LocalizedText.Text;
            }
            set
            {
                Toolkit.UAEngineBase.PerformSdkAction(UASdkCallType.Object, "new ServiceResult", () =>
                {
                    SdkServiceResult = new ServiceResult(_sdkServiceResult.Code, _sdkServiceResult.SymbolicId, _sdkServiceResult.NamespaceUri,
                        value, _sdkServiceResult.AdditionalInfo, _sdkServiceResult.InnerResult);
                });
            }
        }

        /// <summary>
        /// Reference to a result for a nested service call.
        /// </summary>
        [ValidValues("BriviNex.EasyOpcUAFactory.UAServiceResultInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(UAServiceResult))]
        [PropertyBehavior(specialValue: true)]
        [DefaultValue(null)]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [Description("Nested error information.")]
        public UAServiceResult InnerResult
        {
            [SecuritySafeCritical]
            get
            {
                lock (_serialize)
                {
                    if (_innerResult != null)
                        return _innerResult;
                    // The wrapper is created lazily and then reused, so repeated reads return the
                    // same UAServiceResult instance until the SDK result is replaced.
                    if (_sdkServiceResult.InnerResult != null)
                        _innerResult = new UAServiceResult(_sdkServiceResult.InnerResult);
                    return _innerResult;
                }
            }
            set
            {
                Toolkit.UAEngineBase.PerformSdkAction(UASdkCallType.Object, "new ServiceResult", () =>
                {
                    // The nested result is stored as the SDK object of the given wrapper, not the
                    // wrapper itself, so reading InnerResult back yields a new wrapper that is
                    // equal but not the same reference.
                    SdkServiceResult = new ServiceResult(_sdkServiceResult.Code, _sdkServiceResult.SymbolicId, _sdkServiceResult.NamespaceUri,
                        _sdkServiceResult.LocalizedText, _sdkServiceResult.AdditionalInfo, value == null ? null : value.SdkServiceResult);
                });
            }
        }

        /// <summary>
        /// The qualified name of an associated symbolic identifier.
        /// </summary>
        [PropertyBehavior(specialValue: true)]
        [ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UAQualifiedNameInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(UAQualifiedName))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [Description("The qualified name of the symbolic identifier associated with the status code.")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAQualifiedName QualifiedSymbolicId
        {
            [SecuritySafeCritical]
            get
            {
                var namespaceUri = _sdkServiceResult.NamespaceUri;
                var symbolicId = _sdkServiceResult.SymbolicId;
                // When both parts are null the shared null name is returned; if only one is null
                // it becomes an empty string, so a lone symbolic id "Bad" gives a name with empty
                // namespace and name "Bad".
                if (namespaceUri == null && symbolicId == null) // Shortcut, for the common case
                    return DefaultQualifiedSymbolicId;
                return new UAQualifiedName(namespaceUri ?? "", symbolicId ?? "");
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                string namespaceUri = null;
                string symbolicId = null;
                // A null qualified name is stored as null namespace and null symbolic id, which
                // the getter maps back to DefaultQualifiedSymbolicId; a non-null name keeps even
                // empty strings.
                if (!value.IsNull)
                {
                    namespaceUri = value.NamespaceUriString;
                    symbolicId = value.Name;
                }
                Toolkit.UAEngineBase.PerformSdkAction(UASdkCallType.Object, "new ServiceResult", () =>
                {
                    SdkServiceResult = new ServiceResult(_sdkServiceResult.Code, symbolicId, namespaceUri,
                        _sdkServiceResult.LocalizedText, _sdkServiceResult.AdditionalInfo, _sdkServiceResult.InnerResult);
                });
            }
        }

        /// <summary>
        /// Formatted string with contents of the service result object.
        /// </summary>
        [Description("Returns a formatted string with the contents of the service result.")]
        public string Text
        {
            get
            {
                lock (_serialize)
                {
                    // The formatted text is built once and cached; any setter replaces the SDK
                    // result and clears the cache, so the next read rebuilds it.
                    if (_text == null)
                        _text = ToLongString();
                }
                return _text;
            }
        }

        /// <summary>
        /// The status code.
        /// </summary>
        [PropertyBehavior(specialValue: true)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues(typeof(UAStatusCode))]
        [ValidValues("BriviNex.EasyOpcUAFactory.UAStatusCodeInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Description("The status code associated with the service result.")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public UAStatusCode StatusCode
        {
            [SecuritySafeCritical]
            get { return new UAStatusCode(_sdkServiceResult.Code); }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                Toolkit.UAEngineBase.PerformSdkAction(UASdkCallType.Object, "new ServiceResult", () =>
                {
                    SdkServiceResult = new ServiceResult(value.SdkStatusCode, _sdkServiceResult.SymbolicId, _sdkServiceResult.NamespaceUri,
                        _sdkServiceResult.LocalizedText, _sdkServiceResult.AdditionalInfo, _sdkServiceResult.InnerResult);
                });
            }
        }
        #endregion

        #region Public methods - Object type overrides

        /// <summary>
        /// Tests for equality.
        /// </summary>
        /// <param name="obj">Other <see cref="Object"/>.</param>
        /// <returns><b>true</b> if and only if the objects are considered equal.</returns>
        public override bool Equals(object obj)
        {
            // Null never equals an instance; a reference to itself is equal without comparing
            // properties.
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            var other = obj as UAServiceResult;
            return other != null && Equals(other);
        }

        /// <summary>
        /// Computes the hash code.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // Hashes combine the same five values that Equals compares, so equal objects hash
            // alike; the inner result hashes recursively.
            return StatusCode.GetHashCode() ^
                QualifiedSymbolicId.GetHashCode() ^
                (InnerResult == null ? 0 : InnerResult.GetHashCode()) ^
                (Description == null ? 0 : Description.GetHashCode()) ^
                AdditionalInfo.GetHashCode();
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        [NotNull]
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public override string ToString()
        {
            // Without a symbolic id only the status code is shown; otherwise the symbolic name
            // built from namespace and id is appended after " - ".
            if (String.IsNullOrEmpty(_sdkServiceResult.SymbolicId))
            {
                return StatusCode.ToString();
            }
            return String.Format(CultureInfo.CurrentCulture, "{0} - {1}", StatusCode, MakeSymbolicNameString());
        }

        #endregion

        #region Public methods - Interface ISerializable

        /// <summary>
        /// Populates a <see cref="System.Runtime.Serialization.SerializationInfo" /> with the data
        /// needed to serialize the target object.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> to populate with data.</param>
        /// <param name="context">The destination (see <see cref="T:System.Runtime.Serialization.StreamingContext"/>)
        /// for this serialization.</param>
        [SecurityCritical]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            Contract.Requires(info != null);
            info.AddValue("AdditionalInfo", AdditionalInfo);
            info.AddValue("Description", Description);
            info.AddValue("InnerResult", InnerResult);
            info.AddValue("QualifiedSymbolicId", QualifiedSymbolicId);
            info.AddValue("StatusCode", StatusCode);
        }
        #endregion

        #region Implementation of interface _UAServiceResult

        string _UAServiceResult.DisplayString
        {
            get { return ToString(); }
        }

        string _UAServiceResult.AdditionalInfo
        {
            get { return AdditionalInfo; }
            // COM callers may pass null; it is turned into an empty string because the public
            // setter rejects null.
            set { AdditionalInfo = value ?? ""; }
        }


        #endregion

        #region Private methods

        /// <summary>
        /// Reset the <see cref="QualifiedSymbolicId" /> property to its default value.
        /// </summary>
        private void ResetQualifiedSymbolicId()
        {
            QualifiedSymbolicId = DefaultQualifiedSymbolicId;
        }

        /// <summary>
        /// Returns true if the <see cref="QualifiedSymbolicId" /> property should be persisted.
        /// </summary>
        private bool ShouldSerializeQualifiedSymbolicId()
        {
            // Persisted only when it differs from the null qualified name that a new instance has.
            return QualifiedSymbolicId != DefaultQualifiedSymbolicId;
        }

        /// <summary>
        /// Reset the <see cref="StatusCode" /> property to its default value.
        /// </summary>
        private void ResetStatusCode()
        {
            // Resets to the status code of a new default SDK result, matching what the default
            // constructor sets.
            StatusCode = DefaultSdkServiceResult.Code;
        }

        /// <summary>
        /// Returns true if the <see cref="StatusCode" /> property should be persisted.
        /// </summary>
        private bool ShouldSerializeStatusCode()
        {
            return StatusCode != (DefaultSdkServiceResult.Code);
        }

        /// <summary>
        /// Returns true if the <see cref="Text" /> property should be persisted.
        /// </summary>
        private bool ShouldSerializeText()
        {
            // Compared against the text of a default instance, so a result with only default
            // values is not persisted.
            return Text != DefaultText;
        }


        /// <summary>
        /// Builds the long string.
        /// </summary>
        /// <param name="stringBuilder">The string builder.</param>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void BuildLongString([NotNull] StringBuilder stringBuilder)
        {
            // The status code is written both as hex padded to eight digits and as decimal; for an
            // internal value of 255 this gives 0x000000FF (255).
            stringBuilder.AppendFormat(CultureInfo.CurrentCulture, "StatusCode: {{{0}}} = 0x{1:X8} ({1})", StatusCode, StatusCode.InternalValue);
            stringBuilder.AppendLine();
            // The symbolic name line depends on the namespace URI being non-empty, not the
            // symbolic id, so an id without a namespace is left out of the long text.
            if (!String.IsNullOrEmpty(_sdkServiceResult.NamespaceUri))
            {
                stringBuilder.Append("SymbolicName: ");
                stringBuilder.Append(MakeSymbolicNameString());
                stringBuilder.AppendLine();
            }
            if (!LocalizedText.IsNullOrEmpty(_sdkServiceResult.LocalizedText))
            {
                stringBuilder.Append("Description: ");
                stringBuilder.Append(Description);
                stringBuilder.AppendLine();
            }
            if (!String.IsNullOrEmpty(_sdkServiceResult.AdditionalInfo))
            {
                stringBuilder.Append("AdditionalInfo: ");
                stringBuilder.Append(AdditionalInfo);
                stringBuilder.AppendLine();
            }
            // Nested results are appended after a separator line, recursing through the whole
            // chain of inner results.
            if (InnerResult != null)
            {
                stringBuilder.Append("-----");
                stringBuilder.AppendLine();
                InnerResult.BuildLongString(stringBuilder);
            }
        }

        /// <summary>
        /// Tests for equality.
        /// </summary>
        /// <param name="other">Other <see cref="Object"/>.</param>
        /// <returns> <b>true</b> if and only if the objects are considered equal.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        private bool Equals([NotNull] UAServiceResult other)
        {
            // InnerResult is compared with the overloaded ==, which calls Object.Equals and so
            // compares nested results by value, recursively down the chain.
            return StatusCode == other.StatusCode &&
                QualifiedSymbolicId == other.QualifiedSymbolicId &&
                InnerResult == other.InnerResult &&
                Description == other.Description &&
                AdditionalInfo == other.AdditionalInfo;
        }

        /// <summary>
        /// Makes a symbolic name text.
        /// </summary>
        /// <returns>Returns the symbolic name text.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private string MakeSymbolicNameString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The SDK formatter is run through the engine wrapper; on failure the text holds
            // whatever was appended before the error, possibly nothing.
            Exception exception = UAEngineBase.PerformSdkAction(UASdkCallType.Object, "static ExpandedNodeId.Format", () =>
                ExpandedNodeId.Format(stringBuilder, _sdkServiceResult.SymbolicId, IdType.String, 0, _sdkServiceResult.NamespaceUri, 0));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Converts the object to a long string.
        /// </summary>
        /// <returns>The long string.</returns>
        [NotNull]
        private string ToLongString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            BuildLongString(stringBuilder);
            return stringBuilder.ToString();
        }

        #endregion

        /// <summary>
        /// Gets the <see cref="Type"/> of the current instance.
        /// </summary>
        /// <returns>
        /// The exact runtime type of the current instance.
        /// </returns>
        Type _UAServiceResult.GetType()
        {
            return GetType();
        }
    }
}
