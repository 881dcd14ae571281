#define CODE_ANALYSIS
#define CONTRACTS_FULL

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// Element in the browse path.
    ///
    /// Example: the browse path: "/2:Object/2:Variable" includes two elements (notice the leading slash). First, the root node is followed, then the directly hierarchical references are followed.
    /// </summary>
    /// <remarks>See also UABrowsePath, UABrowsePathElementType.AnyHierarchical, UABrowsePathElementType.ForwardReference.</remarks>
    [global::System.ComponentModel.TypeConverterAttribute(typeof(BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementConverter))]
    [global::System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [global::System.Runtime.InteropServices.GuidAttribute("3CE3E988-805D-42AF-AC15-974D93E91240")]
    [global::System.CLSCompliantAttribute(true)]
    [global::System.ComponentModel.DescriptionAttribute("Represents an element in the OPC-UA browse path.")]
    [global::BriviNex.BaseLib.Annotations.DesignableAttribute]
    [global::BriviNex.BaseLib.Testing.Instances("BriviNex.EasyOpcUAFactory.AddressSpace.UABrowsePathElementInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [global::BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [global::BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [global::BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [global::BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [global::BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [global::BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [global::BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [global::BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [global::BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Serializable]
    [global::System.Runtime.InteropServices.ComDefaultInterface(typeof(global::BriviNex.EasyOpc.UA.AddressSpace._UABrowsePathElement))]
    public sealed class UABrowsePathElement : BriviNex.EasyOpc.UA.AddressSpace._UABrowsePathElement, BriviNex.EasyOpc.UA.AddressSpace.IUABrowsePathElement
    {
        /// <summary>
        /// The default value (as a string) for a single browse path element.
        /// </summary>
        /// <remarks>This string is not a valid partial browse path (which explicitly requires element type, reference type and target name).</remarks>
        public const string DefaultAsString = @"/";

        /// <summary>
        /// The default browse path element type.
        /// </summary>
        public const global::BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType DefaultElementType = BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType.AnyHierarchical;

        /// <summary>
        /// The default value of the flag that determines whether subtypes are included in a browse path element.
        /// </summary>
        public const bool DefaultIncludeSubtypes = true;

        /// <summary>
        /// The reserved characters.
        /// </summary>
        public const string ReservedCharacters = @"/.<>:#!&";

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType _elementType;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _includeSubtypes;

        /// <summary>
        /// Creates a new instance of the UABrowsePathElement class.
        /// </summary>
        public UABrowsePathElement()
            : this(
                elementType: BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElement.DefaultElementType,
                targetName: new BriviNex.EasyOpc.UA.AddressSpace.UAQualifiedName())
        {
        }

        /// <summary>
        /// Creates a new instance of the UABrowsePathElement class by copying another browse path element.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UABrowsePathElement([global::JetBrains.Annotations.NotNullAttribute()] BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElement browsePathElement)
            : this(
                elementType: browsePathElement.ElementType,
                targetName: new BriviNex.EasyOpc.UA.AddressSpace.UAQualifiedName(browsePathElement.TargetName),
                referenceTypeId: new BriviNex.EasyOpc.UA.AddressSpace.UANodeId(browsePathElement.ReferenceTypeId),
                includeSubtypes: browsePathElement.IncludeSubtypes)
        {
            // These checks run after the chained constructor has already read browsePathElement. A
            // null argument therefore fails there first.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value: browsePathElement, paramName: "browsePathElement");
            // The copy needs a non-null target name, because the chained constructor copies
            // TargetName.
            global::System.Diagnostics.Contracts.Contract.Requires(browsePathElement.TargetName != (UAQualifiedName)null, null, "browsePathElement.TargetName != null");
        }

        /// <summary>
        /// Creates a new instance of the UABrowsePathElement class with specific element type and target name.
        /// </summary>
        /// <param name="elementType">The element type.</param>
        /// <param name="targetName">The target name.</param>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UABrowsePathElement(BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType elementType, [global::JetBrains.Annotations.NotNullAttribute()] BriviNex.EasyOpc.UA.AddressSpace.UAQualifiedName targetName)
            : this(
                elementType: elementType,
                targetName: targetName,
                referenceTypeId: null,
                includeSubtypes: true)
        {
            // This overload passes no reference type id, so it accepts only the implied types,
            // AnyHierarchical or AnyComponent, which bring their own.
            global::System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>((elementType.ReferenceTypeImplied() == true), "Element type must be either AnyHierarchical or AnyComponent with this constructor overload.", "elementType.ReferenceTypeImplied()");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value: targetName, paramName: "targetName");
        }

        // Must never be null, as the class invariant requires.
        [global::JetBrains.Annotations.NotNullAttribute()]
        private BriviNex.EasyOpc.UA.AddressSpace.UANodeId _referenceTypeId = BriviNex.EasyOpc.UA.AddressSpace.UANodeId.Null;

        /// <summary>
        /// Creates a new instance of the UABrowsePathElement class with specific element type, target name, reference type, and flag that determines whether subtypes should be included.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UABrowsePathElement(BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType elementType, [global::JetBrains.Annotations.NotNullAttribute()] BriviNex.EasyOpc.UA.AddressSpace.UAQualifiedName targetName, [global::JetBrains.Annotations.CanBeNullAttribute()] BriviNex.EasyOpc.UA.AddressSpace.UANodeId referenceTypeId, bool includeSubtypes)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value: targetName, paramName: "targetName");
            // An explicit element type, one not implied, has no reference type to fall back on, so
            // referenceTypeId must then be non-null. With an implied type a null id is allowed.
            global::System.Diagnostics.Contracts.Contract.Requires<System.ArgumentNullException>((elementType.ReferenceTypeImplied() == true) || (referenceTypeId != (UANodeId)null), "referenceTypeId", "elementType.ReferenceTypeImplied() || (referenceTypeId != null)");
        }

        /// <summary>
        /// Specifies the default value for the ReferenceTypeId property.
        /// </summary>
        /// <remarks>This object is mutable - not guaranteed to be immutable.</remarks>
        [global::JetBrains.Annotations.NotNullAttribute()]
        public static BriviNex.EasyOpc.UA.AddressSpace.UANodeId DefaultReferenceTypeId
        {
            get
            {
                BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<BriviNex.EasyOpc.UA.AddressSpace.UANodeId>();
                return default(BriviNex.EasyOpc.UA.AddressSpace.UANodeId);
            }
        }

        /// <summary>
        /// Equality operator
        /// </summary>
        public static bool operator ==([global::JetBrains.Annotations.CanBeNullAttribute()] BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElement left, [global::JetBrains.Annotations.CanBeNullAttribute()] BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElement right)
        {
            // Delegates to object.Equals, which returns true for two nulls and false for one null
            // before it calls the overridden Equals. Comparing with == here would recurse into
            // this operator.
            return object.Equals(left, right);
        }

        /// <summary>
        /// Inequality operator
        /// </summary>
        public static bool operator !=([global::JetBrains.Annotations.CanBeNullAttribute()] BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElement left, [global::JetBrains.Annotations.CanBeNullAttribute()] BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElement right)
        {
            // Kept as the exact negation of ==, so the two operators always agree, null operands
            // included.
            return !(object.Equals(left, right));
        }

        /// <summary>
        /// Creates a new instance of the UABrowsePathElement class with the specified reference type identifier, inverse reference flag, include subtypes flag, and target name.
        /// </summary>
        /// <remarks>This method is not available in the COM interface.</remarks>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [global::JetBrains.Annotations.NotNullAttribute()]
        public static BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElement Create([global::JetBrains.Annotations.NotNullAttribute()] BriviNex.EasyOpc.UA.AddressSpace.UANodeId referenceTypeId, bool isInverse, bool includeSubtypes, [global::JetBrains.Annotations.NotNullAttribute()] BriviNex.EasyOpc.UA.AddressSpace.UAQualifiedName targetName)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value: referenceTypeId, paramName: "referenceTypeId");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value: targetName, paramName: "targetName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElement>();
            return default(BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElement);
        }

        /// <summary>
        /// Implicit conversion from a UAQualifiedName object. This way, we can pass a simple qualified name (e.g. "Object") where expression of the browse path type is expected - where a string can be passed as well.
        /// </summary>
        [global::JetBrains.Annotations.CanBeNullAttribute()]
        public static implicit operator BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElement([global::JetBrains.Annotations.CanBeNullAttribute()] BriviNex.EasyOpc.UA.AddressSpace.UAQualifiedName targetName)
        {
            // A null name converts to null rather than throwing, so a null qualified name passed
            // where an element is expected stays null.
            if (targetName == (UAQualifiedName)null)
                return null;
            // A plain name becomes a step that follows any hierarchical reference, the same
            // default the parameterless constructor uses.
            return new UABrowsePathElement(UABrowsePathElementType.AnyHierarchical, targetName);
        }

        [global::JetBrains.Annotations.NotNullAttribute()]
        private static string EscapeReservedCharacters([global::JetBrains.Annotations.NotNullAttribute()] string s)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value: s, paramName: "s");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        [global::JetBrains.Annotations.NotNullAttribute()]
        private static string MakeReference(bool includeSubtypes, bool isInverse, [global::JetBrains.Annotations.NotNullAttribute()] BriviNex.EasyOpc.UA.AddressSpace.UANodeId typeId, [global::JetBrains.Annotations.CanBeNullAttribute()] string defaultNamespaceUriString)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value: typeId, paramName: "typeId");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        [global::JetBrains.Annotations.NotNullAttribute()]
        private static string MakeReferenceType([global::JetBrains.Annotations.NotNullAttribute()] BriviNex.EasyOpc.UA.AddressSpace.UANodeId typeId, [global::JetBrains.Annotations.CanBeNullAttribute()] string defaultNamespaceUriString)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value: typeId, paramName: "typeId");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        /// <summary>
        /// Creates a deep copy (clone) of this instance.
        /// </summary>
        /// <returns>Returns a new instance - a "deep copy" of this UABrowsePathElement instance.</returns>
        [global::JetBrains.Annotations.NotNullAttribute()]
        public global::BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElement Clone()
        {
            global::BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<global::BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElement>();
            global::BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElement result = default(global::BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElement);
            return result;
        }

        /// <summary>Determines whether the specified object is equal to the current object.</summary>
        /// <returns>Returns a bool value indicating whether those two objects are equal.</returns>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            // Null never equals an instance, and the same reference always equals itself. Exact
            // runtime types must match, so a subclass never compares equal, even though the sealed
            // class rules this out today.
            if (object.ReferenceEquals(null, obj))
                return false;
            if (object.ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals((UABrowsePathElement)obj);
        }

        /// <summary>
        /// Computes and returns a hash code for this object.
        /// </summary>
        /// <returns>Returns a hash code based on the contents of this object.</returns>
        public override int GetHashCode()
        {
            // Overflow wraps here because of unchecked, so large intermediate products never
            // throw. Each step multiplies by the odd prime 397 and then XORs in the next field.
            // Equal elements must hash equal, so this must cover the same fields Equals compares:
            // target name, reference type id, subtypes flag and element type.
            unchecked
            {
                // TargetName is an auto-property with no null check in its setter, so a null
                // target name would throw here.
                var hashCode = TargetName.GetHashCode();
                hashCode = (hashCode * 397) ^ _referenceTypeId.GetHashCode();
                hashCode = (hashCode * 397) ^ _includeSubtypes.GetHashCode();
                hashCode = (hashCode * 397) ^ (int) _elementType;
                return hashCode;
            }
        }

        /// <summary>Returns the string representation of the current object.</summary>
        /// <filterpriority>2</filterpriority>
        /// <returns>A string that represents the current object.</returns>
        [global::JetBrains.Annotations.NotNullAttribute()]
        public override string ToString()
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        /// <summary>
        /// Element type.
        /// </summary>
        [global::BriviNex.BaseLib.Testing.PropertyBehavior(isHandled: true)]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType), "AnyHierarchical")]
        [global::System.ComponentModel.DescriptionAttribute("The type of this OPC-UA browse path element.")]
        [global::System.ComponentModel.CategoryAttribute("General")]
        [global::System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
        public BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType ElementType
        {
            get
            {
                return _elementType;
            }
            set
            {
                // The early return keeps PropagateElementType from running again when the type is
                // unchanged, so reassigning the same type never overwrites a reference type set
                // since.
                if (value == _elementType)
                    return;
                _elementType = value;
                // Runs only on a real change, because of the early return above. Assigning an
                // implied type rewrites ReferenceTypeId and IncludeSubtypes through their setters.
                // Setting ElementType can therefore overwrite a reference type or flag the caller
                // set earlier, so the element type must be set before those two, not after.
                PropagateElementType();
            }
        }

        /// <summary>
        /// Flag that determines whether subtypes of the specified reference type should be followed.
        /// </summary>
        [global::BriviNex.BaseLib.Testing.PropertyBehavior(isHandled: true)]
        [global::BriviNex.BaseLib.Testing.ValidValues("BriviNex.BaseLibFactory.BooleanInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [global::System.ComponentModel.DefaultValueAttribute(true)]
        [global::System.ComponentModel.DescriptionAttribute("Determines whether subtypes of the specified reference type should be followed.")]
        [global::System.ComponentModel.CategoryAttribute("General")]
        [global::System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
        public bool IncludeSubtypes
        {
            get
            {
                return _includeSubtypes;
            }
            set
            {
                // The early return means a repeated assignment never re-runs the demotion logic
                // below.
                if (value == _includeSubtypes)
                    return;
                _includeSubtypes = value;
                // Keeps the invariant that AnyHierarchical and AnyComponent always include
                // subtypes. Turning the flag off under either implied type demotes the element to
                // ForwardReference, so a false flag never sits beside an implied type. Turning it
                // on changes no element type.
                switch (_elementType)
                {
                    case BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType.AnyHierarchical:
                        if (!_includeSubtypes)
                            _elementType = BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType.ForwardReference;
                        break;
                    case BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType.AnyComponent:
                        if (!_includeSubtypes)
                            _elementType = BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType.ForwardReference;
                        break;
                }
            }
        }

        /// <summary>
        /// Flag that determines whether this browse path element object is configured.
        /// </summary>
        /// <remarks>Unconfigured element will typically match no target nodes.</remarks>
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        [global::System.ComponentModel.CategoryAttribute("Classification")]
        [global::System.ComponentModel.DescriptionAttribute("Determines whether this browse path element object is configured.")]
        public bool IsConfigured
        {
            get
            {
                // Depends only on the target name. An element with any element type but a null
                // name counts as unconfigured.
                return !this.TargetName.IsNull;
            }
        }

        /// <summary>
        /// Flag that determines whether this browse path element is a null browse path element, i.e. whether it equals to another instance created using the default constructor and/or whether the target name is null.
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Determines whether this browse path element object is null.")]
        [global::System.ComponentModel.CategoryAttribute("Classification")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DefaultValueAttribute(true)]
        public bool IsNull
        {
            get
            {
                // Null needs both the default element type and a null target name. A null name
                // with any other type counts as not null but also as unconfigured.
                return (this.ElementType == UABrowsePathElementType.AnyHierarchical) && this.TargetName.IsNull;
            }
        }

        /// <summary>
        /// Flag that determines whether a reference to this node should be walked using an inverse reference.
        /// </summary>
        /// <remarks>Inverse reference means that the browse component (Browse-type of service) or targets query (TranslateBrowsePath-type of service) is called with inverse reference specified in the browse direction parameter. The meaning of such call is to obtain the nodes that refer to the specified node, instead of the ones that are referred by the specified node.</remarks>
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        [global::System.ComponentModel.DescriptionAttribute("Determines whether this browse path element should follow an inverse reference.")]
        public bool ReferenceIsInverse
        {
            get
            {
                return ElementType.ReferenceIsInverse();
            }
        }

        /// <summary>
        /// Flag that determines whether the reference type is implied (only hierarchical references are followed) or not implied (a specific reference type should be used).
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Determines whether the reference type is implied in this browse path element.")]
        [global::System.ComponentModel.DefaultValueAttribute(true)]
        public bool ReferenceTypeImplied
        {
            get
            {
                return ElementType.ReferenceTypeImplied();
            }
        }

        /// <summary>
        /// The OPC-UA type of the reference to be followed from the previous node found (or from the root node).
        /// </summary>
        [global::BriviNex.BaseLib.Testing.PropertyBehavior(isHandled: true)]
        [global::BriviNex.BaseLib.Testing.ValidValues(typeof(BriviNex.EasyOpc.UA.AddressSpace.UANodeId))]
        [global::BriviNex.BaseLib.Testing.ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UANodeIdInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [global::BriviNex.BaseLib.Testing.InvalidValue(null, typeof(global::System.ArgumentNullException))]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        [global::System.ComponentModel.DescriptionAttribute("The type of reference to follow.")]
        [global::System.ComponentModel.CategoryAttribute("General")]
        [global::System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
        public BriviNex.EasyOpc.UA.AddressSpace.UANodeId ReferenceTypeId
        {
            get
            {
                return _referenceTypeId;
            }
            set
            {
                BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value: value, paramName: "value");
                // Comparing before assigning stops a repeated assignment from re-running the
                // demotion check below.
                if (value == _referenceTypeId)
                    return;
                _referenceTypeId = value;
                // Keeps an implied element type consistent with its reference type.
                // AnyHierarchical stays only while the id is HierarchicalReferences, and
                // AnyComponent only while it is Aggregates. Any other id demotes the element to
                // ForwardReference, which uses that id explicitly.
                switch (_elementType)
                {
                    case BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType.AnyHierarchical:
                        if (_referenceTypeId != UAReferenceTypeIds.HierarchicalReferences)
                            _elementType = BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType.ForwardReference;
                        break;
                    case BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType.AnyComponent:
                        if (_referenceTypeId != UAReferenceTypeIds.Aggregates)
                            _elementType = BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType.ForwardReference;
                        break;
                }
            }
        }

        /// <summary>
        /// The browse name of the target node.
        /// </summary>
        [global::System.ComponentModel.CategoryAttribute("General")]
        [global::System.ComponentModel.DescriptionAttribute("The browse name of the target node.")]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.ComponentModel.DefaultValueAttribute(typeof(BriviNex.EasyOpc.UA.AddressSpace.UAQualifiedName), "")]
        [global::BriviNex.BaseLib.Testing.ValidValues(typeof(UAQualifiedName))]
        [global::BriviNex.BaseLib.Testing.InvalidValue(null, typeof(global::System.ArgumentNullException))]
        [global::BriviNex.BaseLib.Testing.ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UAQualifiedNameInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [global::BriviNex.BaseLib.Testing.PropertyBehavior(isHandled: true)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        public BriviNex.EasyOpc.UA.AddressSpace.UAQualifiedName TargetName
        {
            get;
            set;
        }

        // The COM display string is whatever ToString returns, so the two always match.
        string BriviNex.EasyOpc.UA.AddressSpace._UABrowsePathElement.DisplayString
        {
            get
            {
                return this.ToString();
            }
        }

        /// <summary>
        /// Formats the browse path element into a string.
        /// </summary>
        /// <remarks>The non-resolved namespace index is currently not supported.</remarks>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [global::System.ComponentModel.DescriptionAttribute("Formats the browse path element into a string.")]
        public string Format(string defaultNamespaceUriString)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        /// <summary>
        /// Determines whether this object is equal to another.
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("Determines whether this object is equal to the other.")]
        private bool Equals([global::JetBrains.Annotations.NotNullAttribute()] BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElement other)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value: other, paramName: "other");
            return default(bool);
        }

        [global::JetBrains.Annotations.UsedImplicitlyAttribute]
        [global::System.Diagnostics.Contracts.ContractInvariantMethodAttribute]
        private void ObjectInvariant()
        {
            // Implied element types require included subtypes, and the reference type id must
            // never be null. The setters of IncludeSubtypes and ReferenceTypeId demote the element
            // type rather than break the first two rules.
            global::System.Diagnostics.Contracts.Contract.Invariant((this._elementType != UABrowsePathElementType.AnyHierarchical) || this._includeSubtypes, null, "(_elementType != UABrowsePathElementType.AnyHierarchical) || _includeSubtypes");
            global::System.Diagnostics.Contracts.Contract.Invariant((this._elementType != UABrowsePathElementType.AnyComponent) || this._includeSubtypes, null, "(_elementType != UABrowsePathElementType.AnyComponent) || _includeSubtypes");
            global::System.Diagnostics.Contracts.Contract.Invariant(_referenceTypeId != (UANodeId)null, null, "_referenceTypeId != null");
        }

        private void PropagateElementType()
        {
            // Sets ReferenceTypeId before IncludeSubtypes, and both values match the current type.
            // Neither setter demotes _elementType on the way: the id equals the one the type
            // implies, and the flag is set to true. Other element types leave the reference type
            // and flag as they are.
            switch (_elementType)
            {
                case BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType.AnyHierarchical:
                    ReferenceTypeId = UAReferenceTypeIds.HierarchicalReferences;
                    IncludeSubtypes = true;
                    break;
                case BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType.AnyComponent:
                    ReferenceTypeId = UAReferenceTypeIds.Aggregates;
                    IncludeSubtypes = true;
                    break;
            }
        }

        private void ResetReferenceTypeId()
        {
            // Goes through the setter, so under an implied element type this can demote the
            // element to ForwardReference.
            ReferenceTypeId = DefaultReferenceTypeId;
        }

        private bool ShouldSerializeReferenceTypeId()
        {
            // Reference type id is serialized only when it differs from the default value.
            return ReferenceTypeId != DefaultReferenceTypeId;
        }

        // Gives COM clients the runtime type through the interface by forwarding to
        // object.GetType.
        System.Type BriviNex.EasyOpc.UA.AddressSpace._UABrowsePathElement.GetType()
        {
            return GetType();
        }
    }
}
namespace BriviNex.EasyOpc.UA.Extensions
{
    /// <summary>
    /// Defines extension methods for the UABrowsePathElementType.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public static class UABrowsePathElementTypeExtension
    {
        /// <summary>
        /// Determines whether this element type implies an inverse reference.
        /// </summary>
        [global::JetBrains.Annotations.PureAttribute]
        [global::System.Diagnostics.Contracts.PureAttribute]
        public static bool ReferenceIsInverse(this BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType elementType)
        {
            // Only InverseReference follows references backwards. Every other type browses
            // forward.
            return elementType == BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType.InverseReference;
        }

        /// <summary>
        /// Determines whether this element type implies the reference type.
        /// </summary>
        [global::JetBrains.Annotations.PureAttribute]
        [global::System.Diagnostics.Contracts.PureAttribute]
        public static bool ReferenceTypeImplied(this BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType elementType)
        {
            // Only these two types carry their own reference type: HierarchicalReferences for
            // AnyHierarchical and Aggregates for AnyComponent. Every other type needs an explicit
            // ReferenceTypeId.
            return
                (elementType == BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType.AnyHierarchical) ||
                (elementType == BriviNex.EasyOpc.UA.AddressSpace.UABrowsePathElementType.AnyComponent);
        }
    }
}
