/*
 * Models one step of an OPC UA browse path: how to follow a reference (any hierarchical, any
 * component, forward or inverse) and the browse name of the node it reaches. The constructors, the
 * ElementType setter and PropagateElementType keep the four fields consistent. Picking an implied
 * type (AnyHierarchical or AnyComponent) forces its matching standard reference type and sets
 * IncludeSubtypes to true. Setting a reference type or subtype flag that no longer matches an
 * implied type downgrades it to ForwardReference. Format and ToString render the element in the
 * textual relative-path notation, and equality and hashing both use all four fields.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

using JetBrains.Annotations;

using Opc.Ua;

using BriviNex.EasyOpc.UA.Extensions;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Text;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    // ----------------------------------------------------------------------------------------
    // UABrowsePathElement
    // ----------------------------------------------------------------------------------------

    /// <summary>
    /// Represents an element in the OPC-UA browse path.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UABrowsePathElement))]
    [ComVisible(true)]
    [CLSCompliant(true)]
    [Description("Represents an element in the OPC-UA browse path.")]
    [Designable]
    [Guid("3CE3E988-805D-42AF-AC15-974D93E91240")]
    [Instances("BriviNex.EasyOpcUAFactory.AddressSpace.UABrowsePathElementInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(UABrowsePathElementConverter))]
    public sealed partial class UABrowsePathElement : _UABrowsePathElement, IUABrowsePathElement
    {
        /// <summary>
        /// The string representation of '<b>null</b>' instance.
        /// </summary>
        /// <seealso cref="ToString"/>
        public const string DefaultAsString = "/";

        /// <summary>
        /// The default value for the <see cref="ElementType"/> property.
        /// </summary>
        public const UABrowsePathElementType DefaultElementType = UABrowsePathElementType.AnyHierarchical;

        /// <summary>
        /// The default value for the <see cref="IncludeSubtypes"/> property.
        /// </summary>
        public const bool DefaultIncludeSubtypes = true;

        /// <summary>
        /// Reserved characters that need to be escaped whenever they occur in browse names.
        /// </summary>
        public const string ReservedCharacters = "/.<>:#!&";

        // ReSharper disable InconsistentNaming
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UABrowsePathElementType _elementType;
        // Only varies for ForwardReference and InverseReference. The setters keep it true whenever
        // the element type is AnyHierarchical or AnyComponent.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _includeSubtypes;
        // Must never be null. For implied element types the setters keep it equal to
        // HierarchicalReferences or Aggregates respectively.
        [NotNull]
        private UANodeId _referenceTypeId;
        // Never null once set through TargetName. GetHashCode, ToString and Format dereference it
        // without a check, and an empty qualified name is what makes IsConfigured false.
        private UAQualifiedName _targetName;
        // ReSharper restore InconsistentNaming

        // ----------------------------------------------------------------------------------------
        // Construction and destruction
        // ----------------------------------------------------------------------------------------

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <remarks>
        /// TargetName is set to an empty qualified name.
        /// </remarks>
        public UABrowsePathElement()
            : this(UABrowsePathElementType.AnyHierarchical, new UAQualifiedName())
        {
        }

        // Only for the two implied element types. The chained constructor ignores the null
        // reference type and false flag for these, and PropagateElementType supplies
        // HierarchicalReferences or Aggregates together with IncludeSubtypes = true.
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UABrowsePathElement(
            UABrowsePathElementType elementType,
            [NotNull] UAQualifiedName targetName)
            : this(elementType, targetName, null, false)
        {
            // This constructor overload cannot be used in case the target element is ForwardReference or InverseReference

            Contract.Requires<ArgumentException>(elementType.ReferenceTypeImplied(), "Element type must be either AnyHierarchical or AnyComponent with this constructor overload." );
            Contract.Requires<ArgumentNullException>(targetName != null, "targetName");

            TargetName = targetName;
        }

        // Copy constructor (see Clone).
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UABrowsePathElement([NotNull] UABrowsePathElement element)
            : this(element.ElementType, new UAQualifiedName(element.TargetName.NamespaceUriString, element.TargetName.Name),
                  element.ReferenceTypeId.Clone(), element.IncludeSubtypes)
        {
        }

        // ----------------------------------------------------------------------------------------

        /// <summary>
        /// Creates a new browse path element instance.
        /// </summary>
        /// <param name="elementType">The element type.</param>
        /// <param name="targetName">The name of the target node.</param>
        /// <param name="referenceTypeId">The reference type identifier; can be null for some element types.</param>
        /// <param name="includeSubtypes">Flag whether subtypes of the specified reference type shall be followed.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UABrowsePathElement(
            UABrowsePathElementType elementType,
            [NotNull] UAQualifiedName targetName,
            [CanBeNull] UANodeId referenceTypeId,
            bool includeSubtypes)
        {
            // Target name is always required, but a reference type id is required only for
            // ForwardReference and InverseReference. The implied types derive theirs.
            Contract.Requires<ArgumentNullException>(targetName != null, "targetName");
            Contract.Requires<ArgumentNullException>(elementType.ReferenceTypeImplied() || (referenceTypeId != null), "referenceTypeId");

            // Gives the non-null field a value before any setter runs, because ReferenceTypeId's
            // setter compares against the current field. PropagateElementType may assign it before
            // the explicit assignment below.
            _referenceTypeId = UANodeId.Null;
            // If elementType equals the field's initial value, the setter returns early without
            // propagating. That is why PropagateElementType is also called explicitly at the end.
            ElementType = elementType;
            TargetName = targetName;
            // For implied types the caller's referenceTypeId and includeSubtypes are ignored. For
            // example, (AnyComponent, name, someId, false) ends up with Aggregates and
            // IncludeSubtypes = true.
            if (!elementType.ReferenceTypeImplied())
            {
                // The type here is ForwardReference or InverseReference, so the downgrade switches
                // in these setters match no case and the element type stays as given.
                ReferenceTypeId = referenceTypeId;
                IncludeSubtypes = includeSubtypes;
            }
            // Only acts for the implied types. Its assignments match what those types require, so
            // the setters' downgrade checks do not fire.
            PropagateElementType();
        }

        // ----------------------------------------------------------------------------------------
        // Public methods and properties
        // ----------------------------------------------------------------------------------------

        /// <summary>
        /// Reference type identifier to be used when none explicitly specified.
        /// </summary>
        [NotNull]
        public static UANodeId DefaultReferenceTypeId
        {
            // Used by ResetReferenceTypeId and ShouldSerializeReferenceTypeId as the value that
            // need not be serialized.
            get { return UAReferenceTypeIds.HierarchicalReferences; }
        }

        /// <summary>
        /// Determines whether the values of operands are equal.
        /// </summary>
        /// <param name="left">The first operand.</param>
        /// <param name="right">The second operand.</param>
        /// <returns>
        /// true if the values of <i>left</i> and <i>right</i> are equal; otherwise, false.
        /// </returns>
        /// <remarks>
        /// Compares by reference, and then by value using the <see cref="Equals(Object)"/> method.
        /// </remarks>
        public static bool operator ==(
            [CanBeNull] UABrowsePathElement left,
            [CanBeNull] UABrowsePathElement right)
        {
            // Resolves to the static object.Equals, so two nulls are equal, a single null is
            // unequal, and otherwise the Equals(object) override decides.
            return Equals(left, right);
        }

        /// <summary>
        /// Determines whether the values of operands are unequal.
        /// </summary>
        /// <param name="left">The first operand.</param>
        /// <param name="right">The second operand.</param>
        /// <returns>
        /// true if the values of <i>left</i> and <i>right</i> are unequal; otherwise, false.
        /// </returns>
        public static bool operator !=(
            [CanBeNull] UABrowsePathElement left,
            [CanBeNull] UABrowsePathElement right)
        {
            // Same rules as operator == with the result negated.
            return !Equals(left, right);
        }

        // Maps a reference type, a direction and a subtype flag to the most compact element type.
        // For example, (HierarchicalReferences, false, true) gives AnyHierarchical and
        // (Aggregates, false, true) gives AnyComponent. Likewise (Aggregates, false, false) gives
        // ForwardReference and (HierarchicalReferences, true, true) gives InverseReference.
        [NotNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static UABrowsePathElement Create(
            [NotNull] UANodeId referenceTypeId,
            bool isInverse,
            bool includeSubtypes,
            [NotNull] UAQualifiedName targetName)
        {
            Contract.Requires<ArgumentNullException>(referenceTypeId != null, "referenceTypeId");
            Contract.Requires<ArgumentNullException>(targetName != null, "targetName");

            UABrowsePathElementType elementType;
            // An implied type is chosen only for a forward reference that includes subtypes, since
            // AnyHierarchical and AnyComponent always carry IncludeSubtypes = true.
            if ((referenceTypeId == UAReferenceTypeIds.HierarchicalReferences) && !isInverse && (includeSubtypes != false))
            {
                elementType = UABrowsePathElementType.AnyHierarchical;
            }
            else if ((referenceTypeId == UAReferenceTypeIds.Aggregates) && !isInverse && (includeSubtypes != false))
            {
                elementType = UABrowsePathElementType.AnyComponent;
            }
            else
            {
                // Any other combination keeps the given reference type and is distinguished only
                // by direction.
                elementType = isInverse ? UABrowsePathElementType.InverseReference : UABrowsePathElementType.ForwardReference;
            }

            // Builds new UAQualifiedName and UANodeId objects from the arguments rather than
            // handing the caller's instances to the constructor.
            UABrowsePathElement browsePathElement = new UABrowsePathElement(elementType, new UAQualifiedName(targetName),
                new UANodeId(referenceTypeId), includeSubtypes);

            return browsePathElement;
        }

        // Lets a qualified name stand for a browse path element. A null name yields null, and any
        // other name yields an AnyHierarchical element that formats as "/" followed by the name.
        [CanBeNull]
        public static implicit operator UABrowsePathElement([CanBeNull] UAQualifiedName targetName)
        {
            if (targetName != null)
            {
                return new UABrowsePathElement(UABrowsePathElementType.AnyHierarchical, targetName);
            }
            return null;
        }

        /// <summary>
        /// Escapes reserved characters in browse names.
        /// </summary>
        /// <param name="s">The string to escape.</param>
        /// <returns>Escaped representation of the string.</returns>
        [NotNull]
        private static string EscapeReservedCharacters([NotNull] string s)
        {
            // Replaces each occurrence of any character in ReservedCharacters by the escape
            // sequence AmpersandEscaped produces. This stops names containing '/', '.', '<' and
            // the like from being read as path syntax.
            return AmpersandEscaped.ReplaceByEscapeSequence(ReservedCharacters, s);
        }

        /// <summary>
        /// Makes a reference in the form used in browse paths.
        /// </summary>
        [NotNull]
        private static string MakeReference(
            bool includeSubtypes, bool isInverse, [NotNull] UANodeId typeId, [CanBeNull] string defaultNamespaceUriString)
        {
            // Builds the text that goes inside the angle brackets.
            StringBuilder builder = new StringBuilder();
            // '#' marks that subtypes are excluded and '!' marks an inverse reference, in that
            // order. So an inverse reference without subtypes starts with "#!".
            if (!includeSubtypes)
                builder.Append('#');
            if (isInverse)
                builder.Append('!');
            // The reference type text, whether a standard name or a bracketed node id, is escaped
            // for reserved characters after it is built.
            builder.Append(EscapeReservedCharacters(MakeReferenceType(typeId, defaultNamespaceUriString)));
            return builder.ToString();
        }

        /// <summary>
        /// Makes a reference type name in the form used in browse paths.
        /// </summary>
        [NotNull]
        private static string MakeReferenceType([NotNull] UANodeId typeId, [CanBeNull] string defaultNamespaceUriString)
        {
            // See if we can use the "standard" name
            string namespaceUriString = typeId.NamespaceUriString;
            string standardName;
            // A bare standard name is used only when the type id is in the OPC UA namespace and
            // that namespace is also the default. Format always passes the OPC UA namespace, so
            // from there only the type id's namespace decides.
            if ((namespaceUriString == defaultNamespaceUriString)
                && (namespaceUriString == "http://opcfoundation.org/UA/")
                && UAUtilities.FindStandardName(typeId, out standardName))
            {
                // A standard name from UAUtilities.FindStandardName is returned unbracketed.
                return standardName;
            }

            // No, let's fall back to formatting it
            return String.Format(CultureInfo.InvariantCulture, "[{0}]",
                AmpersandEscaped.ReplaceByEscapeSequence(']', typeId.ExpandedText));
        }

        // ----------------------------------------------------------------------------------------

        /// <summary>
        /// Creates a deep copy of this instance.
        /// </summary>
        /// <returns>The deep copy of this instance.</returns>
        [NotNull]
        public UABrowsePathElement Clone()
        {
            // Goes through the copy constructor. That constructor builds a new UAQualifiedName
            // from the namespace and name and uses ReferenceTypeId.Clone(), so the copy does not
            // share these objects with the original.
            return new UABrowsePathElement(this);
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object"/> is equal to an instance of this type.
        /// </summary>
        /// <param name="obj">The object to compare for equality.</param>
        /// <returns>
        /// true if specified <see cref="Object"/> is equal to this type; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // The exact runtime type check is equivalent to an 'is' check here because the class
            // is sealed.
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            // Reaches the private typed overload only with a non-null object of this exact type.
            return Equals((UABrowsePathElement)obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Unchecked lets the multiplications by 397 wrap on overflow instead of throwing.
            unchecked
            {
                // Combines the same four fields that Equals compares, so elements that compare
                // equal always produce equal hash codes.
                int hashCode = _targetName.GetHashCode();
                hashCode = (hashCode * 397) ^ _referenceTypeId.GetHashCode();
                hashCode = (hashCode * 397) ^ _includeSubtypes.GetHashCode();
                // The element type enters through its integer value.
                hashCode = (hashCode * 397) ^ (int)_elementType;
                return hashCode;
            }
        }

        /// <summary>
        /// Converts the OPC-UA browse path element to its string representation.
        /// </summary>
        /// <returns>
        /// A string that represents the current instance.
        /// </returns>
        [NotNull]
        public override string ToString()
        {
            // Passes the target name's own namespace as the default, so the target name is always
            // written unbracketed. For example, AnyHierarchical with name "Foo" gives "/Foo".
            return Format(_targetName.NamespaceUriString);
        }

        // ----------------------------------------------------------------------------------------

        [Description("The type of this OPC-UA browse path element.")]
        [Category("General")]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [DefaultValue(UABrowsePathElementType.AnyHierarchical)]
        public UABrowsePathElementType ElementType
        {
            // The getter simply returns the stored type.
            get { return _elementType; }
            set
            {
                // An unchanged value returns early, so no propagation happens.
                if (value == _elementType)
                    return;

                _elementType = value;
                // Switching to an implied type overwrites ReferenceTypeId and IncludeSubtypes.
                // Switching to ForwardReference or InverseReference keeps the current values, so
                // AnyComponent changed to ForwardReference still follows Aggregates with subtypes.
                PropagateElementType();
            }
        }

        [DefaultValue(true)]
        [Description("Determines whether subtypes of the specified reference type should be followed.")]
        [ValidValues("BriviNex.BaseLibFactory.BooleanInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("General")]
        public bool IncludeSubtypes
        {
            // The getter simply returns the stored flag.
            get { return _includeSubtypes; }
            set
            {
                // Unchanged values return early.
                if (value == _includeSubtypes)
                    return;

                // The field is written before the switch, so the downgrade below sees the new
                // flag.
                _includeSubtypes = value;

                // Violates the specification and would cause an exception during reading,
                // therefore, we'll downgrade the element type.

                switch (_elementType)
                {
                    // Clearing the flag on an implied type turns it into ForwardReference and
                    // keeps the current reference type. Setting it to true never changes the
                    // element type.
                    case UABrowsePathElementType.AnyHierarchical:
                        if (!_includeSubtypes)
                        {
                            _elementType = UABrowsePathElementType.ForwardReference;
                        }
                        break;
                    // AnyComponent becomes a forward reference over Aggregates without subtypes,
                    // formatted with a leading '#'.
                    case UABrowsePathElementType.AnyComponent:
                        if (!_includeSubtypes)
                        {
                            _elementType = UABrowsePathElementType.ForwardReference;
                        }
                        break;
                }
            }
        }

        // Depends only on the target name, so an element with any reference settings but an empty
        // name is not configured.
        [Description("Determines whether this browse path element object is configured.")]
        [DefaultValue(false)]
        [Category("Classification")]
        public bool IsConfigured
        {
            get { return !_targetName.IsNull; }
        }

        // True for a default-constructed instance. An empty name on any other element type does
        // not count as null.
        [Description("Determines whether this browse path element object is null.")]
        [Browsable(false)]
        [Category("Classification")]
        [DefaultValue(true)]
        public bool IsNull
        {
            get { return (_elementType == UABrowsePathElementType.AnyHierarchical) && (_targetName.IsNull); }
        }

        // True only for InverseReference.
        [Description("Determines whether this browse path element should follow an inverse reference.")]
        [DefaultValue(false)]
        public bool ReferenceIsInverse
        {
            get { return _elementType.ReferenceIsInverse(); }
        }

        // True only for AnyHierarchical and AnyComponent.
        [Description("Determines whether the reference type is implied in this browse path element.")]
        [DefaultValue(true)]
        public bool ReferenceTypeImplied
        {
            get { return _elementType.ReferenceTypeImplied(); }
        }

        // Null is rejected. An unchanged value returns early, and any other value may downgrade
        // the element type.
        [Description("The type of reference to follow.")]
        [ValidValues(typeof(UANodeId))]
        [ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UANodeIdInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Category("General")]
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        public UANodeId ReferenceTypeId
        {
            // The getter simply returns the stored reference type id.
            get { return _referenceTypeId; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                // An unchanged value returns without running the downgrade check.
                if (value == _referenceTypeId)
                    return;

                // The field is written before the switch, so the check below compares the new
                // value.
                _referenceTypeId = value;

                // Violates the specification and cause exception during reading,
                // therefore, we'll downgrade the element type.

                switch (_elementType)
                {
                    // For example, setting Aggregates on an AnyHierarchical element turns it into
                    // ForwardReference over Aggregates. Setting HierarchicalReferences leaves the
                    // element type unchanged.
                    case UABrowsePathElementType.AnyHierarchical:
                        if (_referenceTypeId != UAReferenceTypeIds.HierarchicalReferences)
                        {
                            _elementType = UABrowsePathElementType.ForwardReference;
                        }
                        break;
                    // AnyComponent survives only if the value is still Aggregates. Otherwise it
                    // becomes ForwardReference.
                    case UABrowsePathElementType.AnyComponent:
                        if (_referenceTypeId != UAReferenceTypeIds.Aggregates)
                        {
                            _elementType = UABrowsePathElementType.ForwardReference;
                        }
                        break;
                }

            }
        }

        [Description("The browse name of the target node.")]
        [PropertyBehavior(true)]
        [DefaultValue(typeof(UAQualifiedName), "")]
        [Category("General")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        [ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UAQualifiedNameInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(UAQualifiedName))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAQualifiedName TargetName
        {
            // The getter simply returns the stored name.
            get { return _targetName; }
            set
            {
                // Changing the name never affects the element type or the reference settings.
                Contract.Requires<ArgumentNullException>(value != null, "value");

                // The given object is stored as is, not copied.
                _targetName = value;
            }
        }

        // Produces a reference part followed by a name part. For example, AnyComponent with name
        // "Temp" in the default namespace gives ".Temp", and ForwardReference gives "<" +
        // reference + ">" + name.
        [Description("Formats the browse path element into a string.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public string Format(string defaultNamespaceUriString)
        {
            string referenceString = "";

            // An element type outside the four cases leaves the reference part empty.
            switch (ElementType)
            {
                case UABrowsePathElementType.AnyHierarchical:
                    referenceString = "/";
                    break;
                case UABrowsePathElementType.AnyComponent:
                    referenceString = ".";
                    break;
                case UABrowsePathElementType.ForwardReference:
                case UABrowsePathElementType.InverseReference:
                    // The OPC UA namespace is passed instead of defaultNamespaceUriString, so
                    // standard reference types keep their short names whatever default the caller
                    // supplies.
                    referenceString = String.Format(CultureInfo.InvariantCulture, "<{0}>", MakeReference(IncludeSubtypes,
                        ReferenceIsInverse, ReferenceTypeId, "http://opcfoundation.org/UA/"));
                    break;
            }

            // A name in the default namespace is written escaped and unbracketed. A name in any
            // other namespace is written as its own formatted text with ']' escaped, wrapped in
            // brackets.
            string targetNameString =
                (_targetName.NamespaceUriString == defaultNamespaceUriString) ?
                EscapeReservedCharacters(_targetName.Name) :
                    String.Format(CultureInfo.InvariantCulture, "[{0}]",
                    AmpersandEscaped.ReplaceByEscapeSequence(']',
                    _targetName.Format("http://opcfoundation.org/UA/")));

            // The two parts are joined with no separator, because the reference part already
            // supplies the delimiter.
            return referenceString + targetNameString;
        }

        // ----------------------------------------------------------------------------------------

        [Description("Determines whether this object is equal to the other.")]
        private bool Equals([NotNull] UABrowsePathElement other)
        {
            // Compares the four fields one by one and relies on the caller having ruled out null.
            // Both _targetName and _referenceTypeId are assumed non-null.
            return _targetName.Equals(other._targetName) && _referenceTypeId.Equals(other._referenceTypeId)
                && _includeSubtypes.Equals(other._includeSubtypes) && (_elementType == other._elementType);
        }

        // Fills the values an implied element type requires and leaves ForwardReference and
        // InverseReference untouched.
        private void PropagateElementType()
        {
            switch (_elementType)
            {
                // ReferenceTypeId is assigned before IncludeSubtypes. Both values match the
                // implied type, so neither setter downgrades it.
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

        #region Serialization support

#pragma warning disable 169

        // ReSharper disable UnusedMember.Local

        private void ResetReferenceTypeId()
        {
            // Goes through the setter, so resetting an AnyComponent element to
            // HierarchicalReferences downgrades it to ForwardReference.
            ReferenceTypeId = DefaultReferenceTypeId;
        }

        private bool ShouldSerializeReferenceTypeId()
        {
            // Follows the ComponentModel ShouldSerialize convention and returns true only when the
            // reference type differs from HierarchicalReferences.
            return ReferenceTypeId != DefaultReferenceTypeId;
        }

        // ReSharper restore UnusedMember.Local

#pragma warning restore 169

        #endregion

        #region _UABrowsePathElement explicit implementation

        // Explicit interface member implementation is to hide irrelevant and redundant members

        string _UABrowsePathElement.DisplayString
        {
            // Exposes the same text as ToString, which is Format applied with the target name's
            // own namespace.
            get { return ToString(); }
        }

        Type _UABrowsePathElement.GetType()
        {
            // Returns the runtime type of this instance through the interface member.
            return GetType();
        }

        #endregion

    }
}
