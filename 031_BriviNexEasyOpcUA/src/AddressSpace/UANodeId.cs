/*
 * Holds an OPC UA node identifier as a namespace index, a namespace URI, a typed identifier and a
 * formatted expanded-text string that each part-changing setter rebuilds through the SDK's
 * ExpandedNodeId. Identifiers are normalized on the way in: any integral value becomes a Numeric
 * long, while strings, Guids and byte arrays keep their own types, and other objects leave the
 * identifier null. Setting ExpandedText parses the text with a shared parser and feeds the parts
 * back through the same setters, so the stored text is the SDK's formatted form rather than the
 * input. Equality, hashing, ordering and the operators all work on that text, while Match compares
 * the parts loosely. Explicit _UANodeId members adapt the properties for COM by mapping nulls to
 * defaults and reshaping numeric and byte-array values.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Xml.Serialization;

using Opc.Ua;

using BriviNex.BaseLib;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Parsing;
using BriviNex.EasyOpc.UA.Toolkit;

using CanBeNullAttribute = JetBrains.Annotations.CanBeNullAttribute;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// Represents the UA node Id object.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UANodeId))]
    [Guid("6764BAF9-CA48-42E5-8485-09321CD6A01C")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Description("Stores an identifier for a node in a server's address space, together with a complete namespace URI.")]
    [BriviNex.BaseLib.Annotations.Designable]
    [Instances("BriviNex.EasyOpcUAFactory.AddressSpace.UANodeIdInstances, BriviNex.EasyOpcUAFactory, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UANodeId))]
    [TypeConverter(typeof(UANodeIdConverter))]
    [Serializable]
    [SecuritySafeCritical]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    public sealed partial class UANodeId : _UANodeId, System.IComparable, System.ComponentModel.INotifyPropertyChanged,
        BriviNex.BaseLib.IStandardNamed, IUANodeId
    {
        #region Constants

        /// <summary>
        /// Default string representation of the <see cref="ExpandedText"/>.
        /// </summary>
        public const string DefaultAsString = DefaultExpandedText;
        /// <summary>
        /// Default expanded text of the OPC-UA node Id.
        /// </summary>
        public const string DefaultExpandedText = "";
        /// <summary>
        /// Default node Id identifier part.
        /// </summary>
        public const object DefaultIdentifier = null;
        /// <summary>
        /// Default value of the <see cref="IsNull"/> property.
        /// </summary>
        public const bool DefaultIsNull = true;
        /// <summary>
        /// Default namespace index part.
        /// </summary>
        public const int DefaultNamespaceIndex = 0;
        /// <summary>
        /// Default namespace URI part.
        /// </summary>
        public const string DefaultNamespaceUriString = "";
        /// <summary>
        /// Default type of the node Id.
        /// </summary>
        public const UANodeIdType DefaultNodeIdType = UANodeIdType.None;
        /// <summary>
        /// Standard namespace URI string.
        /// </summary>
        public const string StandardNamespaceUriString = "http://opcfoundation.org/UA/";

        #endregion

        #region Private and internal fields

        // Shared by every instance for the ExpandedText setter and built with a null default
        // namespace URI, unlike Parse and TryParse, which build a fresh parser around the caller's
        // default URI.
        [NotNull]
        private static readonly BriviNex.EasyOpc.UA.Parsing.UANodeIdParser Parser =
            new BriviNex.EasyOpc.UA.Parsing.UANodeIdParser(null);

        // Backing delegate for PropertyChanged, marked non-serialized so subscribers are not
        // carried along when the node Id is serialized.
        [field: NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler _propertyChanged;

        // Formatted text kept in step with the parts below: each setter that changes a part calls
        // UpdateExpandedText, and equality, hashing and ordering read only this string.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] [NotNull] private string _expandedText;
        // Holds only normalized values: null, a long for numeric ids, a string, a Guid or a byte
        // array, matching the kind in _nodeIdType.
        [CanBeNull] private object _identifier;

        // Cache for ToString, holding the last formatted result next to a snapshot of the state it
        // came from; both are skipped by serialization, so a deserialized instance formats afresh.
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private string _lastToStringResult;

        // A separate clone, so later setters on this object cannot alter the snapshot it is
        // compared against.
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private UANodeId _lastToStringValue;

        // Any int is accepted here; MakeSdkExpandedNodeId later narrows it to ushort with an
        // unchecked cast.
        private int _namespaceIndex;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _namespaceUriString;

        // Tells which kind of value _identifier holds; None goes together with a null identifier.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UANodeIdType _nodeIdType;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor. Constructs a null OPC-UA node Id.
        /// </summary>
        public UANodeId()
        {
            // Fields are written directly, because a null identifier already means empty expanded
            // text, so no SDK formatting is needed.
            _namespaceIndex = DefaultNamespaceIndex;
            _namespaceUriString = DefaultNamespaceUriString;
            _nodeIdType = UANodeIdType.None;
            _identifier = DefaultIdentifier;
            _expandedText = DefaultExpandedText;
        }


        /// <summary>
        /// Initializes an instance of the class, with given namespace index, namespace URI and identifier.
        /// </summary>
        /// <param name="namespaceIndex">An index of the namespace.</param>
        /// <param name="namespaceUriString">The string representing a namespace URI.</param>
        /// <param name="identifier">The object with value appropriate for the type of the node Id.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public UANodeId(int namespaceIndex, [NotNull] string namespaceUriString, [CanBeNull] object identifier)
        {
            // Preconditions: an index that UAUtilities accepts, a non-null URI, and an identifier
            // of one of the types IsValidIdentifier lists.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidNamespaceIndex(namespaceIndex));
            Contract.Requires<ArgumentNullException>(namespaceUriString != null, "namespaceUriString");
            Contract.Requires<ArgumentException>(IsValidIdentifier(identifier),
                "The identifier part of OPC-UA node Id is invalid.");

            // The index goes straight to the field, then the two setters each reformat the text;
            // the URI setter's equality shortcut does not skip here, because the field still holds
            // null when it runs.
            _namespaceIndex = namespaceIndex;
            NamespaceUriString = namespaceUriString;
            Identifier = identifier;
        }

        /// <summary>
        /// Initializes an instance of the class, from the expanded text.
        /// </summary>
        /// <param name="expandedText">The text to initialize the object from.</param>
        public UANodeId([NotNull] string expandedText)
        {
            // The ExpandedText setter does the parsing, so malformed text surfaces as a
            // UANodeIdFormatException from this constructor, and empty text yields a null node Id.
            Contract.Requires<ArgumentNullException>(expandedText != null, "expandedText");
            ExpandedText = expandedText;
        }

        /// <summary>
        /// Initializes an instance of the class, with given namespace URI and identifier.
        /// </summary>
        /// <param name="namespaceUriString">The string representing a namespace URI.</param>
        /// <param name="identifier">The object with value appropriate for the type of the node Id.</param>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public UANodeId([NotNull] string namespaceUriString, [CanBeNull] object identifier)
        {
            // Only the URI and the identifier are checked; the namespace index is fixed at the
            // default 0 below.
            Contract.Requires<ArgumentNullException>(namespaceUriString != null, "namespaceUriString");
            Contract.Requires<ArgumentException>(IsValidIdentifier(identifier),
                "The identifier part of OPC-UA node Id is invalid.");

            // With index 0, the URI alone identifies the namespace.
            _namespaceIndex = DefaultNamespaceIndex;
            NamespaceUriString = namespaceUriString;
            Identifier = identifier;
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal UANodeId([NotNull] Opc.Ua.NodeId sdkNodeId)
            : this()
        {
            // this() first sets every field to its default; the setters then copy the SDK node's
            // parts, and the Identifier setter widens the SDK's unsigned numeric value into a
            // long.
            NamespaceIndex = sdkNodeId.NamespaceIndex;
            // The SDK node carries only an index, so the standard OPC UA namespace URI is attached
            // whatever that index is.
            NamespaceUriString = StandardNamespaceUriString;
            Identifier = sdkNodeId.Identifier;
        }

        // A numeric node Id in the given namespace (the generated node-id tables use it).
        internal UANodeId(int identifier, int namespaceIndex)
            : this(new Opc.Ua.NodeId((uint)identifier, (ushort)namespaceIndex))
        {
        }

        #endregion

        #region Public and internal properties

        /// <summary>
        /// Returns a reference to the object with representation of a null UA node Id.
        /// </summary>
        [NotNull]
        public static UANodeId Null
        {
            // A fresh instance on each read, so a caller that mutates the result does not change
            // what later reads return.
            get { return new UANodeId(); }
        }

        #endregion

        #region Public and internal Operators

        public static bool operator ==([CanBeNull] UANodeId nodeId1, [CanBeNull] UANodeId nodeId2)
        {
            // Two references to the same object, or two nulls, are equal; one null and one not are
            // unequal; otherwise the expanded texts decide.
            if (ReferenceEquals(nodeId1, nodeId2))
                return true;

            if (ReferenceEquals(nodeId1, null) || ReferenceEquals(nodeId2, null))
                return false;

            return nodeId1.Equals(nodeId2);
        }

        public static bool operator !=([CanBeNull] UANodeId nodeId1, [CanBeNull] UANodeId nodeId2)
        {
            return !(nodeId1 == nodeId2);
        }

        public static bool operator <([CanBeNull] UANodeId value1, [CanBeNull] UANodeId value2)
        {
            // Null ranks below every instance: null < x is true, x < null falls to CompareTo,
            // which puts the instance above null and so gives false, and null < null is false
            // through this reference check.
            if (ReferenceEquals(value1, value2))
                return false;

            if (ReferenceEquals(value1, null))
                return true;

            return value1.CompareTo(value2) < 0;
        }

        public static bool operator >([CanBeNull] UANodeId value1, [CanBeNull] UANodeId value2)
        {
            // Mirror of operator <: a null left side is never greater, and x > null is true
            // because CompareTo against null is positive.
            if (ReferenceEquals(value1, value2))
                return false;

            if (ReferenceEquals(value1, null))
                return false;

            return value1.CompareTo(value2) > 0;
        }

        [NotNull]
        public static implicit operator UANodeId([CanBeNull] string expandedText)
        {
            // A null string is mapped to empty text, so the conversion yields a null node Id
            // instead of throwing; non-empty text is parsed and can throw UANodeIdFormatException.
            return new UANodeId(expandedText ?? DefaultExpandedText);
        }

        [CanBeNull]
        public static implicit operator UANodeId([CanBeNull] UANodeDescriptor nodeDescriptor)
        {
            // Unlike the string conversion, this one gives null for a null descriptor.
            return FromUANodeDescriptor(nodeDescriptor);
        }

        [NotNull]
        public static implicit operator string ([CanBeNull] UANodeId nodeId)
        {
            // A null reference converts to the empty string, which is also the text a null node Id
            // instance holds.
            return nodeId != null ? nodeId.ExpandedText : DefaultAsString;
        }

        #endregion

        #region Public static method

        /// <summary>
        /// Clones a node Id identifier. 
        /// </summary>
        /// <param name="identifier">The identifier to clone.</param>
        /// <returns>The cloned object, or the original one in case there is no need to clone it.</returns>
        [CanBeNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static object CloneIdentifier([CanBeNull] object identifier)
        {
            Contract.Requires<ArgumentException>(IsValidIdentifier(identifier),
                "The identifier part of OPC-UA node Id is invalid.");

            // Only byte arrays are copied, since their contents can be changed in place; the other
            // valid identifier types are returned as they are.
            byte[] mutableArray = identifier as byte[];
            if (mutableArray != null)
                return mutableArray.Clone();
            return identifier;
        }

        /// <summary>
        /// Constructs a node Id object from a <see cref="UANodeDescriptor"/> object.
        /// </summary>
        /// <param name="nodeDescriptor">The node descriptor.</param>
        /// <returns>A new instance of the class.</returns>
        [CanBeNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static UANodeId FromUANodeDescriptor([CanBeNull] UANodeDescriptor nodeDescriptor)
        {
            return nodeDescriptor != null ? nodeDescriptor.NodeId : null;
        }

        /// <summary>
        /// Converts an identifier object to a string.
        /// </summary>
        /// <param name="identifier">The identifier to convert.</param>
        /// <returns>The converted string.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static string GetIdentifierString([CanBeNull] object identifier)
        {
            Contract.Requires<ArgumentException>(IsValidIdentifier(identifier),
                "The identifier part of OPC-UA node Id is invalid.");
            // Formats the identifier alone with namespace index 0 and an empty URI; a null
            // identifier gives empty text without calling the SDK.
            return identifier != null ? MakeExpandedText(0, DefaultNamespaceUriString, identifier) : DefaultExpandedText;
        }

        /// <summary>
        /// Determines whether the passed object is a "normalized identifier".
        /// </summary>
        /// <param name="identifier">The object to assess as an identifier.</param>
        /// <returns>"True" if the object is a "normalized identifier", "false" otherwise.</returns>
        /// <remarks>
        /// <para>
        /// "Normalized identifier" is an object which, if used as an identifier, can be directly converted
        /// into the UA SDK's "node Id".
        /// </para>
        /// </remarks>
        [JetBrains.Annotations.Pure]
        [Pure]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static bool IsNormalizedIdentifier([CanBeNull] object identifier)
        {
            // Exactly the types the Identifier setter leaves in _identifier: integral types are
            // widened to long, so an int or a uint is valid but not normalized.
            return identifier is long || identifier is string || identifier is System.Guid || identifier is byte[];
        }

        /// <summary>
        /// Determines whether the passed object is a valid node Id identifier.
        /// </summary>
        /// <param name="identifier">The object to assess as an identifier.</param>
        /// <returns>"True" if the object is a valid node Id identifier, "false" otherwise.</returns>
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [JetBrains.Annotations.ContractAnnotation("null => true")]
        [JetBrains.Annotations.Pure]
        [Pure]
        public static bool IsValidIdentifier([CanBeNull] object identifier)
        {
            // Null counts as valid. Any type outside this list would be stored as a null
            // identifier by the Identifier setter, and the constructors and CloneIdentifier reject
            // such a value through their preconditions.
            return identifier == null ||
                identifier is sbyte || identifier is byte || identifier is short || identifier is ushort ||
                identifier is int || identifier is uint || identifier is long || identifier is ulong ||
                identifier is string || identifier is System.Guid || identifier is byte[];
        }

        // Builds a parser around the caller's default namespace URI rather than using the shared
        // one, and returns what that parser produces from the text.
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [NotNull]
        public static UANodeId Parse([NotNull] string s, [CanBeNull] string defaultNamespaceUriString)
        {
            Contract.Requires<ArgumentNullException>(s != null, "s");

            var parser = new BriviNex.EasyOpc.UA.Parsing.UANodeIdParser(defaultNamespaceUriString);
            return parser.Parse(s);
        }

        // Reports a problem through the returned error object instead of throwing; the
        // ExpandedText setter treats a non-null error from the parser the same way, as failure.
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public static BriviNex.BaseLib.IStringParsingError TryParse([NotNull] string s, [CanBeNull] string defaultNamespaceUriString, [CanBeNull] out UANodeId nodeId)
        {
            Contract.Requires<ArgumentNullException>(s != null, "s");

            var parser = new BriviNex.EasyOpc.UA.Parsing.UANodeIdParser(defaultNamespaceUriString);
            return parser.TryParse(s, out nodeId);
        }
        #endregion

        #region Private static methods

        // Compares identifiers by value after normalization, so (byte)5, 5 and 5L are equal
        // Numeric ids. If either side is null or of an unsupported type, it falls back to
        // reference equality of the raw objects, which makes two nulls equal.
        private static bool IdentifiersEqual([CanBeNull] object first, [CanBeNull] object second)
        {
            UANodeIdType firstNodeIdType;
            UANodeIdType secondNodeIdType;
            object normalizedFirst;
            NormalizeIdentifier(first, out normalizedFirst, out firstNodeIdType);
            object normalizedSecond;
            NormalizeIdentifier(second, out normalizedSecond, out secondNodeIdType);
            if (normalizedFirst == null || normalizedSecond == null)
                return ReferenceEquals(first, second);
            // Different kinds never match, even when they print alike, such as the string "5" and
            // the number 5.
            if (firstNodeIdType != secondNodeIdType)
                return false;
            switch (firstNodeIdType)
            {
                case UANodeIdType.Guid:
                    return (System.Guid)normalizedFirst == (System.Guid)normalizedSecond;
                case UANodeIdType.Numeric:
                    return (long)normalizedFirst == (long)normalizedSecond;
                case UANodeIdType.Opaque:
                    // Byte arrays are compared element by element, because two arrays holding the
                    // same bytes are still distinct references.
                    return ((byte[])normalizedFirst).SequenceEqual((byte[])normalizedSecond);
                case UANodeIdType.String:
                    return (string)normalizedFirst == (string)normalizedSecond;
                default:
                    return false;
            }
        }

        // Maps an accepted identifier onto its stored form and kind; an unsupported object comes
        // out as null with kind None, the same as a null input.
        private static void NormalizeIdentifier([CanBeNull] object identifier, [CanBeNull] out object normalizedIdentifier,
            out UANodeIdType nodeIdType)
        {
            if (identifier == null)
            {
                normalizedIdentifier = null;
                nodeIdType = UANodeIdType.None;
            }
            else if (identifier is sbyte || identifier is byte || identifier is short || identifier is ushort ||
                identifier is int || identifier is uint || identifier is long || identifier is ulong)
            {
                // Integral types go through uint and then widen to long, so (short)7 becomes 7L. A
                // value below 0 or above uint.MaxValue makes Convert.ToUInt32 throw
                // OverflowException.
                uint asNumber = Convert.ToUInt32(identifier, CultureInfo.InvariantCulture);
                normalizedIdentifier = Convert.ToInt64(asNumber);
                nodeIdType = UANodeIdType.Numeric;
            }
            else if (identifier is string)
            {
                normalizedIdentifier = identifier;
                nodeIdType = UANodeIdType.String;
            }
            else if (identifier is System.Guid)
            {
                normalizedIdentifier = identifier;
                nodeIdType = UANodeIdType.Guid;
            }
            else if (identifier is byte[])
            {
                normalizedIdentifier = identifier;
                nodeIdType = UANodeIdType.Opaque;
            }
            else
            {
                normalizedIdentifier = null;
                nodeIdType = UANodeIdType.None;
            }
        }

        [JetBrains.Annotations.Pure]
        [Pure]
        [CanBeNull]
        private static object SdkIdentifierFromIdentifier([CanBeNull] object identifier)
        {
            // Stored numeric ids are longs, while OPC UA numeric identifiers are 32-bit unsigned,
            // so 2253L is handed to the SDK as 2253u; the other kinds pass through unchanged.
            return identifier is long ? Convert.ToUInt32(identifier, CultureInfo.InvariantCulture) : identifier;
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [NotNull]
        private static string MakeExpandedText(int namespaceIndex, [NotNull] string namespaceUriString,
            [NotNull] object identifier)
        {
            // Builds the SDK expanded node Id and asks it to format itself. Both SDK calls go
            // through PerformSdkAction, with lambdas that put the inputs and then the result into
            // the diagnostics details.
            Opc.Ua.ExpandedNodeId sdkExpandedNodeId = MakeSdkExpandedNodeId(namespaceIndex, namespaceUriString, identifier);
            string result = null;
            EasyOpc.UA.Toolkit.UAEngineBase.PerformSdkAction(UASdkCallType.Object, "ExpandedNodeId.Format",
                diagnostics => diagnostics.Details =
                    string.Format(CultureInfo.InvariantCulture, "this = \"{0}\"", sdkExpandedNodeId),
                diagnostics => diagnostics.Details =
                    string.Format(CultureInfo.InvariantCulture, "@ = \"{0}\"", result),
                () => result = sdkExpandedNodeId.Format());
            return result;
        }

        [NotNull]
        private static Opc.Ua.ExpandedNodeId MakeSdkExpandedNodeId(int namespaceIndex,
            [CanBeNull] string namespaceUriString, [CanBeNull] object identifier)
        {
            object sdkIdentifier = SdkIdentifierFromIdentifier(identifier);
            // The unchecked narrowing keeps the low 16 bits, so an index of 65537 becomes 1.
            ushort sdkNamespaceIndex = unchecked((ushort)namespaceIndex);

            Opc.Ua.ExpandedNodeId sdkExpandedNodeId = null;
            // The server index is passed as uint.MinValue, that is 0.
            EasyOpc.UA.Toolkit.UAEngineBase.PerformSdkAction(UASdkCallType.Object, "new ExpandedNodeId",
                diagnostics => diagnostics.Details =
                    string.Format(CultureInfo.InvariantCulture,
                        "identifier = {{{0}}}, namespaceIndex = {1}, namespaceUri = \"{2}\", serverIndex = {3}",
                        sdkIdentifier, sdkNamespaceIndex, namespaceUriString, uint.MinValue),
                diagnostics => diagnostics.Details =
                    string.Format(CultureInfo.InvariantCulture, "@ = \"{0}\"", sdkExpandedNodeId),
                () => sdkExpandedNodeId = new Opc.Ua.ExpandedNodeId(sdkIdentifier, sdkNamespaceIndex, namespaceUriString, uint.MinValue));
            return sdkExpandedNodeId;
        }

        #endregion

        #region Public and internal methods

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>A clone of this object.</returns>
        [NotNull]
        public UANodeId Clone()
        {
            // The copy is the snapshot the ToString cache compares against, so later setters on
            // this instance cannot change it.
            return new UANodeId(this);
        }

        /// <summary>
        /// Determines whether this node Id and the other are equal.
        /// </summary>
        /// <param name="obj">The other node Id object (of any type) to compare with this one.</param>
        /// <returns>"True" if this object is equal to given node Id; "false" otherwise.</returns>
        public override bool Equals(object obj)
        {
            // Is the other object a valid node Id?
            UANodeId otherNodeId = obj as UANodeId;
            if (otherNodeId == null)
            {
                // Not a valid node Id; not equal.
                return false;
            }

            // Delegate to the implementation with a strongly-typed parameter.
            return Equals(otherNodeId);
        }

        /// <summary>
        /// Returns a hash code for this object.
        /// </summary>
        /// <returns>32-bit integer (based on values).</returns>
        public override int GetHashCode()
        {
            // Delegate to the expanded text.
            return ExpandedText.GetHashCode();
        }

        /// <summary>
        /// Converts the value of the current object to its equivalent string representation.
        /// </summary>
        /// <returns>The textual representation of the value of the current object.</returns>
        [NotNull]
        public override string ToString()
        {
            // Equals(object) compares expanded texts, so the cached string is reused while this
            // object's text matches the snapshot's; the first call finds a null snapshot and
            // formats.
            if (object.Equals(this, _lastToStringValue))
            {
                return _lastToStringResult;
            }
            string result = InternalToString();
            // Snapshot and result are stored only after formatting returns, so an exception from
            // Format leaves the previous cache in place.
            _lastToStringValue = this.Clone();
            _lastToStringResult = result;
            return result;
        }

        #endregion

        #region Private and internal Properties

        /// <summary>
        /// Output string representation of the OPC-UA node Id.
        /// </summary>
        /// <returns>The string representation of the OPC-UA node Id.</returns>
        [NotNull]
        private string InternalToString()
        {
            // The stored URI is never null, so a null default never matches it and Format keeps
            // the URI in the text.
            return Format(null);
        }

        #endregion

        #region Public and Private Properties

        /// <summary>
        /// Gets or sets an expanded textual representation of the node Id.
        /// </summary>
        [Category("Misc")]
        [DefaultValue(DefaultExpandedText)]
        [Description("Expanded text of the node Id (also contains the namespace URI).")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(false)]
        [RefreshProperties(RefreshProperties.All)]
        public string ExpandedText
        {
            get { return _expandedText; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                // Remembered so the change event fires only when the final text differs. The final
                // text is the SDK's formatted output, which can differ from the input even when
                // both describe the same node Id.
                string originalValue = _expandedText;

                // Empty text resets each part directly; the UpdateExpandedText call below then
                // turns the null identifier into empty text.
                if (value.IsEmpty())
                {
                    _namespaceIndex = DefaultNamespaceIndex;
                    _nodeIdType = UANodeIdType.None;
                    _namespaceUriString = DefaultNamespaceUriString;
                    _identifier = DefaultIdentifier;
                }
                else
                {
                    int namespaceIndex;
                    string namespaceUriString;
                    object identifier;
                    // The parser splits the text into its parts. Any error is rethrown as a format
                    // exception carrying the parser's message and inner exception, before any
                    // field has been changed.
                    BriviNex.BaseLib.IStringParsingError error = Parser.TryParse(value, false, out namespaceIndex, out namespaceUriString, out identifier);
                    if (error != null)
                    {
                        throw new BriviNex.EasyOpc.UA.Parsing.UANodeIdFormatException(error.Message, error.InnerException);
                    }
                    // Each of these setters reformats the text on its own, so the in-between
                    // states pair the new index with the old URI and identifier until the last one
                    // runs.
                    NamespaceIndex = namespaceIndex;
                    NamespaceUriString = namespaceUriString;
                    Identifier = identifier;
                }

                // Needed for the empty branch, which wrote the fields without going through a
                // setter.
                UpdateExpandedText();

                // Only this setter raises PropertyChanged; the part setters update the text
                // without raising it.
                if (ExpandedText != originalValue)
                    OnPropertyChanged("ExpandedText");
            }
        }

        /// <summary>
        /// Gets or sets the GUID identifier part of this node Id object.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("General")]
        [DefaultValue(typeof(System.Guid), "{00000000-0000-0000-0000-000000000000}")]
        [Description("GUID identifier value (Globally Unique Identifier).")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [TypeConverter(typeof(UAGuidIdentifierConverter))]
        [ValidValues(typeof(System.Guid))]
        public System.Guid GuidIdentifier
        {
            get
            {
                // Reading a Guid from a node of another kind gives Guid.Empty rather than
                // throwing.
                if (NodeIdType != UANodeIdType.Guid)
                    return System.Guid.Empty;
                return (System.Guid)_identifier;
            }
            set
            {
                // Switches the kind and stores the value together; a Guid needs no normalization.
                _nodeIdType = UANodeIdType.Guid;
                _identifier = value;
                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Gets or sets a GUID identifier part of this node Id object.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        [PropertyBehavior(false)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("General")]
        [DefaultValue(DefaultAsString)]
        [Description("GUID identifier value (Globally Unique Identifier), expressed as a string.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [ValidValue(DefaultAsString)]
        [ValidValue("{00000000-0000-0000-0000-000000000000}")]
        public string GuidIdentifierString
        {
            get
            {
                // Guid.ToString uses its default format with no braces, e.g.
                // 00000000-0000-0000-0000-000000000000 for an empty Guid; other kinds read as
                // empty text.
                if (NodeIdType == UANodeIdType.Guid)
                    return GuidIdentifier.ToString();
                return string.Empty;
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                // Empty text is ignored and leaves the node unchanged; other text must parse as a
                // Guid, otherwise Guid.Parse throws FormatException.
                if (!value.IsEmpty())
                    GuidIdentifier = System.Guid.Parse(value);
            }
        }

        /// <summary>
        /// Gets or sets the identifier part of this node Id object.
        /// </summary>
        [Category("General")]
        [DefaultValue(DefaultIdentifier)]
        [Description("Identifier value, either numeric, string, GUID, or opaque, or none.")]
        [IgnoreDataMember]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [TypeConverter(typeof(UAIdentifierConverter))]
        [XmlIgnore]
        public object Identifier
        {
            get { return _identifier; }
            set
            {
                object normalizedIdentifier;
                UANodeIdType nodeIdType;
                // Normalization picks the kind from the value's type: (ushort)85 is stored as 85L
                // of kind Numeric, while an unsupported object such as a double is stored as null
                // of kind None.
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
            get
            {
                // A node with a URI or a non-zero index but no identifier is not null, and neither
                // is one that has an identifier in namespace 0.
                return NamespaceIndex == DefaultNamespaceIndex && NamespaceUriString.IsEmpty() &&
                    NodeIdType == DefaultNodeIdType;
            }
        }

        /// <summary>
        /// Gets or sets the namespace index of this node Id object.
        /// </summary>
        [Category("General")]
        [DefaultValue(DefaultNamespaceIndex)]
        [Description("Namespace index. Can be used to determine the namespace instead of namespace URI. Not recommended.")]
        [IgnoreDataMember]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public int NamespaceIndex
        {
            get { return _namespaceIndex; }
            set
            {
                // Any int is stored; only the constructor that takes an index checks its range.
                _namespaceIndex = value;
                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Gets or sets the namespace URI string of this node Id object.
        /// </summary>
        [Category("General")]
        [DefaultValue(DefaultNamespaceUriString)]
        [Description("Namespace URI string. Determines the namespace of the node Id.")]
        [IgnoreDataMember]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [XmlIgnore]
        public string NamespaceUriString
        {
            get { return _namespaceUriString; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                // Skipping an equal value avoids an SDK formatting round trip.
                if (value == _namespaceUriString)
                    return;

                _namespaceUriString = value;
                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Gets or sets the type of the node Id identifier in this object.
        /// </summary>
        [Category("General")]
        [DefaultValue(DefaultNodeIdType)]
        [Description("Selects the type of the node Id.")]
        [IgnoreDataMember]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [XmlIgnore]
        public UANodeIdType NodeIdType
        {
            get { return _nodeIdType; }
            set
            {
                // Choosing the current kind again keeps the identifier; choosing another kind
                // replaces it with that kind's empty value, for example 0L for Numeric or an empty
                // array for Opaque.
                if (value == _nodeIdType)
                    return;

                _nodeIdType = value;
                // A value outside these five cases changes the kind but leaves the previous
                // identifier in place.
                switch (_nodeIdType)
                {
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
                        _identifier = System.Guid.Empty;
                        break;

                    case UANodeIdType.Opaque:
                        _identifier = new byte[0];
                        break;
                }
                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Gets or sets the numeric identifier part of this node Id object.
        /// </summary>
        [Category("General")]
        [DefaultValue(0)]
        [Description("Numeric identifier value.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [IgnoreDataMember]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [TypeConverter(typeof(UANumericIdentifierConverter))]
        [XmlIgnore]
        public long NumericIdentifier
        {
            get
            {
                if (NodeIdType != UANodeIdType.Numeric)
                    return 0;
                return (long)_identifier;
            }
            set
            {
                // The range 0 to uint.MaxValue matches what NormalizeIdentifier accepts, so a
                // value in range survives the narrowing in SdkIdentifierFromIdentifier.
                Contract.Requires(uint.MinValue <= value);
                Contract.Requires(value <= uint.MaxValue);

                // A long needs no normalization, so the value and the Numeric kind are stored
                // together.
                _nodeIdType = UANodeIdType.Numeric;
                _identifier = value;
                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Gets or sets the opaque identifier part of this node Id object.
        /// </summary>
        [Category("General")]
        [Description("Opaque identifier value (in namespace specific format).")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [TypeConverter(typeof(UAOpaqueIdentifierConverter))]
        [XmlIgnore]
        [IgnoreDataMember]
        public byte[] OpaqueIdentifier
        {
            get
            {
                // A node of another kind reads as a new empty array on each read.
                if (NodeIdType != UANodeIdType.Opaque)
                    return new byte[0];
                // The stored array is returned as is; the setter likewise keeps the caller's
                // array, and CloneIdentifier is the path that makes a copy.
                return (byte[])_identifier;
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                _nodeIdType = UANodeIdType.Opaque;
                _identifier = value;
                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Gets or sets the textual identifier part of this node Id object.
        /// </summary>
        [Category("General")]
        [DefaultValue("")]
        [Description("String identifier value.")]
        [XmlIgnore]
        [IgnoreDataMember]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string StringIdentifier
        {
            get
            {
                // Another kind also reads as empty, so an empty result does not by itself mean the
                // node has a String identifier.
                return NodeIdType == UANodeIdType.String ? (string)_identifier : string.Empty;
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                _nodeIdType = UANodeIdType.String;
                // An empty string still makes the node a String id, so IsNull turns false, since
                // the kind is no longer None.
                _identifier = value;
                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Event that gets fired when the value of a <see cref="ExpandedText"/> property of an instance changes.
        /// </summary>
        /// Note: Proper support for data binding (to WPF etc.) is needed,
        /// which means implementing both INotifyPropertyChanged interface and change event.
        [Browsable(false)]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Subscribers are held in the non-serialized field that OnPropertyChanged reads.
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }


        /// <summary>
        /// A symbolic name of the node if the node Id is for one of the standard nodes. Empty otherwise.
        /// </summary>
        [Category("Misc")]
        [Description("A symbolic name of the node if the node Id is for one of the standard nodes. Empty otherwise.")]
        [DefaultValue(DefaultAsString)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [IgnoreDataMember]
        [PropertyBehavior(false)]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [XmlIgnore]
        public string StandardName
        {
            get
            {
                string result;
                // Looks this node up among the standard nodes; a node outside that table reads as
                // an empty name.
                if (UAUtilities.FindStandardName(this, out result))
                    return result;

                return string.Empty;
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                // Setting the name it already has does nothing, which also makes setting empty on
                // a non-standard node a no-op.
                string storedValue = StandardName;
                if (value == storedValue)
                    return;

                // If the string is a null string, set the instance to a null node Id.
                if (string.IsNullOrEmpty(value))
                {
                    // Empty clears only the identifier through NodeIdType; the namespace index and
                    // URI stay as they were.
                    NodeIdType = UANodeIdType.None;
                    return;
                }

                UANodeId standardNodeId;
                // An unknown name throws ArgumentException and leaves the node unchanged.
                bool success = UAUtilities.FindStandardNodeId(value, out standardNodeId);
                if (!success)
                {
                    throw new ArgumentException(
                        String.Format(CultureInfo.CurrentCulture,
                            "The string \"{0}\" is not a name of a standard OPC-UA node.", value),
                        "value");
                }
                // CopyFrom takes the standard node's URI and identifier but not its namespace
                // index, so the current index is kept.
                CopyFrom(standardNodeId);
            }
        }

        #endregion

        #region Explicit interface implementation of _UANodeId

        int _UANodeId.NumericIdentifier
        {
            // COM sees a 32-bit signed value: the getter's cast wraps, so 4294967295 reads as -1,
            // and the setter's unchecked cast turns -1 back into 4294967295.
            get { return (int)NumericIdentifier; }
            set { NumericIdentifier = unchecked((uint)value); }
        }

        object[] _UANodeId.OpaqueIdentifier
        {
            // Each byte is boxed into an object array for COM. The setter unboxes each element, so
            // any element that is not a boxed byte throws InvalidCastException.
            get { return OpaqueIdentifier.Cast<object>().ToArray(); }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                OpaqueIdentifier = value.Cast<byte>().ToArray();
            }
        }

        string _UANodeId.DisplayString
        {
            // Goes through ToString, so a standard node shows its symbolic name rather than its
            // expanded text.
            get { return ToString(); }
        }

        string _UANodeId.ExpandedText
        {
            get { return ExpandedText; }
            // Null from COM becomes empty text and so a null node Id, instead of failing the
            // setter's non-null precondition.
            set { ExpandedText = value ?? DefaultExpandedText; }
        }

        string _UANodeId.GuidIdentifierString
        {
            get { return GuidIdentifierString; }
            // Null becomes empty text, which the GuidIdentifierString setter ignores, leaving the
            // node unchanged.
            set { GuidIdentifierString = value ?? DefaultAsString; }
        }

        string _UANodeId.NamespaceUriString
        {
            get { return NamespaceUriString; }
            // Null becomes the empty URI, so COM callers can clear the namespace URI.
            set { NamespaceUriString = value ?? DefaultNamespaceUriString; }
        }

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [Description("Formats the qualified name object into a string.")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public string Format([CanBeNull] string defaultNamespaceUriString)
        {
            // A null identifier formats as empty text, whatever the namespace parts hold.
            if (Identifier == null)
                return DefaultExpandedText;
            string result;
            // A standard node formats as its symbolic name instead of its expanded text.
            if (UAUtilities.FindStandardName(this, out result))
                return result;
            // A URI equal to the caller's default is dropped, so Format(uri) on a node in that
            // namespace leaves it out; otherwise the stored URI is kept.
            return MakeExpandedText(NamespaceIndex,
                NamespaceUriString == defaultNamespaceUriString ? DefaultNamespaceUriString : NamespaceUriString,
                Identifier);
        }

        // Looser than Equals, because a namespace part counts only when both sides carry it. URIs
        // are compared only when both are non-empty, and indices only when both URIs are empty and
        // both indices non-zero. For example, URI "urn:a" with index 2 against an empty URI with
        // index 5 skips both checks, so the identifiers alone decide.
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public bool Match([NotNull] UANodeId other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");

            bool hasOtherNamespaceUriString = !string.IsNullOrEmpty(other.NamespaceUriString);
            bool hasNamespaceUriString = !string.IsNullOrEmpty(NamespaceUriString);
            if (hasOtherNamespaceUriString && hasNamespaceUriString &&
                other.NamespaceUriString != NamespaceUriString)
            {
                return false;
            }
            if (!hasNamespaceUriString && !hasOtherNamespaceUriString)
            {
                bool otherHasNamespaceIndex = other.NamespaceIndex != 0;
                bool hasNamespaceIndex = NamespaceIndex != 0;
                if (otherHasNamespaceIndex && hasNamespaceIndex &&
                    other.NamespaceIndex != NamespaceIndex)
                {
                    return false;
                }
            }
            // Identifiers compare by normalized value, so a numeric 5 matches any integral 5, and
            // two null identifiers match.
            if (!IdentifiersEqual(other.Identifier, Identifier))
            {
                return false;
            }
            return true;
        }

        bool _UANodeId.Match(object other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");

            // The cast throws InvalidCastException when a COM caller passes something other than a
            // UANodeId.
            return Match((UANodeId)other);
        }

        void _UANodeId.SetOpaqueIdentifier(ref byte[] opaqueIdentifier)
        {
            Contract.Requires<ArgumentNullException>(opaqueIdentifier != null, "opaqueIdentifier");

            // Stores the caller's array itself and makes this an Opaque node.
            OpaqueIdentifier = opaqueIdentifier;
        }

        string _UANodeId.StandardName
        {
            get { return StandardName; }
            // Null becomes empty, which clears the identifier through the StandardName setter.
            set { StandardName = value ?? DefaultAsString; }
        }

        string _UANodeId.StringIdentifier
        {
            get { return StringIdentifier; }
            // Null becomes the empty string, which still makes this a String node.
            set { StringIdentifier = value ?? string.Empty; }
        }

        #endregion

        #region Internal methods

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [NotNull]
        internal Opc.Ua.ExpandedNodeId ToSdkExpandedNodeId()
        {
            // The standard URI is replaced by null, so the SDK node identifies its namespace by
            // index alone; any other URI, including an empty one, is passed on.
            string namespaceUriString = _namespaceUriString == StandardNamespaceUriString ? null : _namespaceUriString;
            return MakeSdkExpandedNodeId(_namespaceIndex, namespaceUriString, _identifier);
        }

        #endregion

        #region Private Methods

        private void CopyFrom([NotNull] IUANodeId nodeId)
        {
            // Only the URI and identifier are copied; the namespace index is not.
            NamespaceUriString = nodeId.NamespaceUriString;
            Identifier = nodeId.Identifier;
        }

        /// <summary>
        /// Determines whether this object is equal to the other.
        /// </summary>
        /// <param name="other">The other object to compare with this one.</param>
        /// <returns>"True" if this object is equal to given identifier; "false" otherwise.</returns>
        [Description("Determines whether this object is equal to the other.")]
        private bool Equals([NotNull] UANodeId other)
        {
            // Comparing text is enough because each setter keeps _expandedText formatted from
            // normalized parts, so for example 5 and 5L give the same text.
            return ExpandedText == other.ExpandedText;
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">The name of the changed property.</param>
        private void OnPropertyChanged([NotNull] string propertyName)
        {
            // Copying the delegate to a local reads the subscriber list once, so removing a
            // handler between the check and the call cannot leave a null delegate to invoke.
            var handler = _propertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Resets this object to the default value of its <see cref="OpaqueIdentifier"/> property.
        /// </summary>
        private void ResetOpaqueIdentifier()
        {
            // Follows the component-model ResetX naming that designers look up by name; it also
            // turns the node into an Opaque id with no bytes.
            OpaqueIdentifier = new byte[0];
        }

        /// <summary>
        /// Determines whether the <see cref="OpaqueIdentifier"/> property should be persisted.
        /// </summary>
        private bool ShouldSerializeOpaqueIdentifier()
        {
            // Persisted only when this is an Opaque node with bytes, because other kinds read as
            // an empty array.
            return OpaqueIdentifier.Length != 0;
        }

        /// <summary>
        /// Updates internal <see cref="_expandedText"/> based on the current state of the object.
        /// </summary>
        private void UpdateExpandedText()
        {
            // A null identifier skips the SDK and gives empty text, whatever the index and URI
            // hold.
            if (_identifier == null)
            {
                _expandedText = DefaultExpandedText;
                return;
            }
            // Formats all three parts, including a URI equal to the standard one; Format is the
            // path that drops a default URI or substitutes a standard name.
            _expandedText = MakeExpandedText(_namespaceIndex, _namespaceUriString, _identifier);
        }

        #endregion

        System.Type _UANodeId.GetType()
        {
            // Inside the class this call binds to Object.GetType, because the explicit
            // implementation is reachable only through the interface, so it returns the runtime
            // type without recursing.
            return this.GetType();
        }
   }
}
