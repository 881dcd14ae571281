using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml.Serialization;

using JetBrains.Annotations;

using Opc.Ua;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;

using BriviNex.EasyOpc.UA.Toolkit;


namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// A data class containing OPC-UA node identifier.
    /// </summary>
    [TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Annotations.Designable]
    [TypeConverter(typeof(UANodeIdConverter))]
    [Serializable]
    public sealed class UANodeId : IComparable, INotifyPropertyChanged
    {
        /// <summary>
        /// Default value for the <see cref="Format(string)"/> method and the <see cref="ToString"/> method.
        /// </summary>
        public const string DefaultAsString = "";
        /// <summary>
        /// Default value of the <see cref="ExpandedText"/> property.
        /// </summary>
        public const string DefaultExpandedText = "";
        /// <summary>
        /// Default value of the <see cref="IsNull"/> property.
        /// </summary>
        public const bool DefaultIsNull = true;
        /// <summary>
        /// Default value of the <see cref="NamespaceIndex"/> property.
        /// </summary>
        public const int DefaultNamespaceIndex = 0;
        /// <summary>
        /// Default value of the <see cref="NamespaceUriString"/> property.
        /// </summary>
        public const string DefaultNamespaceUriString = "";
        /// <summary>
        /// Default value of the <see cref="NodeIdType"/> property.
        /// </summary>
        public const UANodeIdType DefaultNodeIdType = UANodeIdType.None;
        /// <summary>
        /// URI string for the OPC-UA namespace.
        /// </summary>
        public const string OpcUANamespaceUriString = "http://opcfoundation.org/UA/";

        /// <summary>
        /// Standard names for predefined OPC-UA node identifiers.
        /// </summary>
        [NotNull]
        private static readonly StandardNames StandardNames;

        /// <summary>
        /// Subscribers are not serialized with the value, so after deserialization there are none.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Expanded text representation of the node Id.
        /// </summary>
        [NotNull]
        private string _expandedText;

        /// <summary>
        /// The ToString cache is not serialized, so it starts empty after deserialization and is
        /// recomputed on first use.
        /// </summary>
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private string _lastToStringResult;

        [NonSerialized]
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UANodeId _lastToStringValue;

        /// <summary>
        /// Namespace index.
        /// </summary>
        /// <remarks>
        /// Not part of serialized representation.
        /// </remarks>
        private int _namespaceIndex;

        /// <summary>
        /// Namespace URI string.
        /// </summary>
        /// <remarks>
        /// Serialized as part of expanded text.
        /// </remarks>
        [NotNull]
        private string _namespaceUriString;

        /// <summary>
        /// Node Id type.
        /// </summary>
        private UANodeIdType _nodeIdType;

        /// <summary>
        /// Identifier part.
        /// </summary>
        /// <remarks>
        /// The type is dependent on <see cref="NodeIdType"/> property.
        /// </remarks>
        [CanBeNull]
        private object _identifier;

        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public UANodeId()
        {
            // This state is what IsNull reports as true: index 0, empty URI, type None, no
            // identifier and empty text.
            _namespaceIndex = DefaultNamespaceIndex;
            _namespaceUriString = DefaultNamespaceUriString;
            _nodeIdType = DefaultNodeIdType;
            _identifier = null;
            _expandedText = DefaultExpandedText;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="namespaceIndex">Namespace index.</param>
        /// <param name="namespaceUriString">Namespace URI string.</param>
        /// <param name="identifier">Identifier part.</param>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public UANodeId(int namespaceIndex, [NotNull] string namespaceUriString, [CanBeNull] object identifier)
        {
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidNamespaceIndex(namespaceIndex));
            Contract.Requires<ArgumentNullException>(namespaceUriString != null, "namespaceUriString");
            Contract.Requires<ArgumentException>(IsValidIdentifier(identifier), "The identifier part of OPC-UA node Id is invalid.");

            _namespaceIndex = namespaceIndex;
            // This constructor does not chain to the parameterless one, so the field is still null
            // here. The setter's equality check therefore never returns early, and it always fills
            // _expandedText.
            NamespaceUriString = namespaceUriString;
            Identifier = identifier;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="expandedText">Expanded text.</param>
        public UANodeId([NotNull] string expandedText)
        {
            Contract.Requires<ArgumentNullException>(expandedText != null, "expandedText");

            // Nothing chains to the parameterless constructor here, so the ExpandedText setter
            // assigns every field. The empty branch sets them directly, and the parse branch sets
            // them through the NamespaceIndex, NamespaceUriString and Identifier setters.
            ExpandedText = expandedText;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="namespaceUriString">Namespace URI string.</param>
        /// <param name="identifier">Identifier part.</param>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public UANodeId([NotNull] string namespaceUriString, [CanBeNull] object identifier)
        {
            Contract.Requires<ArgumentNullException>(namespaceUriString != null, "namespaceUriString");
            Contract.Requires<ArgumentException>(IsValidIdentifier(identifier), "The identifier part of OPC-UA node Id is invalid.");

            _namespaceIndex = DefaultNamespaceIndex;
            NamespaceUriString = namespaceUriString;
            Identifier = identifier;
        }

        /// <summary>
        /// Constructor from native SDK type.
        /// </summary>
        /// <param name="sdkNodeId">Native SDK type value.</param>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal UANodeId([NotNull] NodeId sdkNodeId)
            : this()
        {
            // Chaining to the parameterless constructor puts every field at its default before the
            // setters run.
            NamespaceIndex = sdkNodeId.NamespaceIndex;
            // A node taken from the SDK type gets the standard OPC-UA namespace URI only when its
            // index is 0.
            if (sdkNodeId.NamespaceIndex == 0)
                NamespaceUriString = OpcUANamespaceUriString;
            // The Identifier setter turns the SDK's uint into the normalized long.
            Identifier = sdkNodeId.Identifier;
        }

        /// <summary>
        /// Static constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static UANodeId()
        {
            // This runs before any member of the type is used, so the lookups in TryParse, Format
            // and StandardName always see these providers.
            StandardNames = new StandardNames();
            StandardNames.StandardProviderDictionary.AddNew("DataTypes", new TypeStandardProvider(typeof (UADataTypeIds)));
            StandardNames.StandardProviderDictionary.AddNew("Methods", new TypeStandardProvider(typeof (UAMethodIds)));
            StandardNames.StandardProviderDictionary.AddNew("Objects", new TypeStandardProvider(typeof (UAObjectIds)));
            StandardNames.StandardProviderDictionary.AddNew("ObjectTypes", new TypeStandardProvider(typeof (UAObjectTypeIds)));
            StandardNames.StandardProviderDictionary.AddNew("ReferenceTypes", new TypeStandardProvider(typeof (UAReferenceTypeIds)));
            StandardNames.StandardProviderDictionary.AddNew("Variables", new TypeStandardProvider(typeof (UAVariableIds)));
            StandardNames.StandardProviderDictionary.AddNew("VariableTypes", new TypeStandardProvider(typeof (UAVariableTypeIds)));
        }

        /// <summary>
        /// Empty (Null) node Id.
        /// </summary>
        [NotNull]
        public static UANodeId Null
        {
            // Each read gives a new instance, so callers can mutate the result without affecting
            // other users of Null.
            get { return new UANodeId(); }
        }

        /// <summary>
        /// Determines whether two node Ids are equal.
        /// </summary>
        /// <param name="nodeId1">The first node Id to compare.</param>
        /// <param name="nodeId2">The second node Id to compare.</param>
        /// <returns>Whether the node Ids are equal.</returns>
        public static bool operator ==([CanBeNull] UANodeId nodeId1, [CanBeNull] UANodeId nodeId2)
        {
            // The reference test settles self comparison and two nulls before Equals is reached.
            if (ReferenceEquals(nodeId1, nodeId2))
                return true;
            if (ReferenceEquals(nodeId1, null))
                return false;
            // A null second argument reaches Equals(UANodeId). Its null check re-enters this
            // operator with two nulls and ends at the reference test above.
            return nodeId1.Equals(nodeId2);
        }

        /// <summary>
        /// Determines whether two node Ids are not equal.
        /// </summary>
        /// <param name="nodeId1">The first node Id to compare.</param>
        /// <param name="nodeId2">The second node Id to compare.</param>
        /// <returns>Whether the node Ids are not equal.</returns>
        public static bool operator !=([CanBeNull] UANodeId nodeId1, [CanBeNull] UANodeId nodeId2)
        {
            return !(nodeId1 == nodeId2);
        }

        /// <summary>
        /// Determines whether the first node Id is "less" than the second node Id.
        /// </summary>
        /// <param name="value1">The first node Id to compare.</param>
        /// <param name="value2">The second node Id to compare.</param>
        /// <returns>Whether the first node Id is "less" than the second node Id</returns>
        public static bool operator <([CanBeNull] UANodeId value1, [CanBeNull] UANodeId value2)
        {
            // Identical references, including two nulls, are never less than each other.
            if (ReferenceEquals(value1, value2))
                return false;
            // A null sorts before any node.
            if (ReferenceEquals(value1, null))
                return true;
            return value1.CompareTo(value2) < 0;
        }

        /// <summary>
        /// Determines whether the first node Id is "greater" than the second node Id.
        /// </summary>
        /// <param name="value1">The first node Id to compare.</param>
        /// <param name="value2">The second node Id to compare.</param>
        /// <returns>Whether the first node Id is "greater" than the second node Id</returns>
        public static bool operator >([CanBeNull] UANodeId value1, [CanBeNull] UANodeId value2)
        {
            if (ReferenceEquals(value1, value2))
                return false;
            // A null is never greater than anything.
            if (ReferenceEquals(value1, null))
                return false;
            return value1.CompareTo(value2) > 0;
        }

        /// <summary>
        /// Converts a expanded text string containing identifier (without namespace) to an OPC-UA node Id.
        /// </summary>
        /// <param name="expandedText">Expanded text containing identifier, or a standard OPC-UA node Id name.</param>
        /// <returns>OPC-UA node Id.</returns>
        [NotNull]
        public static implicit operator UANodeId([CanBeNull] string expandedText)
        {
            // A null string gives the empty text, which produces a null node Id.
            return new UANodeId(expandedText ?? DefaultExpandedText);
        }

        /// <summary>
        /// Converts an OPC-UA node Id to its expanded text string value.
        /// </summary>
        /// <param name="nodeId">OPC-UA node Id.</param>
        /// <returns>Expanded text string.</returns>
        [NotNull]
        public static implicit operator string([CanBeNull] UANodeId nodeId)
        {
            // A null node converts to the same empty text that Null has.
            if (nodeId == null)
                return DefaultExpandedText;
            else
                return nodeId.ExpandedText;
        }

        /// <summary>
        /// Makes a copy of normalized identifier part.
        /// </summary>
        /// <param name="identifier">Normalized identifier part.</param>
        /// <returns>A clone of the identifier part.</returns>
        [CanBeNull]
        public static object CloneIdentifier([CanBeNull] object identifier)
        {
            Contract.Requires<ArgumentException>(IsValidIdentifier(identifier), "The identifier part of OPC-UA node Id is invalid.");

            // ReSharper disable once SuspiciousTypeConversion.Global
            byte[] byteArray = identifier as byte[];
            // Only byte arrays are copied. Strings, GUIDs and boxed numbers are immutable and are
            // returned as they are.
            if (byteArray != null)
                return byteArray.Clone();
            return identifier;
        }

        /// <summary>
        /// Returns the name of the node if the node Id is for one of the standard nodes.
        /// </summary>
        /// <param name="nodeId">OPC-UA node Id.</param>
        /// <param name="standardName">Name of the node if the node Id is for one of the standard nodes.</param>
        /// <returns>Returns <c>true</c> if the name was found for the passed node Id.</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public static bool FindStandardName([NotNull] UANodeId nodeId, [CanBeNull] out string standardName)
        {
            Contract.Requires<ArgumentNullException>(nodeId != null, "nodeId");

            return StandardNames.FindStandardName(nodeId, out standardName);
        }

        /// <summary>
        /// Returns the standard node Id for a given name.
        /// </summary>
        /// <param name="name">Case-insensitive name of one of the standard node Ids.</param>
        /// <param name="standardNodeId">Name of the node if the node Id is for one of the standard nodes.</param>
        /// <returns>Returns <c>true</c> if the name was found.</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public static bool FindStandardNodeId([NotNull] string name, [CanBeNull] out UANodeId standardNodeId)
        {
            Contract.Requires<ArgumentNullException>(name != null, "name");

            object value;
            if (!StandardNames.FindStandardValue(name, out value))
            {
                standardNodeId = null;
                return false;
            }
            // A hit whose value is not a UANodeId counts as not found and gives a null result.
            standardNodeId = value as UANodeId;
            return standardNodeId != null;
        }

        /// <summary>
        /// Transforms a identifier part of a node identifier to its canonical text representation.
        /// </summary>
        /// <param name="identifier">Identifier part.</param>
        /// <returns>String representation of identifier part.</returns>
        [NotNull]
        public static string GetIdentifierString([CanBeNull] object identifier)
        {
            Contract.Requires<ArgumentException>(IsValidIdentifier(identifier), "The identifier part of OPC-UA node Id is invalid.");

            // Index 0 and an empty URI keep only the identifier part in the text.
            if (identifier != null)
                return MakeExpandedText(0, DefaultNamespaceUriString, identifier);
            return DefaultExpandedText;
        }

        /// <summary>
        /// Determines whether identifier is normalized (all identifiers that are not sbyte/byte/short/ushort/int/uint are normalized)
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <returns>Returns true if the object is normalized node ID identifier.</returns>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public static bool IsNormalizedIdentifier([CanBeNull] object identifier)
        {
            // Numbers count as normalized only as long. Null is not normalized here, although
            // IsValidIdentifier accepts it.
            if (identifier is long)
                return true;
            if (identifier is string)
                return true;
            if (identifier is Guid)
                return true;
            // ReSharper disable once CanBeReplacedWithTryCastAndCheckForNull
            if (identifier is byte[])
                return true;
            return false;
        }

        /// <summary>
        /// Determines whether identifier is valid.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <returns>Returns true if the object is valid node Id identifier.</returns>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        [ContractAnnotation("null => true")]
        public static bool IsValidIdentifier([CanBeNull] object identifier)
        {
            // Null is valid and means the node has no identifier.
            if (identifier == null)
                return true;

            if ((identifier is sbyte) || (identifier is byte) || (identifier is short) || (identifier is ushort) || (identifier is int) || (identifier is uint))
                return true;

            // Only the type is checked here. Normalization later converts through uint, so values
            // outside 0 to 4294967295 still fail there.
            if (identifier is long)
                return true;

            if ((identifier is ulong) || (identifier is string) || (identifier is Guid) || (identifier is byte[]))
                return true;

            return false;
        }

        /// <summary>
        /// Converts the text of a node Id to its <see cref="UANodeId" /> equivalent.
        /// </summary>
        /// <param name="s">A text containing a node Id to convert.</param>
        /// <param name="defaultNamespaceUriString">
        /// The string to use as the namespace URI if it is not specifically stated in the parsed string, or <c>null</c> to not
        /// specify the namespace.</param>
        /// <returns>A reference to an <see cref="UANodeId"/> value representing the conversion result.</returns>
        /// <exception cref="System.UriFormatException">Namespace URI part of the input is invalid.</exception>
        /// <exception cref="UANodeIdFormatException">The string is not in a recognized format.</exception>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [NotNull]
        public static UANodeId Parse([NotNull] string s, [CanBeNull] string defaultNamespaceUriString)
        {
            Contract.Requires<ArgumentNullException>(s != null, "s");

            UANodeId result;
            // TryParse returns the failure instead of throwing it, and Parse rethrows it
            // unchanged.
            var exception = TryParse(s, defaultNamespaceUriString, out result);
            if (exception != null)
                throw exception;
            return result;
        }

        /// <summary>
        /// Converts the text of a node Id to its <see cref="UANodeId" /> equivalent.
        /// </summary>
        /// <param name="s">A text containing a node Id to convert.</param>
        /// <param name="defaultNamespaceUriString">
        /// The string to use as the namespace URI if it is not specifically stated in the parsed string, or <c>null</c> to not
        /// specify the namespace.</param>
        /// <param name="nodeId">
        /// When this method returns true, a reference to an<see cref="UANodeId" /> value representing the conversion result;
        /// otherwise a <see cref="null" /> value.</param>
        /// <returns>An exception describing the failure, or <see cref="null" />, which indicates success.</returns>
        /// <exception cref="UriFormatException">Namespace URI part of the input is invalid.</exception>
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public static Exception TryParse([NotNull] string s, [CanBeNull] string defaultNamespaceUriString, [CanBeNull] out UANodeId nodeId)
        {
            // Standard names are tried before the SDK parser. A string that is a standard name
            // resolves to that node even if it would also parse as node text.
            Contract.Requires<ArgumentNullException>(s != null, "s");

            int namespaceIndex;
            string namespaceUriString;
            object identifier;

            // String may be a standard Id name.
            if (FindStandardNodeId(s, out nodeId))
                return null;

            Exception exception;
            // requireNamespace is false, so a text without a namespace and with a null default
            // gets an empty URI instead of failing.
            exception = TryParse(s, defaultNamespaceUriString, false, out namespaceIndex, out namespaceUriString, out identifier);
            if (exception != null)
            {
                nodeId = null;
                return exception;
            }
            // The constructor normalizes the identifier again and builds ExpandedText.
            nodeId = new UANodeId(
                namespaceIndex,
                namespaceUriString,
                identifier);

            return null;
        }

        /// <summary>
        /// Converts the identifier part of an OPC-UA node Id from native SDK client type.
        /// </summary>
        /// <param name="sdkIdentifier">SDK identifier to convert</param>
        /// <returns>Normalized identifier.</returns>
        [CanBeNull]
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        private static object IdentifierFromSdkIdentifier([CanBeNull] object sdkIdentifier)
        {
            // "UInt32" value is converted into the normalized "Int64" type.
            if (sdkIdentifier is uint)
                return Convert.ToInt64(sdkIdentifier, CultureInfo.InvariantCulture);
            // Other SDK identifier types are already in normalized form.
            return sdkIdentifier;
        }


        /// <summary>
        /// Determines whether two identifiers are equal.
        /// </summary>
        /// <param name="first">The first identifier to compare.</param>
        /// <param name="second">The second identifier to compare.</param>
        /// <returns>Whether the identifiers are equal.</returns>
        private static bool IdentifiersEqual([CanBeNull] object first, [CanBeNull] object second)
        {
            // Both sides are normalized first, so (byte)5 and 5L compare equal. An out-of-range
            // number throws during normalization.
            UANodeIdType firstNodeIdType;
            UANodeIdType secondNodeIdType;
            object firstIdentifier;
            NormalizeIdentifier(first, out firstIdentifier, out firstNodeIdType);
            object secondIdentifier;
            NormalizeIdentifier(second, out secondIdentifier, out secondNodeIdType);


            // If one cannot be normalized, fall back to the standard object equality.
            if (firstIdentifier == null || secondIdentifier == null)
                return ReferenceEquals(first, second);

            // If the types are not the same (for example, one is GUID and the other is string), they are not equal.
            if (firstNodeIdType != secondNodeIdType)
                return false;

            // Only reached with both sides normalized and of the same type.
            switch (firstNodeIdType)
            {
                case UANodeIdType.Guid:
                    return (Guid) firstIdentifier == (Guid) secondIdentifier;
                case UANodeIdType.Numeric:
                    return (long) firstIdentifier == (long) secondIdentifier;
                case UANodeIdType.Opaque:
                    byte[] firstByteArray = (byte[]) firstIdentifier;
                    byte[] secondByteArray = (byte[]) secondIdentifier;
                    // Byte arrays compare by content, so two distinct arrays with the same bytes
                    // are equal.
                    return firstByteArray.SequenceEqual(secondByteArray);
                case UANodeIdType.String:
                    return (string) firstIdentifier == (string) secondIdentifier;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Normalizes an identifier.
        /// </summary>
        /// <param name="identifier">Unnormalized identifier.</param>
        /// <param name="normalizedIdentifier">Normalized identifier.</param>
        /// <param name="nodeIdType">Node identifier type.</param>
        private static void NormalizeIdentifier([CanBeNull] object identifier, [CanBeNull] out object normalizedIdentifier, out UANodeIdType nodeIdType)
        {
            if (identifier == null)
            {
                normalizedIdentifier = null;
                nodeIdType = UANodeIdType.None;
                return;
            }

            if ((identifier is sbyte) || (identifier is byte) || (identifier is short) || (identifier is ushort) || (identifier is int) || (identifier is uint) ||
                (identifier is long) || (identifier is ulong))
            {
                // Every numeric kind goes through uint first, so only 0 to 4294967295 survive;
                // Convert throws OverflowException outside that range. For example, (short)7 and
                // 7UL both become 7L, while -1 or 4294967296L throws, even though
                // IsValidIdentifier accepted the type.
                uint numericValue = Convert.ToUInt32(identifier, CultureInfo.InvariantCulture);
                normalizedIdentifier = Convert.ToInt64(numericValue);
                nodeIdType = UANodeIdType.Numeric;
                return;
            }

            // ReSharper disable once CanBeReplacedWithTryCastAndCheckForNull
            if (identifier is string)
            {
                normalizedIdentifier = identifier;
                nodeIdType = UANodeIdType.String;
                return;
            }

            // ReSharper disable once CanBeReplacedWithTryCastAndCheckForNull
            if (identifier is Guid)
            {
                normalizedIdentifier = identifier;
                nodeIdType = UANodeIdType.Guid;
                return;
            }

            // ReSharper disable once CanBeReplacedWithTryCastAndCheckForNull
            if (identifier is byte[])
            {
                normalizedIdentifier = identifier;
                nodeIdType = UANodeIdType.Opaque;
                return;
            }

            // Unknown types end up as None with a null identifier, the same as null input.
            // IdentifiersEqual relies on this to fall back to reference equality.
            normalizedIdentifier = null;
            nodeIdType = UANodeIdType.None;
        }

        /// <summary>
        /// Makes a node Id identifier from normalized identifier part.
        /// </summary>
        /// <param name="identifier">Normalized identifier</param>
        /// <returns>Node Id identifier.</returns>
        [CanBeNull]
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        private static object SdkIdentifierFromIdentifier([CanBeNull] object identifier)
        {
            // Convert from 'Int64' to 'UInt32'.
            // ReSharper disable once CanBeReplacedWithTryCastAndCheckForNull
            if (identifier is long)
                return Convert.ToUInt32(identifier, CultureInfo.InvariantCulture);
            // Strings, GUIDs, byte arrays and null pass through unchanged.
            return identifier;
        }

        /// <summary>
        /// Determines whether the node Id SDK identifier is valid.
        /// </summary>
        /// <param name="sdkIdentifier">The node Id SDK identifier.</param>
        /// <returns>Returns true if the object is valid node Id identifier.</returns>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        private static bool IsSdkIdentifier([CanBeNull] object sdkIdentifier)
        {
            // The SDK carries numeric identifiers as uint, while the normalized form uses long.
            if ((sdkIdentifier is uint) || (sdkIdentifier is string) || (sdkIdentifier is Guid) || (sdkIdentifier is byte[]))
                return true;

            return false;
        }

        /// <summary>
        /// Makes the expanded text of a node Id.
        /// </summary>
        /// <param name="namespaceIndex">Namespace index.</param>
        /// <param name="namespaceUriString">Namespace URI string</param>
        /// <param name="identifier">Identifier</param>
        /// <returns>Node Id as it is represented as expanded text.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private static string MakeExpandedText(int namespaceIndex, [NotNull] string namespaceUriString, [NotNull] object identifier)
        {
            // The normalized long goes back to the uint the SDK expects, and the index is cast to
            // ushort for the SDK.
            object sdkIdentifier = SdkIdentifierFromIdentifier(identifier);
            ExpandedNodeId sdkExpandedNodeId = null;
            UAEngineBase.PerformSdkAction(UASdkCallType.Object, "new ExpandedNodeId",
                () => sdkExpandedNodeId = new ExpandedNodeId(sdkIdentifier, (ushort) namespaceIndex, namespaceUriString, 0));
            string expandedText = null;
            UAEngineBase.PerformSdkAction(UASdkCallType.Object, "ExpandedNodeId.Format",
                () => expandedText = sdkExpandedNodeId.Format());
            return expandedText;
        }

        /// <summary>
        /// Parses an expanded text string to native SDK type.
        /// </summary>
        /// <param name="s">Expanded text string.</param>
        /// <param name="sdkExpandedNodeId">Result parameter.</param>
        /// <returns>An exception describing the failure, or <see cref="null" />, which indicates success.</returns>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private static Exception TryParse([NotNull] string s, [CanBeNull] out ExpandedNodeId sdkExpandedNodeId)
        {
            // On failure the out value stays null. SDK errors are wrapped in
            // UANodeIdFormatException, with the input text in the message and the SDK exception as
            // the inner exception.
            sdkExpandedNodeId = null;
            ExpandedNodeId sdkTempExpandedNodeId = null;
            Exception exception = UAEngineBase.PerformSdkAction(UASdkCallType.Method, "ExpandedNodeId.Parse",
                () => sdkTempExpandedNodeId = ExpandedNodeId.Parse(s)
                );
            if (exception != null)
                return new UANodeIdFormatException(
                    string.Format(CultureInfo.CurrentCulture, Resource1.UANodeId_TryParse_SdkException, s), exception);
            // Assigned only after success, so callers never see a partial result.
            sdkExpandedNodeId = sdkTempExpandedNodeId;
            return null;
        }


        /// <summary>
        /// Converts the text of a node Id to its <see cref="UANodeId" /> equivalent.
        /// </summary>
        /// <param name="s">A text containing a node Id to convert.</param>
        /// <param name="defaultNamespaceUriString">
        /// The string to use as the namespace URI if it is not specifically stated in the parsed string, or <c>null</c> to not
        /// specify the namespace.</param>
        /// <param name="requireNamespace">Indicates whether namespace is required.</param>
        /// <param name="namespaceIndex">Namespace index.</param>
        /// <param name="namespaceUriString">Namespace URI string.</param>
        /// <param name="identifier">Identifier part.</param>
        /// <returns>An exception describing the failure, or <see cref="null" />, which indicates success.</returns>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private static Exception TryParse([NotNull] string s, [CanBeNull] string defaultNamespaceUriString, bool requireNamespace, out int namespaceIndex,
                                          [CanBeNull] out string namespaceUriString, [CanBeNull] out object identifier)
        {
            // The outputs are set first so they hold defaults on every failure path.
            namespaceIndex = DefaultNamespaceIndex;
            namespaceUriString = null;
            identifier = null;

            ExpandedNodeId sdkExpandedNodeId;
            Exception exception = TryParse(s, out sdkExpandedNodeId);
            if (exception != null)
                return exception;

            namespaceIndex = sdkExpandedNodeId.NamespaceIndex;
            namespaceUriString = sdkExpandedNodeId.NamespaceUri;

            // An index of 0 with no URI means the text named no namespace. Only in that case does
            // defaultNamespaceUriString apply.
            if (namespaceIndex == 0 && namespaceUriString == null)
            {
                if (defaultNamespaceUriString == null)
                {
                    // A missing namespace is an error only when requireNamespace is set and no
                    // default was given.
                    if (requireNamespace)
                        return new UANodeIdFormatException(string.Format(CultureInfo.CurrentCulture, Resource1.UANodeId_TryParse_NoNamespace, s));
                }
                // With no default the URI becomes empty rather than null, so the result can go to
                // the non-null NamespaceUriString setter.
                namespaceUriString = defaultNamespaceUriString ?? DefaultNamespaceUriString;
            }
            else
            {
                // An explicit index without a URI keeps the index and gets an empty URI.
                namespaceUriString = namespaceUriString ?? DefaultNamespaceUriString;
            }

            object sdkIdentifier = sdkExpandedNodeId.Identifier;
            // A text that parses but carries no identifier is rejected, and the outputs are reset
            // before returning.
            if (sdkIdentifier == null)
            {
                namespaceIndex = DefaultNamespaceIndex;
                namespaceUriString = null;
                return new UANodeIdFormatException(string.Format(CultureInfo.CurrentCulture, Resource1.UANodeId_TryParse_NoIdentifier, s));
            }

            // For example, 4294967295u becomes 4294967295L.
            identifier = IdentifierFromSdkIdentifier(sdkIdentifier);

            return null;
        }


        /// <summary>
        /// Compares the current instance with another object.
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns>
        /// <para>A signed number indicating the relative values of this instance and <paramref name="obj" />:</para>
        /// <list type="table">
        /// <listheader>
        /// <term>Value</term>
        /// <description>Description</description>
        /// </listheader>
        /// <item>
        /// <term>Less than zero</term>
        /// <description>This instance precedes <paramref name="obj" /> in the sort order.</description>
        /// </item>
        /// <item>
        /// <term>Zero</term>
        /// <description>This instance occurs in the same position in the sort order as <paramref name="obj" />.</description>
        /// </item>
        /// <item>
        /// <term>Greater than zero</term>
        /// <description>This instance follows <paramref name="obj" /> in the sort order.</description>
        /// </item>
        /// </list>
        /// </returns>
        public int CompareTo([CanBeNull] object obj)
        {
            UANodeId other = obj as UANodeId;
            string otherExpandedText = null;
            if (other != null)
                otherExpandedText = other.ExpandedText;
            // This is an ordinal comparison of ExpandedText, so it agrees with Equals. A null or
            // non-UANodeId argument is compared as a null string, and string.Compare ranks null
            // below every string, including "", so the result is positive.
            return string.Compare(ExpandedText, otherExpandedText, StringComparison.Ordinal);
        }

        /// <summary>
        /// Expanded text of the node "Id" (contains the namespace URI and standard name, if applicable).
        /// </summary>
        [Category("Misc")]
        [DefaultValue(DefaultExpandedText)]
        [Description("Expanded text of the node Id (also contains the namespace URI).")]
        [NotNull]
        public string ExpandedText
        {
            get { return _expandedText; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                string originalExpandedText = _expandedText;
                // An empty text resets every part to its default, which makes the value equal to
                // Null.
                if (value.IsEmpty())
                {
                    _namespaceIndex = DefaultNamespaceIndex;
                    _nodeIdType = DefaultNodeIdType;
                    _namespaceUriString = DefaultNamespaceUriString;
                    _identifier = null;
                }
                else
                {
                    Exception exception;
                    int namespaceIndex;
                    string namespaceUriString;
                    object identifier;
                    // Parsing finishes before any field is touched, so a malformed text throws and
                    // leaves the current value unchanged. With a null default URI and
                    // requireNamespace false, a text without a namespace gets an empty URI. Unlike
                    // the public TryParse, this path does not look up standard names.
                    exception = TryParse(value, null, false, out namespaceIndex, out namespaceUriString, out identifier);
                    if (exception != null)
                        throw exception;

                    NamespaceIndex = namespaceIndex;
                    NamespaceUriString = namespaceUriString;
                    Identifier = identifier;
                }

                // The text is rebuilt from the parsed fields, so the stored form is the SDK's
                // canonical one and can differ from the text given. Whether a change occurred is
                // judged on that form.
                UpdateExpandedText();

                // Only this setter raises PropertyChanged, and only when the canonical text
                // differs. The identifier, namespace and type setters never raise it.
                if (ExpandedText != originalExpandedText)
                    OnPropertyChanged("ExpandedText");
            }
        }

        /// <summary>
        /// GUID identifier value (Globally Unique Identifier).
        /// </summary>
        [Category("General")]
        [Description("GUID identifier value (Globally Unique Identifier).")]
        [XmlIgnore]
        [TypeConverter(typeof(UAGuidIdentifierConverter))]
        [IgnoreDataMember]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public Guid GuidIdentifier
        {
            get
            {
                // Other types read as Guid.Empty rather than failing the cast.
                if (NodeIdType != UANodeIdType.Guid)
                    return Guid.Empty;
                return (Guid) _identifier;
            }
            set
            {
                // The type field is set directly, which bypasses the reset in the NodeIdType
                // setter. The namespace is kept.
                _nodeIdType = UANodeIdType.Guid;
                _identifier = value;

                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Identifier value, either numeric, string, GUID, or opaque, or none.
        /// </summary>
        [CanBeNull]
        [Category("General")]
        [Description("Identifier value, either numeric, string, GUID, or opaque, or none.")]
        [XmlIgnore]
        [TypeConverter(typeof(UAIdentifierConverter))]
        [IgnoreDataMemberAttribute]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public object Identifier
        {
            get { return _identifier; }
            set
            {
                Contract.Requires<ArgumentException>(IsValidIdentifier(value), "The identifier part of OPC-UA node Id is invalid.");

                object normalizedIdentifier;
                UANodeIdType nodeIdType;
                // The normalized form is stored, so reading back can give another type: (int)5
                // reads back as 5L. A null value sets the type to None.
                NormalizeIdentifier(value, out normalizedIdentifier, out nodeIdType);

                _identifier = normalizedIdentifier;
                _nodeIdType = nodeIdType;

                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Determines whether the node Id is null.
        /// </summary>
        [Category("Classification")]
        [Description("Determines whether the node Id is null.")]
        [DefaultValue(DefaultIsNull)]
        public bool IsNull
        {
            // This is stricter than an empty ExpandedText. A namespace without an identifier still
            // has "" as its text, so it equals Null, yet IsNull is false.
            get { return NamespaceIndex == DefaultNamespaceIndex && NamespaceUriString.IsEmpty() && NodeIdType == UANodeIdType.None; }
        }

        /// <summary>
        /// Namespace index. Can be used to determine the namespace instead of namespace URI. Not recommended.
        /// </summary>
        [Category("General")]
        [Description("Namespace index. Can be used to determine the namespace instead of namespace URI. Not recommended.")]
        [DefaultValue(DefaultNamespaceIndex)]
        [IgnoreDataMemberAttribute]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public int NamespaceIndex
        {
            get { return _namespaceIndex; }
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidNamespaceIndex(value));

                // There is no equality check here, so the text is rebuilt on every assignment.
                _namespaceIndex = value;

                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Namespace URI string. Determines the namespace of the node Id.
        /// </summary>
        [NotNull]
        [Category("General")]
        [Description("Namespace URI string. Determines the namespace of the node Id.")]
        [DefaultValue(DefaultNamespaceUriString)]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [IgnoreDataMemberAttribute]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [XmlIgnore]
        public string NamespaceUriString
        {
            get { return _namespaceUriString; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                // Assigning the same value skips the rebuild.
                if (value == _namespaceUriString)
                    return;

                _namespaceUriString = value;

                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Selects the type of the node Id.
        /// </summary>
        [Category("General")]
        [Description("Selects the type of the node Id.")]
        [DefaultValue(DefaultNodeIdType)]
        [IgnoreDataMemberAttribute]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [XmlIgnore]
        public UANodeIdType NodeIdType
        {
            get
            {
                return _nodeIdType;
            }
            set
            {
                // Setting the current type keeps the identifier. A different type replaces it with
                // that type's empty value. For example, switching to Numeric stores 0L, so
                // ExpandedText shows identifier 0 instead of "".
                if (value == _nodeIdType)
                    return;

                _nodeIdType = value;

                switch (_nodeIdType)
                {
                    // Clearing the identifier empties ExpandedText, but the namespace fields stay.
                    case UANodeIdType.None:
                        _identifier = null;
                        break;
                    case UANodeIdType.Numeric:
                        _identifier = 0L;
                        break;
                    case UANodeIdType.String:
                        _identifier = string.Empty;
                        break;
                    case UANodeIdType.Guid:
                        _identifier = Guid.Empty;
                        break;
                    case UANodeIdType.Opaque:
                        _identifier = new byte[0];
                        break;
                }

                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Numeric identifier value.
        /// </summary>
        [Category("General")]
        [Description("Numeric identifier value.")]
        [XmlIgnore]
        [TypeConverter(typeof(UANumericIdentifierConverter))]
        [IgnoreDataMemberAttribute]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public long NumericIdentifier
        {
            get
            {
                // Other types read as 0, just like numeric identifier 0, so check NodeIdType to
                // tell them apart.
                if (NodeIdType != UANodeIdType.Numeric)
                    return 0;
                return (long) _identifier;
            }
            set
            {
                // The range is that of uint, which the SDK conversion in MakeExpandedText
                // requires.
                Contract.Requires((0 <= value));
                Contract.Requires((value <= uint.MaxValue));

                _nodeIdType = UANodeIdType.Numeric;
                _identifier = value;

                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Opaque identifier value (in namespace specific format).
        /// </summary>
        [Category("General")]
        [Description("Opaque identifier value (in namespace specific format).")]
        [XmlIgnore]
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [TypeConverter(typeof(UAOpaqueIdentifierConverter))]
        [IgnoreDataMemberAttribute]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public byte[] OpaqueIdentifier
        {
            get
            {
                // Other types read as a fresh empty array.
                if (NodeIdType != UANodeIdType.Opaque)
                    return new byte[0];
                return (byte[]) _identifier;
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                // The array is stored as given, without a copy, and the getter returns that same
                // array.
                _nodeIdType = UANodeIdType.Opaque;
                _identifier = value;

                UpdateExpandedText();
            }
        }

        /// <summary>
        /// A symbolic name of the node if the node Id is for one of the standard nodes. Empty otherwise.
        /// </summary>
        /// <seealso cref="FindStandardName"/>
        [NotNull]
        [Category("Misc")]
        [XmlIgnore]
        [Description("A symbolic name of the node if the node Id is for one of the standard nodes. Empty otherwise. ")]
        [IgnoreDataMemberAttribute]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public string StandardName
        {
            get
            {
                string standardName;
                if (FindStandardName(this, out standardName))
                    return standardName;
                return string.Empty;
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                string originalStandardName = StandardName;
                if (value == originalStandardName)
                    return;

                // An empty name sets the type to None, which clears the identifier but keeps the
                // namespace.
                if (string.IsNullOrEmpty(value))
                {
                    NodeIdType = UANodeIdType.None;
                }
                else
                {
                    // Find by the new name and use that
                    UANodeId nodeId;
                    // An unknown name throws ArgumentException and leaves the value unchanged.
                    if (!FindStandardNodeId(value, out nodeId))
                        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "The string \"{0}\" is not a name of a standard OPC-UA node.", value), "value");
                    // CopyFrom copies the index, the URI and the identifier.
                    CopyFrom(nodeId);
                }
            }
        }

        /// <summary>
        /// String identifier value.
        /// </summary>
        [NotNull]
        [Category("General")]
        [Description("String identifier value.")]
        [XmlIgnore]
        [IgnoreDataMemberAttribute]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public string StringIdentifier
        {
            get
            {
                if (NodeIdType != UANodeIdType.String)
                    return string.Empty;
                return (string) _identifier;
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                // An empty string is allowed and keeps the String type, which differs from None.
                _nodeIdType = UANodeIdType.String;
                _identifier = value;

                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Creates a new node Id, which is a deep copy of the given node Id.
        /// </summary>
        /// <returns>Clone of the given node Id.</returns>
        [NotNull]
        public UANodeId Clone()
        {
            // No constructor here takes a UANodeId, so this call goes through the implicit string
            // conversion and the string constructor. The copy is rebuilt by parsing ExpandedText,
            // and an empty text yields a null node Id.
            return new UANodeId(this);
        }

        /// <summary>
        /// Determines whether this instance and a specified object, which must also be a <see cref="UANodeId"/> object,
        /// have the same value.
        /// </summary>
        /// <param name="obj">An <see cref="Object" /> to compare to this instance.</param>
        /// <returns><c>true</c> if <paramref name="obj" /> is a <see cref="UANodeId"/> and its value is the same as this instance,
        ///  otherwise<c>false</c>.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            UANodeId other = obj as UANodeId;
            // A non-UANodeId argument passes this check but becomes a null other, which
            // Equals(UANodeId) rejects.
            if (obj == null)
                return false;
            return Equals(other);
        }

        /// <summary>
        /// Determines whether this instance and specified <see cref="UANodeId" /> object have the same value.
        /// </summary>
        /// <param name="other">A <see cref="UANodeId"/> object to compare to this instance.</param>
        /// <returns><c>true</c> if the value of the <paramref name="other" /> parameter is the same as the value of this instance;
        /// otherwise <c>false</c>.</returns>
        public bool Equals([CanBeNull] UANodeId other)
        {
            if (other == null)
                return false;

            return (ExpandedText == other.ExpandedText);
        }

        /// <summary>
        /// Converts the value to a canonical string, using a default namespace URI if namespace URI matches.
        /// </summary>
        /// <param name="defaultNamespaceUriString">The string to use as the namespace URI if it is equal to the namespace URI in this <see cref="UANodeId" />.</param>
        /// <returns>A <see cref="String" /> containing the value of the instance expressed as a canonical string.</returns>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [NotNull]
        public string Format([CanBeNull] string defaultNamespaceUriString)
        {
            // A node without an identifier formats as an empty string, even when a namespace is
            // set.
            if (Identifier == null)
                return string.Empty;

            string standardName;
            // A standard name takes precedence over the expanded form.
            if (FindStandardName(this, out standardName))
                return standardName;

            // A null argument never matches, because NamespaceUriString holds a non-null string,
            // so ToString keeps the URI. When the argument equals the URI, the URI is left out of
            // the text.
            return MakeExpandedText(NamespaceIndex, NamespaceUriString == defaultNamespaceUriString ? DefaultNamespaceUriString : NamespaceUriString, Identifier);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            // Hash and equality both follow ExpandedText, which every setter rebuilds. An instance
            // must not change while it is a key in a hashed collection.
            return _expandedText.GetHashCode();
        }

        /// <summary>
        /// Matches another node Id using already determined semantics taking nulls and defaults into account.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public bool Match([NotNull] UANodeId other)
        {
            // This is looser than Equals. Differing URIs rule out a match only when both sides
            // have a non-empty URI. When both URIs are empty, an index of 0 on either side acts as
            // a wildcard. For example, index 2 with id 5L matches index 0 with id (int)5, but not
            // index 3 with id 5L. If only one side has a URI, the identifier alone decides.
            Contract.Requires<ArgumentNullException>(other != null, "other");

            /*
A blank namespace URI is considered an identifier that is not qualified with a namespace URI. Software can use a blank namespace URI
to indicate that the associated qualified name was defined outside of the server’s namespace.
            */
            bool otherHasNamespaceUri = !string.IsNullOrEmpty(other.NamespaceUriString);
            bool thisHasNamespaceUri = !string.IsNullOrEmpty(NamespaceUriString);
            if (otherHasNamespaceUri && thisHasNamespaceUri && (other.NamespaceUriString != NamespaceUriString))
                return false;

            if (!thisHasNamespaceUri && !otherHasNamespaceUri &&
                ((other.NamespaceIndex != DefaultNamespaceIndex) && (NamespaceIndex != DefaultNamespaceIndex)) &&
                 (other.NamespaceIndex != NamespaceIndex))
                return false;

            // Identifiers compare by normalized value. Two null identifiers match, so two nodes
            // without identifiers match whenever their namespaces do.
            if (!IdentifiersEqual(other.Identifier, Identifier))
                return false;

            return true;
        }

        /// <summary>
        /// Converts the value to a canonical string, using default namespace URI.
        /// </summary>
        /// <returns>A <see cref="String" /> containing the value of the instance expressed as a canonical string.</returns>
        [NotNull]
        public override string ToString()
        {
            // The cache is keyed on ExpandedText through Equals. On the first call, and after
            // deserialization, the snapshot is null and the test fails.
            if (Equals(_lastToStringValue))
                return _lastToStringResult;

            string result = InternalToString();

            // A clone is kept rather than this instance, so later mutation of this value makes the
            // comparison fail and forces a recompute.
            _lastToStringValue = Clone();
            _lastToStringResult = result;

            return result;
        }

        /// <summary>
        /// Converts the value to a canonical string.
        /// </summary>
        /// <returns>A <see cref="String" /> containing the value of the instance expressed as a canonical string.</returns>
        [NotNull]
        private string InternalToString()
        {
            return Format(null);
        }

        /// <summary>
        /// Event that occurs when a property value changes.
        /// </summary>
        [Browsable(false)]
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // This is a lock-free add. It retries until CompareExchange finds the delegate it
                // combined from, so concurrent subscriptions are not lost.
                PropertyChangedEventHandler temp1 = _propertyChanged;
                PropertyChangedEventHandler temp2;
                do
                {
                    temp2 = temp1;
                    PropertyChangedEventHandler temp3 = (PropertyChangedEventHandler) Delegate.Combine(temp2, value);
                    temp1 = Interlocked.CompareExchange(ref _propertyChanged, temp3, temp2);
                }
                while (temp1 != temp2);
            }
            remove
            {
                // Removal uses the same retry loop, so a concurrent add or remove is not
                // overwritten.
                PropertyChangedEventHandler temp1 = _propertyChanged;
                PropertyChangedEventHandler temp2;
                do
                {
                    temp2 = temp1;
                    PropertyChangedEventHandler temp3 = (PropertyChangedEventHandler) Delegate.Remove(temp2, value);
                    temp1 = Interlocked.CompareExchange(ref _propertyChanged, temp3, temp2);
                }
                while (temp1 != temp2);
            }
        }

        /// <summary>
        /// Converts this node identifier normalized representation to native SDK type.
        /// </summary>
        /// <returns>SDK type value.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal ExpandedNodeId ToSdkExpandedNodeId()
        {
            // A long identifier becomes a uint for the SDK, and values beyond 4294967295 throw
            // OverflowException.
            object sdkIdentifier = SdkIdentifierFromIdentifier(_identifier);
            ExpandedNodeId sdkExpandedNodeId = null;
            // The standard namespace URI goes to the SDK as null. This mirrors the SDK-type
            // constructor, which stores that URI for every node in namespace 0 it wraps.
            string namespaceUri = _namespaceUriString == OpcUANamespaceUriString ? null : _namespaceUriString;
            UAEngineBase.PerformSdkAction(UASdkCallType.Object, "new ExpandedNodeId",
                () => sdkExpandedNodeId = new ExpandedNodeId(sdkIdentifier, (ushort) _namespaceIndex, namespaceUri, 0)
                );
            return sdkExpandedNodeId;
        }


        private void CopyFrom([NotNull] UANodeId nodeId)
        {
            NamespaceIndex = nodeId.NamespaceIndex;
            NamespaceUriString = nodeId.NamespaceUriString;
            Identifier = nodeId.Identifier;
        }

        /// <summary>
        /// Raises the event <see cref="PropertyChanged" />.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        private void OnPropertyChanged([NotNull] string propertyName)
        {
            // Copying to a local means an unsubscribe between the check and the call cannot leave
            // a null delegate to invoke.
            var handler = _propertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Updates the <see cref="_expandedText"/> field.
        /// </summary>
        private void UpdateExpandedText()
        {
            // With no identifier the text is empty whatever the namespace holds. Every identifier
            // and namespace setter ends here, so ExpandedText, equality and hash follow the
            // fields.
            if (_identifier == null)
            {
                _expandedText = DefaultExpandedText;
                return;
            }
            // The long identifier is converted back to uint on the way to the SDK, so a value
            // above 4294967295 throws here.
            _expandedText = MakeExpandedText(_namespaceIndex, _namespaceUriString, _identifier);
        }
    }
}
