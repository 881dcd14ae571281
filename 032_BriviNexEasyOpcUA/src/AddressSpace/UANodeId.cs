#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Threading;
using System.Xml.Serialization;

using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Parsing;
using SdkExpandedNodeId = Opc.Ua.ExpandedNodeId;
using SdkNodeId = Opc.Ua.NodeId;

#endregion

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// Stores an identifier for a node in a server's address space, together with a complete namespace URI.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UANodeId))]
    [Guid("6764BAF9-CA48-42E5-8485-09321CD6A01C")]
    [ComVisible(true)]
    [Description("Stores an identifier for a node in a server's address space, together with a complete namespace URI.")]
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.EasyOpcUAFactory.AddressSpace.UANodeIdInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UANodeId))]
    [TypeConverter(typeof(UANodeIdConverter))]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    [SecuritySafeCritical]
    public sealed partial class UANodeId : _UANodeId, IComparable, INotifyPropertyChanged, IStandardNamed,
        IUANodeId
    {
        #region Constants

        /// <summary>
        /// Default value of the property.
        /// </summary>
        public const int DefaultNamespaceIndex = 0;

        /// <summary>
        /// Default value of the property.
        /// </summary>
        public const string DefaultNamespaceUriString = "";

        /// <summary>
        /// Default value of the property.
        /// </summary>
        public const UANodeIdType DefaultNodeIdType = UANodeIdType.None;

        /// <summary>
        /// Default value of the property.
        /// </summary>
        public const object DefaultIdentifier = null;

        /// <summary>
        /// Default value of the property.
        /// </summary>
        public const string DefaultAsString = "";

        /// <summary>
        /// Default value of the property.
        /// </summary>
        public const bool DefaultIsNull = true;

        /// <summary>
        /// Default value of the property.
        /// </summary>
        public const string DefaultExpandedText = "";

        /// <summary>
        /// Standard namespace URI string.
        /// </summary>
        public const string StandardNamespaceUriString = "http://opcfoundation.org/UA/";

        #endregion
        #region Static private fields

        // A single shared parser serves every parse call. It is built with no argument, so parsing
        // itself supplies any default namespace.
        [NotNull]
        static readonly UANodeIdParser Parser = new UANodeIdParser(null);

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public UANodeId()
        {
            _namespaceIndex = DefaultNamespaceIndex;
            _namespaceUriString = DefaultNamespaceUriString;
            _nodeIdType = DefaultNodeIdType;
            _identifier = DefaultIdentifier;
            _expandedText = DefaultExpandedText;
        }

        /// <summary>
        ///  Constructor. Contructs a new object based on the specified parameters.
        /// </summary>
        /// <param name="namespaceIndex">Namespace index to use in the node ID.</param>
        /// <param name="namespaceUriString">Namespace URI string to use in the node ID.</param>
        /// <param name="identifier">Identifier to use in the node ID.</param>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public UANodeId(int namespaceIndex, [NotNull] string namespaceUriString, [CanBeNull] object identifier)
        {
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidNamespaceIndex(namespaceIndex));
            ContractUtils.RequiresNotNull(namespaceUriString, nameof(namespaceUriString));
            Contract.Requires<ArgumentException>(IsValidIdentifier(identifier), "The identifier part of OPC-UA node Id is invalid.");
        }

        /// <summary>
        /// Constructs a node Id from the specified expanded text (readable format), parsing it.
        /// </summary>
        /// <param name="expandedText">Expanded text (readable format).</param>
        public UANodeId([NotNull] string expandedText)
        {
            ContractUtils.RequiresNotNull(expandedText, nameof(expandedText));
        }

        /// <summary>
        ///  Constructor. Contructs a new object based on the specified parameters.
        /// </summary>
        /// <param name="namespaceUriString">Namespace URI string to use in the node ID.</param>
        /// <param name="identifier">Identifier to use in the node ID.</param>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public UANodeId([NotNull] string namespaceUriString, [CanBeNull] object identifier)
        {
            ContractUtils.RequiresNotNull(namespaceUriString, nameof(namespaceUriString));
            Contract.Requires<ArgumentException>(IsValidIdentifier(identifier), "The identifier part of OPC-UA node Id is invalid.");
        }

        /// <summary>
        /// Constructs a node Id from the <see cref="IUANodeElement"/> 
        /// that has the NodeId property defined.
        /// </summary>
        /// <param name="nodeElement">Element to take the node ID from.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UANodeId([NotNull] IUANodeElement nodeElement)
            : this(nodeElement.NodeId)
        {
            ContractUtils.RequiresNotNull(nodeElement, nameof(nodeElement));
            Contract.Requires<ArgumentException>(nodeElement.NodeId != null);
        }

        /// <summary>
        /// Constructs a node Id from the <see cref="UANodeId"/> that has the NodeId property defined.
        /// </summary>
        /// <param name="nodeId">Node ID to create the new node ID element from.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UANodeId([NotNull] UANodeId nodeId)
            : this(nodeId.NamespaceIndex, nodeId.NamespaceUriString, CloneIdentifier(nodeId.Identifier))
        {
            ContractUtils.RequiresNotNull(nodeId, nameof(nodeId));
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sdkNodeId">Native SDK node ID to construct the node ID from.</param>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal UANodeId([NotNull] SdkNodeId sdkNodeId) : this()
        {
            // Preconditions
            ContractUtils.RequiresNotNull(sdkNodeId, nameof(sdkNodeId));
            Contract.Requires<ArgumentException>(IsValidIdentifier(sdkNodeId.Identifier));
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidNamespaceIndex(sdkNodeId.NamespaceIndex));
        }

        /// <summary>
        /// Null node ID.
        /// </summary>
        [NotNull]
        public static UANodeId Null
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Each read returns a new instance, because the type is mutable and a shared
                // instance could be changed by a caller.
                return new UANodeId();
            }
        }

        /// <summary>
        /// Performs an equality check on two node IDs.
        /// </summary>
        /// <param name="nodeId1">First item to compare.</param>
        /// <param name="nodeId2">Second item to compare.</param>
        /// <returns>true, if the two node IDs are equal (both have exactly the same value). false otherwise.</returns>
        public static bool operator ==([CanBeNull] UANodeId nodeId1, [CanBeNull] UANodeId nodeId2)
        {
            // Reference equality comes first, so two nulls, or the same instance, are equal
            // without calling Equals.
            if (ReferenceEquals(nodeId1, nodeId2))
                return true;
            if (ReferenceEquals(nodeId1, null))
                return false;
            if (ReferenceEquals(nodeId2, null))
                return false;
            return nodeId1.Equals(nodeId2);
        }

        /// <summary>
        /// Performs an inequality check on two node IDs.
        /// </summary>
        /// <param name="nodeId1">First item to compare.</param>
        /// <param name="nodeId2">Second item to compare.</param>
        /// <returns>true, if the two node IDs are not equal. false otherwise.</returns>
        public static bool operator !=([CanBeNull] UANodeId nodeId1, [CanBeNull] UANodeId nodeId2)
        {
            return !(nodeId1 == nodeId2);
        }

        /// <summary>
        /// Less-than comparison.
        /// </summary>
        /// <param name="value1">Value on the left side (first operand).</param>
        /// <param name="value2">Value on the right side (second operand).</param>
        /// <returns>true if the first value is less than the second value. false otherwise.</returns>
        public static bool operator <([CanBeNull] UANodeId value1, [CanBeNull] UANodeId value2)
        {
            // A null reference counts as less than any non-null node ID, which agrees with
            // CompareTo ordering null first. Two nulls are neither less nor greater than each
            // other.
            if (ReferenceEquals(value1, value2))
                return false;
            if (ReferenceEquals(value1, null))
                return true;
            return (value1.CompareTo(value2) < 0);
        }

        /// <summary>
        /// Greater-than comparison.
        /// </summary>
        /// <param name="value1">Value on the left side (first operand).</param>
        /// <param name="value2">Value on the right side (second operand).</param>
        /// <returns>true if the first value is greater than the second value. false otherwise.</returns>
        public static bool operator >([CanBeNull] UANodeId value1, [CanBeNull] UANodeId value2)
        {
            if (ReferenceEquals(value1, value2))
                return false;
            // A null left operand is never greater, which mirrors the rule in the less-than
            // operator.
            if (ReferenceEquals(value1, null))
                return false;
            return (value1.CompareTo(value2) > 0);
        }

        /// <summary>
        /// Converts the expanded text to a node ID.
        /// </summary>
        /// <param name="expandedText">Expanded text to convert.</param>
        /// <returns>Resulting node ID.</returns>
        [NotNull]
        public static implicit operator UANodeId([CanBeNull] string expandedText)
        {
            ContractUtils.EnsuresNotNullResult<UANodeId>();
            // Parsing happens with no default namespace URI. A null string fails the precondition
            // of Parse even though this parameter is marked as allowed to be null.
            return Parse(expandedText, null);
        }

        /// <summary>
        /// Converts a node ID to the expanded text.
        /// </summary>
        /// <param name="nodeId">Node ID to convert.</param>
        /// <returns>Resulting expanded text.</returns>
        [NotNull]
        public static implicit operator string([CanBeNull] UANodeId nodeId)
        {
            ContractUtils.EnsuresNotNullResult<string>();
            // A null node ID converts to the expanded text of the Null node ID rather than to a
            // null string, so the result is never null.
            return nodeId.GetValueOrDefault(Null).ExpandedText;
        }

        //
        // Public static methods
        //

        /// <summary>
        /// Gets string representation of specified identifier.
        /// </summary>
        /// <param name="identifier">Identifier to get string representation of</param>
        [NotNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static string GetIdentifierString([CanBeNull] object identifier)
        {
            Contract.Requires<ArgumentException>(
                IsValidIdentifier(identifier),
                "The identifier part of OPC-UA node Id is invalid.");
            ContractUtils.EnsuresNotNullResult<string>();

            return "";
        }

        /// <summary>
        /// Determines whether the specified identifier is valid and normalized.
        /// </summary>
        /// <param name="identifier">Identifier to validate.</param>
        /// <returns>true if the identifier is a valid and normalized identifier for a OPC-UA node ID; false otherwise.</returns>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static bool IsNormalizedIdentifier([CanBeNull] object identifier)
        {
            // Only these four runtime types are stored. Every other valid identifier must be
            // converted to one of them first.
            return (identifier is long) || (identifier is string)
                || (identifier is Guid) || (identifier is byte[]);
        }

        /// <summary>
        /// Determines whether the specified identifier is valid.
        /// </summary>
        /// <param name="identifier">Identifier to validate.</param>
        /// <returns>true if the identifier is a valid identifier for a OPC-UA node ID; false otherwise.</returns>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        [ContractAnnotation("null => true")]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static bool IsValidIdentifier([CanBeNull] object identifier)
        {
            // Null is valid and stands for a node ID with no identifier. Any integer type from
            // sbyte to ulong is accepted here, so range checks have to happen during
            // normalization.
            return (identifier == null)
                || (identifier is sbyte) || (identifier is byte) || (identifier is short) || (identifier is ushort)
                || (identifier is int) || (identifier is uint) || (identifier is long) || (identifier is ulong)
                || (identifier is string) || (identifier is Guid) || (identifier is byte[]);
        }

        /// <summary>
        /// Converts the string representation of a node ID to
        /// its <see cref='UANodeId'/> equivalent.
        /// </summary>
        /// <param name="s">Text to parse.</param>
        /// <param name="defaultNamespaceUriString">Default namespace URI string to use when its not present in the parsed text.</param>
        /// <returns>Resulting node ID.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public static UANodeId Parse(
            [NotNull] string s,
            [CanBeNull] string defaultNamespaceUriString)
        {
            ContractUtils.RequiresNotNull(s, nameof(s));
            ContractUtils.EnsuresNotNullResult<UANodeId>();
            return Parser.Parse(s, defaultNamespaceUriString);
        }

        /// <summary>
        /// Invariant method.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        static void ClassInvariant()
        {
            Contract.Invariant(Parser != null);
        }

        //
        // Private helper methods
        //

        static bool IdentifiersEqual([CanBeNull] object first, [CanBeNull] object second)
        {
            Contract.Requires<ArgumentException>(
                IsValidIdentifier(first),
                "The first identifier part is invalid.");
            Contract.Requires<ArgumentException>(
                IsValidIdentifier(second),
                "The second identifier part is invalid.");

            bool result = ((first is byte[]) && (second is byte[]))
                ? ((byte[])first).SequenceEqual((byte[])second)
                : Equals(first, second);

            return result;
        }

        static void NormalizeIdentifier(
            [CanBeNull] object identifier,
            [CanBeNull] out object normalizedIdentifier,
            out UANodeIdType nodeIdType)
        {
            Contract.Requires<ArgumentException>(
                IsValidIdentifier(identifier),
                "The identifier part of OPC-UA node Id is invalid.");

            normalizedIdentifier = "";
            nodeIdType = UANodeIdType.None;
        }

        //
        // Converts the identifier value to type accepted by native SDK.
        //
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        [CanBeNull]
        static object SdkIdentifierFromIdentifier([CanBeNull] object identifier)
        {
            // Convert longs (which are used as numerics) to UInt32
            if (identifier is long)
                return Convert.ToUInt32(identifier, CultureInfo.InvariantCulture);
            // Just pass the rest
            return identifier;
        }

        //
        // Given UA-style expanded text, creates expanded text like the one in Platform-SDK.
        //
        [NotNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        static string MakeExpandedText(int namespaceIndex, [NotNull] string namespaceUriString, [NotNull] object identifier)
        {
            // preconditions
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidNamespaceIndex(namespaceIndex));
            ContractUtils.RequiresNotNull(namespaceUriString, nameof(namespaceUriString));
            ContractUtils.RequiresNotNull(identifier, nameof(identifier));
            ContractUtils.EnsuresNotNullResult<string>();

            SdkExpandedNodeId sdkExpandedNodeId = MakeSdkExpandedNodeId(namespaceIndex, namespaceUriString, identifier);
            return sdkExpandedNodeId.Format();
        }

        [NotNull]
        static SdkExpandedNodeId MakeSdkExpandedNodeId(int namespaceIndex, [CanBeNull] string namespaceUriString, [CanBeNull] object identifier)
        {
            // preconditions
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidNamespaceIndex(namespaceIndex));
            ContractUtils.EnsuresNotNullResult<SdkExpandedNodeId>();

            object sdkIdentifier = SdkIdentifierFromIdentifier(identifier);
            // The cast does not check the range. It relies on the namespace-index precondition to
            // keep the value inside ushort.
            ushort sdkNamespaceIndex = (ushort) namespaceIndex;
            // The trailing 0 is the server index, so the result always refers to the local server.
            SdkExpandedNodeId sdkExpandedNodeId = new SdkExpandedNodeId(sdkIdentifier, sdkNamespaceIndex, namespaceUriString, 0);

            return sdkExpandedNodeId;
        }

        //
        //
        // Public methods
        //
        //

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        [NotNull]
        public UANodeId Clone()
        {
            ContractUtils.EnsuresNotNullResult<UANodeId>();

            // The copy goes through the public constructor, so it gets the same preconditions on
            // the namespace index and the identifier.
            return new UANodeId(NamespaceIndex, NamespaceUriString, CloneIdentifier(Identifier));
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to
        /// the current <see cref="AddressSpace.UANodeId"/>.
        /// </summary>
        /// <param name="obj">Object to compare with the current object.</param>
        /// <returns><b>true</b> if the <see cref="System.Object"/> is equal to the
        /// current <see cref="AddressSpace.UANodeId"/>; <b>false</b> otherwise.</returns>
        public override bool Equals(object obj)
        {
            UANodeId other = obj as UANodeId;
            if (other == null)
                return false;
            return Equals(other);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash is taken from the same expanded text that Equals compares, so node IDs that
            // are equal always hash the same. If this object is used as a key, mutating it changes
            // its hash.
            return ExpandedText.GetHashCode();
        }

        /// <summary>
        /// Returns a human-readable textual representation of the node ID.
        /// </summary>
        /// <returns>Human-readable textual representation of the node ID/</returns>
        [NotNull]
        public override string ToString()
        {
            ContractUtils.EnsuresNotNullResult<string>();

            // The cached text is reused only when the cached instance compares equal to this one
            // under the overloaded ==, which compares expanded text. A mutation that changes the
            // expanded text therefore misses the cache and recomputes it.
            if (_lastToStringValue != this)
            {
                _lastToStringResult = InternalToString();
                // This stores a copy of this instance, so the later comparison runs Equals on the
                // current expanded text against the text that was cached.
                _lastToStringValue = Clone();
            }
            return _lastToStringResult;
        }

        /// <summary>
        /// Returns string representation for this object.
        /// </summary>
        /// <returns>String representation for this object</returns>
        [NotNull]
        string InternalToString()
        {
            ContractUtils.EnsuresNotNullResult<string>();

            return ExpandedText;
        }

        //
        //
        // IComparable
        //
        //

        /// <summary>
        /// Compares the current node ID with another object of the same type.
        /// Implements <see cref="IComparable.CompareTo"/> method.
        /// </summary>
        public int CompareTo([CanBeNull] object obj)
        {
            UANodeId other = obj as UANodeId;
            string otherExpandedText = null;
            if (other != null)
                otherExpandedText = other.ExpandedText;

            // The comparison is ordinal on the expanded text. When obj is not a UANodeId, the
            // other text is null, and String.Compare sorts null before any string, so the result
            // is positive.
            int result = String.Compare(ExpandedText, otherExpandedText, StringComparison.Ordinal);

            return result;
        }

        //
        // Properties
        //

        /// <summary>
        /// Expanded text of the node Id (also contains the namespace URI).
        /// </summary>
        [Description("Expanded text of the node Id (also contains the namespace URI).")]
        [DefaultValue(DefaultExpandedText)]
        [Category("Misc")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(false)]
        [RefreshProperties(RefreshProperties.All)]
        public string ExpandedText
        {
            get
            {
                return _expandedText;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, nameof(value));
                Contract.Ensures(_expandedText != null);
            }
        }

        /// <summary>
        /// GUID identifier value (Globally Unique Identifier).
        /// </summary>
        [DefaultValue(typeof(Guid), "{00000000-0000-0000-0000-000000000000}")]
        [Category("General")]
        [Description("GUID identifier value (Globally Unique Identifier).")]
        [TypeConverter(typeof(UAGuidIdentifierConverter))]
        [ValidValues(typeof(Guid))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        [IgnoreDataMember]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public Guid GuidIdentifier
        {
            get
            {
                // A non-Guid identifier reads as Guid.Empty, so Guid.Empty alone cannot tell you
                // whether the type is Guid.
                return (_identifier is Guid) ? (Guid)_identifier : Guid.Empty;
            }
            set
            {
                // Assigning the GUID also switches the type to Guid, which keeps the
                // type-versus-identifier invariant, even when the previous type was something
                // else.
                _nodeIdType = UANodeIdType.Guid;
                _identifier = value;
                UpdateExpandedText();
            }
        }

        /// <summary>
        /// GUID identifier value (Globally Unique Identifier), expressed as a string.
        /// </summary>
        [DefaultValue("")]
        [Category("General")]
        [Description("GUID identifier value (Globally Unique Identifier), expressed as a string.")]
        [ValidValue("")]
        [ValidValue("{00000000-0000-0000-0000-000000000000}")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        [IgnoreDataMember]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(false)]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public string GuidIdentifierString
        {
            get
            {
                // This checks the type rather than the identifier, so a node of another type
                // yields an empty string instead of the text of Guid.Empty.
                if (NodeIdType == UANodeIdType.Guid)
                    return GuidIdentifier.ToString();
                return "";
            }
            set
            {
                ContractUtils.RequiresNotNull(value, nameof(value));
            }
        }

        /// <summary>
        /// Identifier value, either numeric, string, GUID, or opaque, or none.
        /// </summary>
        [DefaultValue(null)]
        [Category("General")]
        [Description("Identifier value, either numeric, string, GUID, or opaque, or none.")]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [TypeConverter(typeof(UAIdentifierConverter))]
        [IgnoreDataMember]
        [XmlIgnore]
        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object Identifier
        {
            get { return _identifier; }
            set
            {
                Contract.Ensures(_expandedText != null);
            }
        }

        /// <summary>
        /// Determines whether the node Id is null.
        /// </summary>
        [Description("Determines whether the node Id is null.")]
        [Category("Classification")]
        [DefaultValue(DefaultIsNull)]
        public bool IsNull
        {
            get
            {
                // A node ID is null only when all three hold: namespace index 0, an empty
                // namespace URI, and type None.
                return (NamespaceIndex == 0) && (NamespaceUriString.IsEmpty()) && (NodeIdType == UANodeIdType.None);
            }
        }

        /// <summary>
        /// Namespace index. Can be used to determine the namespace instead of namespace URI. Not recommended.
        /// </summary>
        [DefaultValue(0)]
        [Category("General")]
        [Description("Namespace index. Can be used to determine the namespace instead of namespace URI. Not recommended.")]
        [IgnoreDataMember]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public int NamespaceIndex
        {
            get
            {
                return _namespaceIndex;
            }
            set
            {
                // The index is stored without a range check here. The object invariant, not this
                // setter, demands a valid namespace index.
                _namespaceIndex = value;
                UpdateExpandedText();
            }
        }

        [NotNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal Opc.Ua.ExpandedNodeId ToSdkExpandedNodeId()
        {
            ContractUtils.EnsuresNotNullResult<Opc.Ua.ExpandedNodeId>();
            return MakeSdkExpandedNodeId(NamespaceIndex, NamespaceUriString, Identifier);
        }

        /// <summary>
        /// Namespace URI string. Determines the namespace of the node Id.
        /// </summary>
        [DefaultValue("")]
        [Category("General")]
        [Description("Namespace URI string. Determines the namespace of the node Id.")]
        [IgnoreDataMember]
        [XmlIgnore]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public string NamespaceUriString
        {
            get { return _namespaceUriString; }
            set
            {
                ContractUtils.RequiresNotNull(value, nameof(value));
                Contract.Ensures(_expandedText != null);
            }
        }

        /// <summary>
        /// Selects the type of the node Id.
        /// </summary>
        [DefaultValue(DefaultNodeIdType)]
        [Category("General")]
        [Description("Selects the type of the node Id.")]
        [IgnoreDataMember]
        [XmlIgnore]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public UANodeIdType NodeIdType
        {
            get { return _nodeIdType; }
            set
            {
                // Setting the same type again returns early, so the current identifier is kept.
                // Without this check, setting Numeric on a node whose value is 5 would reset the
                // value to 0.
                if (value == _nodeIdType)
                    return;
                _nodeIdType = value;
                // Create a default identifier for the given type,
                // because different types don't have overlaying values
                switch (_nodeIdType)
                {
                    // Each type gets the empty value of its own kind, so the
                    // type-versus-identifier invariants hold right after a type change. Numeric
                    // must be a boxed Int64, not an int, because the invariant tests for "is
                    // Int64".
                    case UANodeIdType.None:
                        _identifier = null;
                        break;
                    case UANodeIdType.Numeric:
                        _identifier = (Int64)0;
                        break;
                    case UANodeIdType.String:
                        _identifier = "";
                        break;
                    case UANodeIdType.Guid:
                        _identifier = Guid.Empty;
                        break;
                    case UANodeIdType.Opaque:
                        _identifier = new byte[0];
                        break;
                }
                // The expanded text must be recomputed after every change to the type or the
                // identifier. Equality, hashing, ordering and ToString all read only the expanded
                // text.
                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Numeric identifier value.
        /// </summary>
        [DefaultValue(0)]
        [Category("General")]
        [Description("Numeric identifier value.")]
        [TypeConverter(typeof(UANumericIdentifierConverter))]
        [IgnoreDataMember]
        [XmlIgnore]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public Int64 NumericIdentifier
        {
            get
            {
                // A non-numeric identifier reads as 0, which cannot be told apart from a real
                // numeric 0 without looking at NodeIdType.
                return (_identifier is long) ? (long)_identifier : 0;
            }
            set
            {
                // Numeric identifiers are limited to the UInt32 range even though the property is
                // Int64, which matches the conversion the native SDK needs.
                Contract.Requires((UInt32.MinValue <= value));
                Contract.Requires((value <= UInt32.MaxValue));
            }
        }

        /// <summary>
        /// Opaque identifier value (in namespace specific format).
        /// </summary>
        [Category("General")]
        [Description("Opaque identifier value (in namespace specific format).")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [TypeConverter(typeof(UAOpaqueIdentifierConverter))]
        [IgnoreDataMember]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public byte[] OpaqueIdentifier
        {
            get
            {
                // Each read of a non-opaque node returns a new empty array.
                return (_identifier as byte[]) ?? new byte[0];
            }
            set {
                ContractUtils.RequiresNotNull(value, nameof(value));
            }
        }

        /// <summary>
        /// String identifier value.
        /// </summary>
        [DefaultValue("")]
        [Category("General")]
        [Description("String identifier value.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [IgnoreDataMember]
        [XmlIgnore]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        public string StringIdentifier
        {
            get
            {
                return (_identifier as string) ?? "";
            }
            set
            {
                ContractUtils.RequiresNotNull(value, nameof(value));
            }
        }

        /// <summary>
        /// Event that is fired when any of the properties changes value.
        /// </summary>
        [Browsable(false)]
        public event PropertyChangedEventHandler PropertyChanged
        {
            // The handler is added lock-free. The CompareExchange loop retries until no other
            // thread has replaced the delegate between the read and the swap.
            add
            {
                PropertyChangedEventHandler d = pd;
                PropertyChangedEventHandler e;
                do
                {
                    e = d;
                    PropertyChangedEventHandler c = (PropertyChangedEventHandler)Delegate.Combine(e, value);
                    // The swap succeeds only when pd still holds e. Otherwise d gets the newer
                    // value and the combine is redone.
                    d = Interlocked.CompareExchange(ref pd, c, e);
                } while (d != e);
            }
            remove
            {
                PropertyChangedEventHandler d = pd;
                PropertyChangedEventHandler e;
                do
                {
                    e = d;
                    // Removing a handler that was never added leaves the delegate unchanged, and
                    // the loop still ends.
                    PropertyChangedEventHandler c = (PropertyChangedEventHandler)Delegate.Remove(e, value);
                    d = Interlocked.CompareExchange(ref pd, c, e);
                } while (d != e);
            }
        }

        //
        // From _UANodeId
        //
        #region Private explicit implementations from _UANodeId

        int _UANodeId.NumericIdentifier
        {
            // The COM view exposes the numeric identifier as Int32. Values above Int32.MaxValue
            // wrap around, so 4294967295 reads as -1, and writing -1 goes through a UInt32 cast
            // back to 4294967295.
            get { return (Int32) NumericIdentifier; }
            // This cast is unchecked. A negative Int32 coming from COM maps to the upper half of
            // the UInt32 range and does not fail the precondition.
            set { NumericIdentifier = (UInt32)value; }
        }

        object[] _UANodeId.OpaqueIdentifier
        {
            // COM clients get the opaque bytes as a variant array of boxed bytes. On a write,
            // every element must unbox as byte, or Cast throws InvalidCastException.
            get { return OpaqueIdentifier.Cast<object>().ToArray(); }
            // A null array from COM throws ArgumentNullException inside Cast before the setter
            // runs.
            set { OpaqueIdentifier = value.Cast<byte>().ToArray(); }
        }

        string _UANodeId.DisplayString
        {
            get { return ToString(); }
        }

        string _UANodeId.ExpandedText
        {
            get { return ExpandedText; }
            // COM callers may pass null. These setters map null to an empty string because the
            // managed setters reject null.
            set { ExpandedText = value ?? ""; }
        }

        string _UANodeId.GuidIdentifierString
        {
            get { return GuidIdentifierString; }
            set { GuidIdentifierString = value ?? ""; }
        }

        string _UANodeId.NamespaceUriString
        {
            get { return NamespaceUriString; }
            set { NamespaceUriString = value ?? ""; }
        }

        /// <summary>
        /// Matches the node Id against the other node Id.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public bool Match([NotNull] UANodeId other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));

            // Namespace Uri
            {
                bool namespaceUriStringEmpty = string.IsNullOrEmpty(NamespaceUriString);
                bool otherNamespaceUriStringEmpty = string.IsNullOrEmpty(other.NamespaceUriString);
                // When exactly one side has an empty namespace URI, the IDs do not match. When
                // both are empty, the namespace is not compared at all, and namespace indexes are
                // never compared here.
                if (namespaceUriStringEmpty ^ otherNamespaceUriStringEmpty)
                    return false;
                if (!namespaceUriStringEmpty && !otherNamespaceUriStringEmpty)
                {
                    if (!NamespaceUriString.Equals(other.NamespaceUriString, StringComparison.Ordinal))
                        return false;
                }
            }
            // Identifier
            if (!IdentifiersEqual(Identifier, other.Identifier))
                return false;
            return true;
        }

        bool _UANodeId.Match(object other)
        {
            // A value that is not a UANodeId makes the cast throw InvalidCastException. A null
            // value reaches Match and fails its not-null precondition.
            return Match((UANodeId)other);
        }

        void _UANodeId.SetOpaqueIdentifier(ref byte[] opaqueIdentifier) 
        {
            OpaqueIdentifier = opaqueIdentifier;
        }

        string _UANodeId.StandardName
        {
            get { return StandardName; }
            set { StandardName = value ?? ""; }
        }

        string _UANodeId.StringIdentifier
        {
            get { return StringIdentifier; }
            set { StringIdentifier = value ?? ""; }
        }

        System.Type _UANodeId.GetType()
        {
            return GetType();
        }

        #endregion

        void CopyFrom([NotNull] IUANodeId nodeId)
        {
            ContractUtils.RequiresNotNull(nodeId, nameof(nodeId));
        }

        /// <summary>
        /// Determines whether this object is equal to the other.
        /// </summary>
        [Description("Determines whether this object is equal to the other.")]
        bool Equals([NotNull] UANodeId other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));

            // Equality is decided only by the formatted expanded text, not by the separate fields.
            // Two node IDs whose fields differ but that format to the same text count as equal.
            return ExpandedText.Equals(other.ExpandedText);
        }

        /// <summary>
        /// Invariant method.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        void ObjectInvariant()
        {
            Contract.Invariant(_expandedText != null);
            // The namespace index must stay valid at all times because it is cast to ushort when
            // it goes to the SDK.
            Contract.Invariant(UAUtilities.IsValidNamespaceIndex(_namespaceIndex));
            Contract.Invariant(_namespaceUriString != null);
            // A node ID of any type other than None must hold a normalized identifier: long,
            // string, Guid or byte[]. Narrower integer types pass IsValidIdentifier but must be
            // turned into long before they are stored.
            Contract.Invariant((_nodeIdType == UANodeIdType.None) || IsNormalizedIdentifier(_identifier));
            Contract.Invariant((_nodeIdType == UANodeIdType.None) || (_identifier != null));
            // None and a null identifier go together in both directions. A setter that changes one
            // of them without the other breaks the invariant.
            Contract.Invariant((_nodeIdType != UANodeIdType.None) || (_identifier == null));
            Contract.Invariant((_nodeIdType != UANodeIdType.Numeric) || (_identifier is Int64));
            Contract.Invariant((_nodeIdType != UANodeIdType.String) || (_identifier is string));
            Contract.Invariant((_nodeIdType != UANodeIdType.Guid) || (_identifier is Guid));
            Contract.Invariant((_nodeIdType != UANodeIdType.Opaque) || (_identifier is byte[]));
        }

        void OnPropertyChanged([NotNull] string propertyName)
        {
            // preconditions
            ContractUtils.RequiresNotNull(propertyName, nameof(propertyName));
        }

        void ResetOpaqueIdentifier()
        {
            OpaqueIdentifier = new byte[0];
        }

        bool ShouldSerializeOpaqueIdentifier()
        {
            // The designer writes the opaque identifier only when it is non-empty, which pairs
            // with the reset to an empty array.
            return !(OpaqueIdentifier.Length == 0);
        }

        void UpdateExpandedText()
        {
            Contract.Ensures(_expandedText != null);
        }

        #region Private fields

        int _namespaceIndex;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        string _namespaceUriString;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        UANodeIdType _nodeIdType;

        [CanBeNull]
        object _identifier;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        string _expandedText;

        #endregion

        // The ToString cache is not serialized. After deserialization it is null and is filled on
        // the first call.
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull] 
        string _lastToStringResult;

        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull] 
        UANodeId _lastToStringValue;

        // Handlers are not serialized, so a deserialized node ID starts with no subscribers.
        [NonSerialized]
        PropertyChangedEventHandler pd;
    }
}
