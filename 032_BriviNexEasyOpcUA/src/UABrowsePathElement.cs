using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Text;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Text;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Extensions;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// OPC-UA: Single element of a browse path.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class describes a single "hop" for a browse operation.
    /// </para>
    /// </remarks>
    [Serializable]
    [BriviNex.BaseLib.Annotations.Designable]
    [TypeConverter(typeof(UABrowsePathElementConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.EasyOpcUAFactory.UABrowsePathElementInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UABrowsePathElement
    {
        /// <summary>
        /// The default textual representation of the UANV browse element.
        /// </summary>
        public const string DefaultAsString = "/";

        /// <summary>
        /// The default <see cref="UABrowsePathElementType"/>.
        /// </summary>
        public const UABrowsePathElementType DefaultElementType = UABrowsePathElementType.AnyHierarchical;

        /// <summary>
        /// The default <see cref="IncludeSubtypes"/> value.
        /// </summary>
        public const bool DefaultIncludeSubtypes = true;

        /// <summary>
        /// Characters that must be escaped when used inside a literal part of a relative path.
        /// </summary>
        public const string ReservedCharacters = "/.<>:#!&";

        // Component-specific fields

        private UABrowsePathElementType _elementType;
        private bool _includeSubtypes;
        [NotNull] private UANodeId _referenceTypeId;

        //
        // Constructors
        //

        /// <summary>
        /// An implicit default constructor. Declaring it explicitly only to have something to document.
        /// </summary>
        public UABrowsePathElement()
            : this(DefaultElementType, new UAQualifiedName())
        {
        }

        /// <summary>
        /// A copy constructor.
        /// </summary>
        /// <param name="browsePathElement">OPC-UA Browse path element to be copied.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UABrowsePathElement([NotNull] UABrowsePathElement browsePathElement)
            : this(
                browsePathElement.ElementType, new UAQualifiedName(browsePathElement.TargetName),
                new UANodeId(browsePathElement.ReferenceTypeId), browsePathElement.IncludeSubtypes
                )
        {
            // These checks run after the chained constructor call, which has already read the
            // members of browsePathElement.
            ContractUtils.RequiresNotNull(browsePathElement, nameof(browsePathElement));
            Contract.Requires(browsePathElement.TargetName != null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UABrowsePathElement"/> class with attributes from
        /// the specified <paramref name="elementType"/>, and <paramref name="targetName"/>.
        /// The type of reference to follow is determined implicitly.
        /// </summary>
        /// <param name="elementType">Type of the browse path element.
        /// Must be one of AnyHierarchical, AnyComponent.</param>
        /// <param name="targetName">The browse name of the target node.</param>
        /// <remarks>
        /// This constructor overload can only be used with <paramref name="elementType"/> specified as
        /// <see cref="UABrowsePathElementType.AnyHierarchical"/> or
        /// <see cref="UABrowsePathElementType.AnyComponent"/>. For anything else, use a different
        /// constructor overload.
        /// </remarks>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UABrowsePathElement(UABrowsePathElementType elementType, [NotNull] UAQualifiedName targetName)
            : this(elementType, targetName, null, false)
        {
            // The chained constructor has already rejected non-implied types with
            // ArgumentNullException. This check restates the rule for this overload.
            Contract.Requires<ArgumentException>(elementType.ReferenceTypeImplied(),
                "Element type must be either AnyHierarchical or AnyComponent with this constructor overload.");
            ContractUtils.RequiresNotNull(targetName, nameof(targetName));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UABrowsePathElement"/> class with attributes from
        /// the specified <paramref name="elementType"/>, <paramref name="targetName"/>, and
        /// <paramref name="includeSubtypes"/>.
        /// </summary>
        /// <param name="elementType">Type of the browse path element.</param>
        /// <param name="targetName">The browse name of the target node.</param>
        /// <param name="referenceTypeId">The type of reference to follow, or <c>null</c> if none.</param>
        /// <param name="includeSubtypes">Determines whether subtypes of the specified reference type should be
        /// followed.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UABrowsePathElement(UABrowsePathElementType elementType, [NotNull] UAQualifiedName targetName,
            [CanBeNull] UANodeId referenceTypeId, bool includeSubtypes)
        {
            ContractUtils.RequiresNotNull(targetName, nameof(targetName));

            // A missing reference type is accepted only when the element type implies one, so a
            // non-implied type with null fails here with ArgumentNullException, before the
            // two-argument overload's own check runs.
            Contract.Requires<ArgumentNullException>(
                elementType.ReferenceTypeImplied() || (referenceTypeId != null), nameof(referenceTypeId));

            _elementType = elementType;
            TargetName = targetName;
            // Fields are assigned before PropagateElementType runs because that method and the
            // IncludeSubtypes setter it calls both read _elementType. DefaultReferenceTypeId only
            // fills the field so it is never null. For the implied types it is overwritten right
            // after.
            _referenceTypeId = referenceTypeId ?? DefaultReferenceTypeId;
            _includeSubtypes = includeSubtypes;
            if (referenceTypeId == null)
            {
                // Only reached when no reference type was given. For AnyHierarchical and
                // AnyComponent this replaces the reference type and forces IncludeSubtypes to
                // true, so an includeSubtypes of false passed in is discarded. Other element types
                // keep References and the given flag.
                PropagateElementType();
            }
        }

        //
        // Public properties
        //

        /// <summary>
        /// The default <see cref="ReferenceTypeId"/>.
        /// </summary>
        [NotNull]
        public static UANodeId DefaultReferenceTypeId
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Distinct from the reference types used by the implied element types. An element
                // only keeps this default when its element type is not implied and no type was
                // given.
                return UAReferenceTypeIds.References;
            }
        }

        //
        // Public operators
        //

        /// <summary>
        /// Determines whether the first specified <see cref="UABrowsePathElement"/> is equal to
        /// the second specified <see cref="UABrowsePathElement"/>.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>True if the two items are equal, false otherwise</returns>
        public static bool operator ==([CanBeNull] UABrowsePathElement left, [CanBeNull] UABrowsePathElement right)
        {
            // The static object.Equals returns true for two nulls and false for one null before
            // calling the virtual Equals.
            return Equals(left, right);
        }

        /// <summary>
        /// Determines whether the first specified <see cref="UABrowsePathElement"/> is not equal to
        /// the second specified <see cref="UABrowsePathElement"/>.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>True if the two items are not equal, false otherwise</returns>
        public static bool operator !=([CanBeNull] UABrowsePathElement left, [CanBeNull] UABrowsePathElement right)
        {
            // Negates the same null-aware comparison used by ==, so the two operators always
            // disagree.
            return !Equals(left, right);
        }

        //
        // Public static methods
        //

        /// <summary>
        /// Creates an instance of the <see cref="UABrowsePathElement"/> class using the specified
        /// <paramref name="referenceTypeId"/>, <paramref name="isInverse"/>,
        /// <paramref name="includeSubtypes"/> and <paramref name="targetName"/>.
        /// </summary>
        /// <param name="referenceTypeId">The type of reference to follow.</param>
        /// <param name="isInverse">Specifies whether an inverse reference should be followed. This is
        /// usually false.</param>
        /// <param name="includeSubtypes">Determines whether subtypes of the specified reference type should be
        /// followed (if type unknown at design time).</param>
        /// <param name="targetName">The browse name of the target node. This is usually specified, but can
        /// be left <see cref="UAQualifiedName.Uninitialized"/> to specify "any target".</param>
        /// <returns>An instance of the <see cref="UABrowsePathElement"/> class.</returns>
        [NotNull]
        public static UABrowsePathElement Create([NotNull] UANodeId referenceTypeId, bool isInverse,
            bool includeSubtypes, [NotNull] UAQualifiedName targetName)
        {
            ContractUtils.RequiresNotNull(referenceTypeId, nameof(referenceTypeId));
            ContractUtils.RequiresNotNull(targetName, nameof(targetName));
            ContractUtils.EnsuresNotNullResult<UABrowsePathElement>();

            // The element type is derived from direction and subtypes. The explicit
            // referenceTypeId is passed on, so the constructor does not replace it, even for an
            // implied element type.
            var elementType = UABrowsePathElementTypeExtension.Create(isInverse, includeSubtypes);
            return new UABrowsePathElement(elementType, targetName, referenceTypeId, includeSubtypes);
        }

        //
        // Public implicit operators
        //

        /// <summary>
        /// Performs an implicit conversion from <see cref="UAQualifiedName"/> to <see cref="UABrowsePathElement"/>.
        /// </summary>
        /// <param name="targetName">The target name.</param>
        /// <returns>The result of the conversion.</returns>
        [CanBeNull]
        public static implicit operator UABrowsePathElement([CanBeNull] UAQualifiedName targetName)
        {
            // A null name converts to a null element rather than to an unconfigured one.
            if (targetName == null)
            {
                return null;
            }
            else
            {
                // AnyHierarchical with no explicit type ends up with HierarchicalReferences and
                // subtypes included.
                return new UABrowsePathElement(DefaultElementType, targetName);
            }
        }

        //
        // Private static methods
        //

        /// <summary>
        /// Escapes the reserved characters in a given string.
        /// </summary>
        /// <param name="s">The string to escape.</param>
        /// <returns>The escaped string.</returns>
        [NotNull]
        private static string EscapeReservedCharacters([NotNull] string s)
        {
            ContractUtils.RequiresNotNull(s, nameof(s));
            ContractUtils.EnsuresNotNullResult<string>();

            // All reserved characters are ASCII (0x00 .. 0x7F), so we can use the culture-invariant characters.
            return  StringUtils.EscapeExceptNonreserved(s, UAQualifiedName.NonreservedAsciiCharacters);
        }

        /// <summary>
        /// Makes a node reference.
        /// </summary>
        /// <param name="includeSubtypes">If subtypes should be included. (ignored for elements of type
        /// ForwardReference and BackwardReference)</param>
        /// <param name="isInverse">If the reference should be inverse (i.e., should be pointing in the reverse
        /// direction).</param>
        /// <param name="typeId">The <see cref="UANodeId"/> representing the type of reference.</param>
        /// <param name="defaultNamespaceUriString">The namespace URI string that represents the default namespace.
        /// </param>
        /// <returns>A string representing a reference.</returns>
        /// <remarks>
        /// <para>
        /// Details of the representation of the different elements of the node reference can be found at:
        /// http://www.opcfoundation.org/UA/schemas/1.02/RelativePath.xsd
        /// </para>
        /// </remarks>
        [NotNull]
        private static string MakeReference(bool includeSubtypes, bool isInverse, [NotNull] UANodeId typeId,
            [CanBeNull] string defaultNamespaceUriString)
        {
            const string anyReferenceType = "";
            const string aDescendantType = "~";
            const string aHierarchicalReferenceType = ">";
            const string inverseReferenceType = "<";

            // The null node id is allowed here and stands for any reference type. Only a null
            // reference is rejected.
            ContractUtils.RequiresNotNull(typeId, nameof(typeId));
            ContractUtils.EnsuresNotNullResult<string>();

            var sb = new StringBuilder();
            // Reference type resolution sequence?
            string text;
            // The prefix depends on three inputs. With the null node id it is empty. With subtypes
            // it is "~" in either direction. Otherwise it is "<" for inverse and ">" for forward.
            if (typeId == UANodeId.Null) // Any reference type
            {
                text = anyReferenceType;
            }
            else if (includeSubtypes)
            {
                if (isInverse)
                {
                    text = aDescendantType;
                }
                else
                {
                    text = aDescendantType;
                }
            }
            else
            {
                if (isInverse)
                {
                    text = inverseReferenceType;
                }
                else
                {
                    text = aHierarchicalReferenceType;
                }
            }
            sb.Append(text);
            // Example: a forward, non-subtype reference whose id formats as X gives ">" + "X" +
            // "#" + "?" = ">X#?". The null node id gives "" + "" + "?" = "?".
            if (typeId != UANodeId.Null)
            {
                text = typeId.Format(defaultNamespaceUriString: defaultNamespaceUriString);
            }
            else
            {
                text = anyReferenceType;
            }
            sb.Append(text);
            // Search direction?
            if (text != anyReferenceType)
            {
                sb.Append(isInverse ? "~" : "#");
            }
            // Completion
            sb.Append("?");
            return sb.ToString();
        }

        /// <summary>
        /// Makes a reference type.
        /// </summary>
        /// <param name="typeId">The <see cref="UANodeId"/> representing the reference type.</param>
        /// <param name="defaultNamespaceUriString">The namespace URI string that represents the default namespace.
        /// </param>
        /// <returns>A string representing a concise reference type.</returns>
        [NotNull]
        private static string MakeReferenceType([NotNull] UANodeId typeId, [CanBeNull] string defaultNamespaceUriString)
        {
            ContractUtils.RequiresNotNull(typeId, nameof(typeId));
            ContractUtils.EnsuresNotNullResult<string>();

            var sb = new StringBuilder();
            // Including the reference type?
            if (typeId != UANodeId.Null)
            {
                sb.Append(typeId.Format(defaultNamespaceUriString: defaultNamespaceUriString));
            }
            return sb.ToString();
        }

        //
        // Public properties
        //

        /// <summary>
        /// The type of this OPC-UA browse path element.
        /// </summary>
        [Category("General")]
        [DefaultValue(DefaultElementType)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("The type of this OPC-UA browse path element.")]
        public UABrowsePathElementType ElementType
        {
            get { return _elementType; }
            set
            {
                if (value == _elementType)
                {
                    return;
                }

                _elementType = value;
                // Only the implied element types change other members here. Switching to
                // ForwardReference or BackwardReference keeps the current ReferenceTypeId and
                // IncludeSubtypes. Switching to AnyHierarchical or AnyComponent overwrites any
                // reference type set before.
                PropagateElementType();
            }
        }

        /// <summary>
        /// Determines whether subtypes of the specified reference type should be followed.
        /// </summary>
        [Category("General")]
        [DefaultValue(DefaultIncludeSubtypes)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Determines whether subtypes of the specified reference type should be followed.")]
        public bool IncludeSubtypes
        {
            get { return _includeSubtypes; }
            set
            {
                // The early return also matters inside PropagateElementType: setting true when the
                // value is already true changes nothing, and setting true never triggers the
                // conversion below.
                if (value == _includeSubtypes)
                {
                    return;
                }
                _includeSubtypes = value;
                // Turning subtypes off on an implied element type would break the object
                // invariant, so the element becomes ForwardReference instead. The reference type
                // already set (HierarchicalReferences or Aggregates) stays, so the element now
                // follows exactly that type and no subtypes.
                switch (_elementType)
                {
                    case UABrowsePathElementType.AnyHierarchical:
                        if (!_includeSubtypes)
                        {
                            _elementType = UABrowsePathElementType.ForwardReference;
                        }
                        break;
                    case UABrowsePathElementType.AnyComponent:
                        if (!_includeSubtypes)
                        {
                            _elementType = UABrowsePathElementType.ForwardReference;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Determines whether this browse path element object is configured.
        /// </summary>
        [Description("Determines whether this browse path element object is configured.")]
        [Category("Classification")]
        public bool IsConfigured
        {
            // Configured only means a target name is present. The reference type is not
            // considered.
            get { return !TargetName.IsNull; }
        }

        /// <summary>
        /// Determines whether this instance is uninitialized.
        /// </summary>
        [Category("Classification")]
        [Browsable(false)]
        public bool IsNull
        {
            // Requires both the default element type and no target name. An unnamed element of
            // another type is not IsNull and is also not configured.
            get { return (ElementType == UABrowsePathElementType.AnyHierarchical) && TargetName.IsNull; }
        }

        /// <summary>
        /// Determines whether this browse path element should follow an inverse reference.
        /// </summary>
        [Description("Determines whether this browse path element should follow an inverse reference.")]
        public bool ReferenceIsInverse
        {
            // Derived from ElementType only. ReferenceTypeId has no influence on the direction.
            get { return ElementType.ReferenceIsInverse(); }
        }

        /// <summary>
        /// Determines whether the reference type is implied in this browse path element.
        /// </summary>
        [Description("Determines whether the reference type is implied in this browse path element.")]
        public bool ReferenceTypeImplied
        {
            get { return ElementType.ReferenceTypeImplied(); }
        }

        /// <summary>
        /// The type of reference to follow.
        /// </summary>
        [NotNull]
        [Category("General")]
        [RefreshProperties(RefreshProperties.All)]
        [Description("The type of reference to follow.")]
        public UANodeId ReferenceTypeId
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();

                return _referenceTypeId;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, nameof(value));
                // Setting the reference type never changes ElementType, and a later change to an
                // implied element type replaces it again.
                _referenceTypeId = value;
            }
        }

        /// <summary>
        /// The browse name of the target node.
        /// </summary>
        [Category("General")]
        [Description("The browse name of the target node.")]
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UAQualifiedName TargetName { get; set; }

        //
        // Public methods
        //

        /// <summary>
        /// Returns a copy of the current instance.
        /// </summary>
        [NotNull]
        public UABrowsePathElement Clone()
        {
            ContractUtils.EnsuresNotNullResult<UABrowsePathElement>();

            // The copy constructor passes an explicit reference type, so no propagation happens
            // and all four members are copied as they are.
            return new UABrowsePathElement(this);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Exact type match: an instance of a derived class is never equal to a base instance,
            // even when all four members match.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return MembersEqual((UABrowsePathElement) obj);
        }

        /// <summary>
        /// Formats this value as a string using the specified default namespace, and which can be parsed back.
        /// </summary>
        /// <param name="defaultNamespaceUriString">The namespace URI string that represents the default namespace.
        /// </param>
        /// <returns>The string containing a human-readable text that describes the browse path element.</returns>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public string Format([CanBeNull] string defaultNamespaceUriString)
        {
            ContractUtils.EnsuresNotNullResult<string>();

            // Check for the valid unknown element
            if (IsNull)
            {
                return DefaultAsString;
            }

            if (!IsConfigured)
            {
                return "";
            }

            // Compose the human-readable string representation
            var sb = new StringBuilder();

            // Separator
            switch (ElementType)
            {
                case UABrowsePathElementType.AnyHierarchical:
                case UABrowsePathElementType.ForwardReference:
                case UABrowsePathElementType.BackwardReference:
                    sb.Append(/* usually in between components */ "/");
                    break;
            }
            // Reference
            switch (ElementType)
            {
                case UABrowsePathElementType.AnyHierarchical:
                    // Reference
                    sb.Append(MakeReference(IncludeSubtypes, ReferenceIsInverse, ReferenceTypeId,
                        defaultNamespaceUriString: defaultNamespaceUriString));
                    break;
                case UABrowsePathElementType.ForwardReference:
                case UABrowsePathElementType.BackwardReference:
                    // Type
                    sb.Append(MakeReferenceType(ReferenceTypeId, defaultNamespaceUriString: defaultNamespaceUriString));
                    break;
            }
            // Target name
            if (TargetName != UAQualifiedName.Uninitialized)
            {
                sb.Append(EscapeReservedCharacters(TargetName.Format()));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Serves as a hash function for this type.
        /// </summary>
        public override int GetHashCode()
        {
            // Multiplying by 397 and XOR-ing mixes the four members in order. unchecked lets the
            // multiplication wrap on overflow instead of throwing.
            unchecked
            {
                int temp = TargetName.GetHashCode();
                temp = (temp * 397) ^ _referenceTypeId.GetHashCode();
                temp = (temp * 397) ^ _includeSubtypes.GetHashCode();
                temp = (temp * 397) ^ (int) _elementType;
                return temp;
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.
        /// </returns>
        [NotNull]
        public override string ToString()
        {
            ContractUtils.EnsuresNotNullResult<string>();

            return Format(defaultNamespaceUriString: null);
        }

        //
        // Protected methods
        //

        /// <summary>
        /// Determines whether the members of this instance are all equal to the members of the specified instance.
        /// </summary>
        /// <param name="other">OPC-UA browse element to compare to.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="UABrowsePathElement"/> is equal to this instance;
        /// otherwise, <c>false</c>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UABrowsePathElement other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));

            // Compares the same four members that GetHashCode combines. Keep both lists in step,
            // or equal elements may hash differently.
            return ElementType == other.ElementType &&
                          IncludeSubtypes == other.IncludeSubtypes &&
                          Equals(ReferenceTypeId, other.ReferenceTypeId) &&
                          Equals(TargetName, other.TargetName);
        }

        //
        // Serialization support
        //

        protected void ResetReferenceTypeId()
        {
            // Designer pattern method, found by name, that restores the default reference type.
            ReferenceTypeId = DefaultReferenceTypeId;
        }

        // Designer pattern method, found by name: the reference type is persisted only when it
        // differs from References. Implied element types hold HierarchicalReferences or
        // Aggregates, so they are always persisted.
        protected bool ShouldSerializeReferenceTypeId()
        {
            return ReferenceTypeId != DefaultReferenceTypeId;
        }

        //
        // Private methods
        //

        /// <summary>
        /// Invariant for <see cref="UABrowsePathElement"/>.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // These two invariants are kept by the IncludeSubtypes setter and
            // PropagateElementType. Any new code path that sets the fields directly must keep them
            // too.
            Contract.Invariant((_elementType != UABrowsePathElementType.AnyHierarchical) || _includeSubtypes);
            Contract.Invariant((_elementType != UABrowsePathElementType.AnyComponent) || _includeSubtypes);
            Contract.Invariant(_referenceTypeId != null);
            Contract.Invariant(TargetName != null);
        }

        // Keeps the implied element types consistent with the invariant: AnyHierarchical always
        // means HierarchicalReferences with subtypes and AnyComponent always means Aggregates with
        // subtypes.
        private void PropagateElementType()
        {
            switch (_elementType)
            {
                case UABrowsePathElementType.AnyHierarchical:
                    ReferenceTypeId = UAReferenceTypeIds.HierarchicalReferences;
                    IncludeSubtypes = true;
                    break;
                case UABrowsePathElementType.AnyComponent:
                    ReferenceTypeId = UAReferenceTypeIds.Aggregates;
                    IncludeSubtypes = true;
                    break;
            }
        }
    }
}
