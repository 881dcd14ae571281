using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// UA Node ID (unique identifier of a node in the server address space).
    /// </summary>
    /// <exception cref="T:System.ArgumentException">Some arguments had wrong format.</exception>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable]
    [TypeConverter(typeof(UANodeIdConverter))]
    public sealed partial class UANodeId : IComparable, INotifyPropertyChanged
    {
        #region Default value properties

        /// <summary>
        /// Default value for the identifier of the NodeId in the text form.
        /// </summary>
        public const string DefaultAsString = "";

        /// <summary>
        /// Default value for the expanded text of the NodeId.
        /// </summary>
        public const string DefaultExpandedText = "";

        /// <summary>
        /// Default value for determining whether the node Id is a null.
        /// </summary>
        public const bool DefaultIsNull = true;

        /// <summary>
        /// Default value for the namespace index part of the node identifier.
        /// </summary>
        public const int DefaultNamespaceIndex = 0;

        /// <summary>
        /// Default value for the namespace URI string of the node identifier.
        /// </summary>
        public const string DefaultNamespaceUriString = "";

        /// <summary>
        /// Default value for the type of the node Id.
        /// </summary>
        public const UANodeIdType DefaultNodeIdType = UANodeIdType.None;

        #endregion

        #region Constants

        /// <summary>
        /// The namespace URI of the OPC-UA namespace.
        /// </summary>
        public const string OpcUANamespaceUriString = @"http://opcfoundation.org/UA/";

        #endregion

        #region Static fields

        /// <summary>
        /// Static field initializers run before the static constructor body, so this instance
        /// already exists when the static constructor registers providers. It is shared by all
        /// UANodeId instances.
        /// </summary>
        [NotNull]
        private static readonly StandardNames StandardNames = new StandardNames();

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public UANodeId()
        {
            // These defaults produce the null node Id. The index is 0, the URI is empty and the
            // type is None, so IsNull is true, matching DefaultIsNull.
            _namespaceIndex = DefaultNamespaceIndex;
            _namespaceUriString = DefaultNamespaceUriString;
            _nodeIdType = DefaultNodeIdType;
            // A None type requires a null identifier, so null is the only value that satisfies the
            // invariants here.
            _identifier = null;
            // The empty text matches the output of UpdateExpandedText when there is no identifier.
            _expandedText = DefaultExpandedText;
        }

        /// <summary>
        /// Constructor that specifies all properties of a node identifier.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public UANodeId(int namespaceIndex, [NotNull] string namespaceUriString, [CanBeNull] object identifier)
        {
            // The index must pass IsValidNamespaceIndex. The URI must be non-null, but it may be
            // empty.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidNamespaceIndex(namespaceIndex));
            ContractUtils.RequiresNotNull(namespaceUriString, "namespaceUriString");
            // Null is a valid identifier here, and so are the narrower integer types.
            Contract.Requires<ArgumentException>(IsValidIdentifier(identifier), "The identifier part of OPC-UA node Id is invalid.");
        }

        /// <summary>
        /// Constructor that takes an expanded OPC-UA identifier represented as a string.
        /// </summary>
        /// <exception cref="T:System.ArgumentException">When <paramref name="expandedText"/> is not a valid OPC-UA node Id in the text form.</exception>
        public UANodeId([NotNull] string expandedText)
        {
            ContractUtils.RequiresNotNull(expandedText, "expandedText");
        }

        /// <summary>
        /// Constructor that specifies  a namespace URI string and an identifier.
        /// Client-side: The namespace index is made by looking up the namespace URI in the server namespace URI table,
        /// and adding it if it is not present there.
        /// </summary>
        /// <exception cref="T:System.ArgumentException">When some arguments were incorrect.</exception>
        /// <exception cref="T:BriviNex.EasyOpc.UA.UARequestException">Call to the OPC-UA server failed.</exception>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public UANodeId([NotNull] string namespaceUriString, [CanBeNull] object identifier)
        {
            ContractUtils.RequiresNotNull(namespaceUriString, "namespaceUriString");
            Contract.Requires<ArgumentException>(IsValidIdentifier(identifier), "The identifier part of OPC-UA node Id is invalid.");
        }

        /// <summary>
        /// Copy constructor that copies a given node element.
        /// </summary>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="nodeElement"/> is null.</exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UANodeId([NotNull] UANodeElement nodeElement)
            : this(nodeElement.NodeId)
        {
            ContractUtils.RequiresNotNull(nodeElement, "nodeElement");
            // The element's NodeId must be non-null, because it is copied as the source node Id.
            Contract.Requires<ArgumentException>(nodeElement.NodeId != null);
        }

        /// <summary>
        /// Copy constructor that copies a given node Id.
        /// </summary>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="nodeId"/> is null.</exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UANodeId([NotNull] UANodeId nodeId)
            : this(nodeId.NamespaceIndex, nodeId.NamespaceUriString, CloneIdentifier(nodeId.Identifier))
        {
            // The source node Id must be non-null. Its index, URI and identifier are passed to the
            // full constructor.
            ContractUtils.RequiresNotNull(nodeId, "nodeId");
        }

        /// <summary>
        /// Constructor that takes the SDK node identifier.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal UANodeId([NotNull] Opc.Ua.NodeId sdkNodeId)
            : this()
        {
            ContractUtils.RequiresNotNull(sdkNodeId, "sdkNodeId");
            // The SDK identifier must be one of the accepted identifier types, and the SDK
            // namespace index must be valid.
            Contract.Requires<ArgumentException>(IsValidIdentifier(sdkNodeId.Identifier));
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidNamespaceIndex(sdkNodeId.NamespaceIndex));
        }
        #endregion

        #region Public static properties

        /// <summary>
        /// The null <see cref="T:BriviNex.EasyOpc.UA.UANodeId"/>.
        /// </summary>
        [NotNull]
        public static UANodeId Null {
            get {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        #endregion

        #region Public static equality, conversion and comparison methods

        /// <summary>
        /// Determines whether two <see cref="T:BriviNex.EasyOpc.UA.UANodeId"/> instances are equal.
        /// </summary>
        public static bool operator ==([CanBeNull] UANodeId nodeId1, [CanBeNull] UANodeId nodeId2)
        {
            // ReferenceEquals is used so that this operator does not call itself. Two nulls, or
            // the same instance, are equal.
            if (ReferenceEquals(nodeId1, nodeId2))
                return true;
            // Only nodeId1 needs checking here. A null nodeId2 is handled by Equals, which returns
            // false.
            if (ReferenceEquals(nodeId1, null))
                return false;
            return nodeId1.Equals(nodeId2);
        }

        /// <summary>
        /// Determines whether two <see cref="T:BriviNex.EasyOpc.UA.UANodeId"/> instances are not equal.
        /// </summary>
        public static bool operator !=([CanBeNull] UANodeId nodeId1, [CanBeNull] UANodeId nodeId2)
        {
            return !(nodeId1 == nodeId2);
        }

        /// <summary>
        /// Determines whether one <see cref="T:BriviNex.EasyOpc.UA.UANodeId"/> instance is less than other instance.
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <returns>True if first instance is less than the second one.</returns>
        public static bool operator <([CanBeNull] UANodeId value1, [CanBeNull] UANodeId value2)
        {
            // If references are equal or both are null, return false
            if (ReferenceEquals(value1, value2))
                return false;
            // A null left operand is less than any non-null right operand. This is consistent with
            // operator > and with CompareTo, which places null first.
            if (ReferenceEquals(value1, null))
                return true;
            return value1.CompareTo(value2) < 0;
        }

        /// <summary>
        /// Determines whether one <see cref="T:BriviNex.EasyOpc.UA.UANodeId"/> instance is greater than other instance.
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <returns>True if first instance is greater than the second one.</returns>
        public static bool operator >([CanBeNull] UANodeId value1, [CanBeNull] UANodeId value2)
        {
            // If references are equal or both are null, return false
            if (ReferenceEquals(value1, value2))
                return false;
            // If first is null and second is not, return false
            if (ReferenceEquals(value1, null))
                return false;
            // A non-null value1 with a null value2 yields true here. CompareTo compares against a
            // null string, which sorts before any text.
            return value1.CompareTo(value2) > 0;
        }

        /// <summary>
        /// Converts a string to a UANodeId.<br/>
        /// This operator allows you to supply a string instead of a <see cref="T:BriviNex.EasyOpc.UA.UANodeId"/> instance where needed.
        /// </summary>
        /// <returns>A <see cref="T:BriviNex.EasyOpc.UA.UANodeId"/> instance.</returns>
        /// <exception cref="T:System.ArgumentException">If the input is not formatted correctly.</exception>
        [NotNull]
        public static implicit operator UANodeId([CanBeNull] string expandedText)
        {
            ContractUtils.EnsuresNotNullResult<UANodeId>();
            return default(UANodeId);
        }

        /// <summary>
        /// Converts a UANodeId to a string.<br/>
        /// This operator allows you to use it where string is expected.
        /// </summary>
        /// <returns>Parsable string representation of the UANodeId.</returns>
        [NotNull]
        public static implicit operator string([CanBeNull] UANodeId nodeId)
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        /// <summary>
        /// Returns a string representation of the identifier.
        /// </summary>
        /// <exception cref="T:System.ArgumentException">Identifier is not valid OPC-UA identifier.</exception>
        [NotNull]
        public static string GetIdentifierString([CanBeNull] object identifier)
        {
            // Null passes this check, because IsValidIdentifier accepts null.
            Contract.Requires<ArgumentException>(IsValidIdentifier(identifier), @"The identifier part of OPC-UA node Id is invalid.");
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        /// <summary>
        /// Determines whether the supplied object is a normalized identifier.
        /// </summary>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public static bool IsNormalizedIdentifier([CanBeNull] object identifier)
        {
            // This is stricter than IsValidIdentifier. Null and the narrower integer types, such
            // as Int32 or UInt32, are valid but not normalized; only Int64 counts as a normalized
            // number.
            return (identifier is Int64 || identifier is string || identifier is Guid || identifier is byte[]);
        }

        /// <summary>
        /// Determines whether the supplied object is an OPC-UA identifier.
        /// </summary>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        [ContractAnnotation("null => true")]
        public static bool IsValidIdentifier([CanBeNull] object identifier)
        {
            // Null and all eight integer types from SByte to UInt64 are accepted as input. Stored
            // values are narrowed to the normalized set checked by IsNormalizedIdentifier.
            return (identifier == null ||
                   identifier is SByte || identifier is Byte ||
                   identifier is Int16 || identifier is UInt16 ||
                   identifier is Int32 || identifier is UInt32 ||
                   identifier is Int64 || identifier is UInt64 ||
                   identifier is string || identifier is Guid || identifier is byte[]);
        }

        /// <summary>
        /// Converts an OPC-UA node Id that is represented as a string in an implementation-specific way
        /// to an uniform text form, and signals an error if an attempt is made to parse an unsupported format.
        /// The OPC-UA text format is used as a canonical format. Other formats are allowed for certain applications.
        /// </summary>
        /// <param name="s">String to convert to OPC-UA node Id.</param>
        /// <param name="defaultNamespaceUriString">Namespace URI string to use when the namespace was not explicitly
        /// specified in the input string form.</param>
        /// <returns>OPC-UA node Id.</returns>
        /// <exception cref="T:System.ArgumentNullException">If null was supplied.</exception>
        /// <exception cref="T:System.ArgumentException">If the input string is not formatted correctly.</exception>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [NotNull]
        public static UANodeId Parse([NotNull] string s, [CanBeNull] string defaultNamespaceUriString)
        {
            ContractUtils.RequiresNotNull(s, "s");
            ContractUtils.EnsuresNotNullResult<UANodeId>();
            return default(UANodeId);
        }

        #endregion

        #region Actual support code

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ClassInvariant()
        {
            // The shared StandardNames instance is assigned once in its declaration and must never
            // be null.
            Contract.Invariant(StandardNames != null);
        }

        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static UANodeId()
        {
            // One provider is registered per category of standard node Ids, keyed by the category
            // name. Each provider is built from the type that holds that category's ids.
            StandardNames.StandardProviderDictionary.AddNew("DataTypes", new TypeStandardProvider(typeof(UADataTypeIds)));
            StandardNames.StandardProviderDictionary.AddNew("Methods", new TypeStandardProvider(typeof(UAMethodIds)));
            StandardNames.StandardProviderDictionary.AddNew("Objects", new TypeStandardProvider(typeof(UAObjectIds)));
            StandardNames.StandardProviderDictionary.AddNew("ObjectTypes", new TypeStandardProvider(typeof(UAObjectTypeIds)));
            StandardNames.StandardProviderDictionary.AddNew("ReferenceTypes", new TypeStandardProvider(typeof(UAReferenceTypeIds)));
            StandardNames.StandardProviderDictionary.AddNew("Variables", new TypeStandardProvider(typeof(UAVariableIds)));
            StandardNames.StandardProviderDictionary.AddNew("VariableTypes", new TypeStandardProvider(typeof(UAVariableTypeIds)));
        }

        private static bool IdentifiersEqual([CanBeNull] object first, [CanBeNull] object second)
        {
            // Either identifier may be null or any valid identifier type. Both must pass
            // IsValidIdentifier.
            Contract.Requires<ArgumentException>(IsValidIdentifier(first), @"The first identifier part is invalid.");
            Contract.Requires<ArgumentException>(IsValidIdentifier(second), @"The second identifier part is invalid.");
            return default(bool);
        }

        private static void NormalizeIdentifier([CanBeNull] object identifier, [CanBeNull] out object normalizedIdentifier, out UANodeIdType nodeIdType)
        {
            // The input may be any valid identifier, including null.
            Contract.Requires<ArgumentException>(IsValidIdentifier(identifier), "The identifier part of OPC-UA node Id is invalid.");
            normalizedIdentifier = null;
            nodeIdType = UANodeIdType.None;
        }

        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        [CanBeNull]
        private static object SdkIdentifierFromIdentifier([CanBeNull] object identifier)
        {
            // Only an Int64 is converted. Every other value is returned unchanged, including null,
            // string, Guid and byte[]. Convert.ToUInt32 throws OverflowException outside 0 to
            // 4294967295; for example, (Int64)42 becomes (UInt32)42, while -1 throws.
            if (!(identifier is Int64))
                return identifier;
            // Numeric identifier is almost always made initially to UInt32 or Int32 type to be copatible with the rest of the OPC-UA API. It should be normalized to Int64. However, if it was normalized to Int64, uses UInt32 instead.
            return Convert.ToUInt32(identifier, CultureInfo.InvariantCulture);
        }

        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        private static bool IsSdkIdentifier([CanBeNull] object sdkIdentifier)
        {
            // This is the set of types SdkIdentifierFromIdentifier produces from a normalized
            // identifier. Int64 becomes UInt32, and the other types pass through unchanged.
            return (sdkIdentifier is UInt32 || sdkIdentifier is string || sdkIdentifier is Guid || sdkIdentifier is byte[]);
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [NotNull]
        private static string MakeExpandedText(int namespaceIndex, [NotNull] string namespaceUriString, [NotNull] object identifier)
        {
            // The identifier must be non-null. A None node Id has no expanded text to build, and
            // UpdateExpandedText handles that case before calling.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidNamespaceIndex(namespaceIndex));
            ContractUtils.RequiresNotNull(namespaceUriString, "namespaceUriString");
            ContractUtils.RequiresNotNull(identifier, "identifier");
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>Integer that indicates the sorting order.</returns>
        public int CompareTo([CanBeNull] object obj)
        {
            var other = obj as UANodeId;
            // rhs stays null when obj is null or is not a UANodeId. Such arguments are compared as
            // a missing value rather than rejected.
            string rhs = null;
            if (other != null)
                rhs = other.ExpandedText;
            // The comparison is ordinal, so it is culture-independent and case-sensitive; for
            // example, "B" sorts before "a". string.Compare treats a null rhs as smaller than any
            // string, so a null or non-UANodeId argument gives a positive result.
            return string.Compare(ExpandedText, rhs, StringComparison.Ordinal);
        }

        /// <summary>
        /// Text form of the identifier that represents the node Id. Also contains the namespace URI.
        /// </summary>
        /// <exception cref="T:System.ArgumentNullException">The property value is set to a null value.</exception>
        /// <exception cref="T:System.ArgumentException">The property value is set to a text that is not a valid node Id.</exception>
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Misc")]
        [DefaultValue("")]
        [Description("Expanded text of the node Id (also contains the namespace URI).")]
        [RefreshProperties(RefreshProperties.All)]
        public string ExpandedText {
            get {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
            set {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// The GUID (Globally Unique Identifier) value.
        /// </summary>
        [Category("General")]
        [Description("GUID identifier value (Globally Unique Identifier).")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [TypeConverter(typeof(UAGuidIdentifierConverter))]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [IgnoreDataMember]
        [XmlIgnore]
        [RefreshProperties(RefreshProperties.All)]
        public Guid GuidIdentifier {
            set {
                // The type is set before the identifier and the text is updated last. This order
                // keeps the Guid invariant and the expanded text in step. The Guid is boxed, so
                // the stored identifier is of type Guid.
                _nodeIdType = UANodeIdType.Guid;
                _identifier = value;
                UpdateExpandedText();
            }
        }

        /// <summary>
        /// The identifier value (integer, string, GUID, or opaque). Can also be null.
        /// </summary>
        [Category("General")]
        [Description("Identifier value, either numeric, string, GUID, or opaque, or none.")]
        [TypeConverter(typeof(UAIdentifierConverter))]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [IgnoreDataMember]
        [XmlIgnore]
        [RefreshProperties(RefreshProperties.All)]
        [CanBeNull]
        public object Identifier {
            get {
                return _identifier;
            }
            set {
                // Any valid identifier is accepted here, including null and Int32. It does not
                // have to be normalized already.
                Contract.Requires<ArgumentException>(IsValidIdentifier(value), "The identifier part of OPC-UA node Id is invalid.");
            }
        }

        /// <summary>
        /// Returns true if the node Id is the null node Id.
        /// </summary>
        [Category("Classification")]
        [DefaultValue(true)]
        [Description("Determines whether the node Id is null.")]
        public bool IsNull {
            get {
                // All three conditions must hold. For example, a Numeric identifier 0 in namespace
                // 0 is not null, because its type is Numeric and not None.
                return (NamespaceIndex == 0) && NamespaceUriString.IsEmpty() && (NodeIdType == UANodeIdType.None);
                }
        }

        /// <summary>
        /// The namespace index.
        /// </summary>
        /// <exception cref="T:System.InvalidOperationException">The specified namespace index is invalid.</exception>
        [Category("General")]
        [DefaultValue(0)]
        [Description("Namespace index. Can be used to determine the namespace instead of namespace URI. Not recommended.")]
        [RefreshProperties(RefreshProperties.All)]
        [IgnoreDataMember]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public int NamespaceIndex {
            get {
                return _namespaceIndex;
            }
            set {
                Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidNamespaceIndex(value));
            }
        }

        /// <summary>
        /// The namespace URI.
        /// </summary>
        [Category("General")]
        [DefaultValue("")]
        [Description("Namespace URI string. Determines the namespace of the node Id.")]
        [RefreshProperties(RefreshProperties.All)]
        [IgnoreDataMember]
        [XmlIgnore]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [NotNull]
        public string NamespaceUriString {
            get {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
            set {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// The type of the identifier of the node.
        /// </summary>
        [Category("General")]
        [DefaultValue(UANodeIdType.None)]
        [Description("Selects the type of the node Id.")]
        [RefreshProperties(RefreshProperties.All)]
        [IgnoreDataMember]
        [XmlIgnore]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public UANodeIdType NodeIdType {
            get {
                return _nodeIdType;
            }
            set {
                // If same, do nothing
                if (value == _nodeIdType)
                    return;
                // Change Node Id type and set suitable default value.
                _nodeIdType = value;
                // Each type gets a default identifier of the exact normalized CLR type, so the
                // invariants hold right after the change. No case is given for any other enum
                // value, so such a value keeps the previous identifier.
                switch (_nodeIdType) {
                    case UANodeIdType.None: {
                        _identifier = null;
                        break;
                    }
                    case UANodeIdType.Numeric: {
                        // The cast is required. A plain 0 would box as Int32 and break the
                        // invariant that a Numeric identifier is an Int64.
                        _identifier = (Int64)0;
                        break;
                    }
                    case UANodeIdType.String: {
                        // An empty string rather than null satisfies the rule that a String type
                        // has a non-null string identifier.
                        _identifier = "";
                        break;
                    }
                    case UANodeIdType.Guid: {
                        _identifier = Guid.Empty;
                        break;
                    }
                    case UANodeIdType.Opaque: {
                        // An empty array rather than null satisfies the rule that a non-None type
                        // has a non-null identifier.
                        _identifier = new byte[0];
                        break;
                    }
                }
                // The text is rebuilt last, after both the type and the identifier are consistent.
                UpdateExpandedText();
            }
        }

        /// <summary>
        /// The numeric identifier value (UInt32 range).
        /// </summary>
        [Category("General")]
        [Description("Numeric identifier value.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [TypeConverter(typeof(UANumericIdentifierConverter))]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [IgnoreDataMember]
        [XmlIgnore]
        [RefreshProperties(RefreshProperties.All)]
        public Int64 NumericIdentifier {
            set {
                // The numeric range is 0 to 4294967295, the UInt32 range. This matches what
                // SdkIdentifierFromIdentifier can convert without overflow.
                Contract.Requires(UInt32.MinValue <= value);
                Contract.Requires(value <= UInt32.MaxValue);
            }
        }

        /// <summary>
        /// The opaque identifier value.
        /// </summary>
        [Category("General")]
        [Description("Opaque identifier value (in namespace specific format).")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [TypeConverter(typeof(UAOpaqueIdentifierConverter))]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [IgnoreDataMember]
        [XmlIgnore]
        [RefreshProperties(RefreshProperties.All)]
        [NotNull]
        public byte[] OpaqueIdentifier {
            get {
                ContractUtils.EnsuresNotNullResult<byte[]>();
                return default(byte[]);
            }
            set {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// A symbolic name of the node if the node Id is for one of the standard nodes. Empty otherwise.
        /// </summary>
        [Category("Misc")]
        [Description("A symbolic name of the node if the node Id is for one of the standard nodes. Empty otherwise. ")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [IgnoreDataMember]
        [XmlIgnore]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [NotNull]
        public string StandardName {
            get {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
            set {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// The string identifier value.
        /// </summary>
        [Category("General")]
        [Description("String identifier value.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [IgnoreDataMember]
        [XmlIgnore]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [NotNull]
        public string StringIdentifier {
            get {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
            set {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// This cached text must never be null. Equality, hashing and ordering are all based on it,
        /// so it must be refreshed through UpdateExpandedText whenever a part of the node Id
        /// changes.
        /// </summary>
        [NotNull]
        private string _expandedText;

        /// <summary>
        /// Clones (deep copies) the current instance.
        /// </summary>
        /// <returns>Cloned instance.</returns>
        [NotNull]
        public UANodeId Clone()
        {
            ContractUtils.EnsuresNotNullResult<UANodeId>();
            return default(UANodeId);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to be compared with the current object.</param>
        /// <returns>Specifies whether the supplied object is equal to the current object.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            var other = obj as UANodeId;
            if (obj == null)
                return false;
            return Equals(other);
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:BriviNex.EasyOpc.UA.UANodeId"/> object is equal to the
        /// current <see cref="T:BriviNex.EasyOpc.UA.UANodeId"/> object.
        /// </summary>
        /// <param name="other">The object to be compared with the current object.</param>
        /// <returns>Specifies whether the specified <see cref="T:BriviNex.EasyOpc.UA.UANodeId"/> object is equal to the current <see cref="T:BriviNex.EasyOpc.UA.UANodeId"/> object.</returns>
        public bool Equals([CanBeNull] UANodeId other)
        {
            // This check goes through the overloaded == operator. For a non-null other, that
            // operator calls back into this method with null, the inner check is true, and the
            // outer check then ends as false.
            if (other == null)
                return false;
            // Equality depends only on the expanded text, compared ordinally. This keeps Equals
            // consistent with GetHashCode and with CompareTo returning 0.
            return ExpandedText == other.ExpandedText;
        }

        /// <summary>
        /// Returns the UA Node Id in a namespace-dependent text format.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public string Format([CanBeNull] string defaultNamespaceUriString)
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        /// <summary>
        /// Returns a hash code for the current instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // The hash follows the expanded text, so it changes when the namespace or the
            // identifier changes. An instance used as a dictionary key or in a hash set must not
            // be modified while it is stored there.
            return ExpandedText.GetHashCode();
        }

        /// <summary>
        /// Matches the node Id against other node Id.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public bool Match([NotNull] UANodeId other)
        {
            ContractUtils.RequiresNotNull(other, "other");
            return default(bool);
        }

        /// <summary>
        /// Returns a string that represents the current object. Namespace URI used to qualify the identifiers is always present,
        /// even if it is the constant default namespace URI.
        /// </summary>
        [NotNull]
        public override string ToString()
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        /// <summary>
        /// This field is not serialized, so subscribers are not carried along when the instance is
        /// serialized.
        /// </summary>
        [BrowsableAttribute(false)]
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This field is not serialized, so a deserialized instance starts with it set to null.
        /// </summary>
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private string _lastToStringResult;

        /// <summary>
        /// This field is not serialized either, so a deserialized instance starts with it set to
        /// null.
        /// </summary>
        [NonSerialized]
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UANodeId _lastToStringValue;

        /// <summary>
        /// Returns string representation of the node Id.
        /// </summary>
        /// <returns>String representation of the node Id that parses to equivalent node Id.</returns>
        [NotNull]
        private string InternalToString()
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        /// <summary>
        /// Initializes to the values from another node Id.
        /// </summary>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="nodeId"/> is null.</exception>
        private void CopyFrom([NotNull] UANodeId nodeId)
        {
            ContractUtils.RequiresNotNull(nodeId, "nodeId");
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // The expanded text and the namespace URI are never null. An empty string is the
            // no-value state for both.
            Contract.Invariant(_expandedText != null);
            Contract.Invariant(UAUtilities.IsValidNamespaceIndex(_namespaceIndex));
            Contract.Invariant(_namespaceUriString != null);
            // A non-None type always has a normalized, non-null identifier: Int64, string, Guid or
            // byte[]. Numeric values are kept as Int64 and never as Int32 or UInt32.
            Contract.Invariant((_nodeIdType == UANodeIdType.None) || IsNormalizedIdentifier(_identifier));
            // These rules tie the type to the runtime type of the identifier. Anything that sets
            // one of them must set the other as well.
            Contract.Invariant((_nodeIdType == UANodeIdType.None) || (_identifier != null));
            Contract.Invariant((_nodeIdType != UANodeIdType.None) || (_identifier == null));
            Contract.Invariant((_nodeIdType != UANodeIdType.Numeric) || (_identifier is Int64));
            Contract.Invariant((_nodeIdType != UANodeIdType.String) || (_identifier is string));
            Contract.Invariant((_nodeIdType != UANodeIdType.Guid) || (_identifier is Guid));
            Contract.Invariant((_nodeIdType != UANodeIdType.Opaque) || (_identifier is byte[]));
        }

        /// <summary>
        /// Gets called whenever property value changes to notify the containers about it.
        /// </summary>
        private void OnPropertyChanged([NotNull] string propertyName)
        {
            ContractUtils.RequiresNotNull(propertyName, "propertyName");
        }

        /// <summary>
        /// Updates the expanded text.
        /// </summary>
        private void UpdateExpandedText()
        {
            // With no identifier, the text is empty whatever the namespace index or URI. This
            // check is also needed because MakeExpandedText requires a non-null identifier.
            if (_identifier == null) {
                _expandedText = "";
                return;
            }
            // The field invariants already guarantee the valid index and the non-null URI that
            // MakeExpandedText requires. Call this after every change to the index, URI or
            // identifier, or the cached text goes stale.
            _expandedText = MakeExpandedText(_namespaceIndex, _namespaceUriString, _identifier);
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [NotNull]
        internal Opc.Ua.ExpandedNodeId ToSdkExpandedNodeId()
        {
            ContractUtils.EnsuresNotNullResult<Opc.Ua.ExpandedNodeId>();
            return default(Opc.Ua.ExpandedNodeId);
        }
        #endregion

        /// <summary>
        /// This must always satisfy UAUtilities.IsValidNamespaceIndex. Every setter and constructor
        /// checks this before storing.
        /// </summary>
        private int _namespaceIndex;

        [NotNull]
        private string _namespaceUriString;

        private UANodeIdType _nodeIdType;

        /// <summary>
        /// The identifier is null exactly when the type is None. Otherwise it is of the normalized
        /// CLR type matching the type.
        /// </summary>
        [CanBeNull]
        private object _identifier;
	}
}
