using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA
{
/// <summary>
/// Information about one OPC-UA node.
/// </summary>
[Serializable]
[TypeConverter(typeof(ExpandableObjectConverter))]
[Designable]
public partial class UANodeElement
{
    #region Constructor (parameterless)

    /// <summary>
    /// Supplies the default constructor (intended for support of serializers, data binding, component model etc.).
    /// </summary>
    /// <seealso cref="UANodeElement(UANodeId)"/>
    /// <seealso cref="UANodeElement(UANodeId,UANodeClass,UAQualifiedName,System.String,UANodeId,UANodeId,bool,UABrowsePath)"/>
    public UANodeElement()
        : this(UANodeId.Null)
    {
    }

    #endregion

    #region Constructor from all properties

    /// <summary>
    /// Initializes an instance with all the important properties.
    /// </summary>
    /// <seealso cref="UANodeElement()"/>
    /// <seealso cref="UANodeElement(UANodeId)"/>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UANodeElement([NotNull] UANodeId nodeId, UANodeClass nodeClass, [NotNull] UAQualifiedName browseName,
        [NotNull] string displayName, [NotNull] UANodeId typeDefinition, [NotNull] UANodeId referenceTypeId,
        bool isForward, [NotNull] UABrowsePath browsePath)
    {
        // The arguments are checked explicitly here. The setters rely on Contract.Requires, which
        // is compiled only when CONTRACTS_FULL is defined.
        if (nodeId == null)
            throw new ArgumentNullException(nameof(nodeId));
        if (browseName == null)
            throw new ArgumentNullException(nameof(browseName));
        if (displayName == null)
            throw new ArgumentNullException(nameof(displayName));
        if (typeDefinition == null)
            throw new ArgumentNullException(nameof(typeDefinition));
        if (referenceTypeId == null)
            throw new ArgumentNullException(nameof(referenceTypeId));
        if (browsePath == null)
            throw new ArgumentNullException(nameof(browsePath));

        NodeId = nodeId;
        NodeClass = nodeClass;
        BrowseName = browseName;
        DisplayName = displayName;
        TypeDefinition = typeDefinition;
        ReferenceTypeId = referenceTypeId;
        IsForward = isForward;
        BrowsePath = browsePath;
    }

    #endregion

    #region Internal fields

    /// <summary>
    /// Every reference field is non-null after construction. Equals and GetHashCode dereference
    /// them without null checks.
    /// </summary>
    [NotNull]
    private UAQualifiedName _browseName;
    [NotNull]
    private UABrowsePath _browsePath;

    [NotNull]
    private UANodeId _nodeId;
    [NotNull]
    private string _displayName;
    [NotNull]
    private UANodeId _referenceTypeId;
    [NotNull]
    private UANodeId _typeDefinition;

    #endregion

    /// <summary>
    /// Browse name of the node (this string is intended for programmatic use).
    /// </summary>
    [Description("Browse name of the node (this string is intended for programmatic use).")]
    [NotNull]
    public UAQualifiedName BrowseName
    {
        get { return _browseName; }
        set { Contract.Requires(value != null); _browseName = value; }
    }

    /// <summary>
    /// Specifies the browse path for the OPC-UA node.
    /// </summary>
    [Description("Specifies the browse path for the OPC-UA node.")]
    [DefaultValue(null)]
    [NotNull]
    public UABrowsePath BrowsePath
    {
        get { return _browsePath; }
        set { Contract.Requires(value != null); _browsePath = value; }
    }

    /// <summary>
    /// Node Id of this node.
    /// </summary>
    [Description("Node Id of this node.")]
    [NotNull]
    public UANodeId NodeId
    {
        get { return _nodeId; }
        set { Contract.Requires(value != null); _nodeId = value; }
    }

    /// <summary>
    /// Keep this equal to the DefaultValue(false) on IsForward. Designers and serializers use that
    /// attribute to decide whether the value has been changed.
    /// </summary>
    public const bool DefaultIsForward = false;

    /// <summary>
    /// The node has been reached by following a forward reference.
    /// </summary>
    [Description("The node has been reached by following a forward reference.")]
    [Category("Classification")]
    [DefaultValue(false)]
    public bool IsForward
    {
        get;
        set;
    }

    /// <summary>
    /// The display name of the node (this string is localized and intended to be human readable).
    /// </summary>
    [Description("The display name of the node (this string is localized and intended to be human readable).")]
    [NotNull]
    public string DisplayName
    {
        get { return _displayName; }
        set { Contract.Requires(value != null); _displayName = value; }
    }

    /// <summary>
    /// The class of the node.
    /// </summary>
    [Description("The class of the node.")]
    public UANodeClass NodeClass
    {
        get;
        set;
    }

    /// <summary>
    /// Type Id of the reference that was used to reach the node.
    /// </summary>
    [Description("Type Id of the reference that was used to reach the node.")]
    [NotNull]
    public UANodeId ReferenceTypeId
    {
        get { return _referenceTypeId; }
        set { Contract.Requires(value != null); _referenceTypeId = value; }
    }

    /// <summary>
    /// Type Id of the type of this node.
    /// </summary>
    [Description("Type Id of the type of this node.")]
    [NotNull]
    public UANodeId TypeDefinition
    {
        get { return _typeDefinition; }
        set { Contract.Requires(value != null); _typeDefinition = value; }
    }

    #region Operators

    /// <summary>
    /// Indicates whether the two specified <see cref="UANodeElement"/> objects are equal.
    /// </summary>
    /// <param name="left">The first object to compare.</param>
    /// <param name="right">The second object to compare.</param>
    public static bool operator ==([CanBeNull] UANodeElement left, [CanBeNull] UANodeElement right)
    {
        // The static object.Equals handles nulls. Both null gives true and one null gives false;
        // otherwise the virtual Equals(object) decides.
        return Equals(left, right);
    }

    /// <summary>
    /// Indicates whether the two specified <see cref="UANodeElement"/> objects are not equal.
    /// </summary>
    /// <param name="left">The first object to compare.</param>
    /// <param name="right">The second object to compare.</param>
    public static bool operator !=([CanBeNull] UANodeElement left, [CanBeNull] UANodeElement right)
    {
        return !Equals(left, right);
    }

    /// <summary>
    /// Conversion operator: <see cref="UANodeElement"/> to <see cref="UABrowsePath"/>.
    /// </summary>
    [CanBeNull]
    public static explicit operator UABrowsePath([CanBeNull] UANodeElement nodeElement)
    {
        // Conversions to browse path and node Id are explicit, while those to descriptor and
        // qualified name are implicit. Every conversion maps null to null.
        return ToUABrowsePath(nodeElement);
    }

    /// <summary>
    /// Conversion operator: <see cref="UANodeElement"/> to <see cref="UANodeDescriptor"/>.
    /// </summary>
    [CanBeNull]
    public static implicit operator UANodeDescriptor([CanBeNull] UANodeElement nodeElement)
    {
        return ToUANodeDescriptor(nodeElement);
    }

    /// <summary>
    /// Conversion operator: <see cref="UANodeElement"/> to <see cref="UANodeId"/>.
    /// </summary>
    [CanBeNull]
    public static explicit operator UANodeId([CanBeNull] UANodeElement nodeElement)
    {
        return ToUANodeId(nodeElement);
    }

    /// <summary>
    /// Conversion operator: <see cref="UANodeElement"/> to <see cref="UAQualifiedName"/>.
    /// </summary>
    [CanBeNull]
    public static implicit operator UAQualifiedName([CanBeNull] UANodeElement nodeElement)
    {
        return ToUAQualifiedName(nodeElement);
    }

    #endregion

    #region Explicit conversions

    /// <summary>
    /// Converts the specified <see cref="UANodeElement"/> to the corresponding browse path.
    /// </summary>
    [CanBeNull]
    public static UABrowsePath ToUABrowsePath([CanBeNull] UANodeElement nodeElement)
    {
        if (nodeElement != null)
        {
            return nodeElement.BrowsePath;
        }
        return null;
    }

    /// <summary>
    /// Converts the specified <see cref="UANodeElement"/> to the corresponding node descriptor.
    /// </summary>
    [CanBeNull]
    public static UANodeDescriptor ToUANodeDescriptor([CanBeNull] UANodeElement nodeElement)
    {
        if (nodeElement != null)
        {
            // Each conversion creates a new descriptor from the node Id and the browse path.
            return new UANodeDescriptor(nodeElement.NodeId, nodeElement.BrowsePath);
        }
        return null;
    }

    /// <summary>
    /// Converts the specified <see cref="UANodeElement"/> to the corresponding node Id.
    /// </summary>
    [CanBeNull]
    public static UANodeId ToUANodeId([CanBeNull] UANodeElement nodeElement)
    {
        if (nodeElement != null)
        {
            return nodeElement.NodeId;
        }
        return null;
    }

    /// <summary>
    /// Converts the specified <see cref="UANodeElement"/> to the corresponding qualified name.
    /// </summary>
    [CanBeNull]
    public static UAQualifiedName ToUAQualifiedName([CanBeNull] UANodeElement nodeElement)
    {
        if (nodeElement != null)
        {
            return nodeElement.BrowseName;
        }
        return null;
    }
    #endregion

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <param name="obj">The object to compare with the current object.</param>
    public override bool Equals([CanBeNull] object obj)
    {
        if (ReferenceEquals(null, obj))
            return false;
        if (ReferenceEquals(this, obj))
            return true;
        // The types must match exactly, so an instance of a derived class never equals a base
        // instance, even when all properties agree.
        if (obj.GetType() != GetType())
            return false;
        return Equals((UANodeElement)obj);
    }

    /// <summary>
    /// Serves as a hash function for a particular type.
    /// </summary>
    /// <returns>
    /// A hash code for the current <see cref="T:System.Object"/>.
    /// </returns>
    public override int GetHashCode()
    {
        // XOR over the same eight properties that Equals compares, so equal elements get equal
        // hashes. The hash changes whenever a property is set, so do not modify an element while
        // it serves as a key in a hash-based collection.
        int hashCode = BrowseName.GetHashCode();
        hashCode ^= NodeId.GetHashCode();
        hashCode ^= IsForward.GetHashCode();
        hashCode ^= DisplayName.GetHashCode();
        hashCode ^= NodeClass.GetHashCode();
        hashCode ^= ReferenceTypeId.GetHashCode();
        hashCode ^= TypeDefinition.GetHashCode();
        hashCode ^= BrowsePath.GetHashCode();
        return hashCode;
    }

    /// <summary>
    /// Converts the value of the current object to its equivalent string
    /// representation.
    /// </summary>
    [NotNull]
    public override string ToString()
    {
        // Uses the explicit string conversion defined on UANodeId.
        return (string)NodeId;
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected bool Equals([NotNull] UANodeElement other)
    {
        // Equals(object) has already excluded null and other types before calling this.
        if (other == null)
            throw new ArgumentNullException(nameof(other));
        // DisplayName is compared ordinally and case-sensitively. Because it is localized, the
        // same node read under another locale compares unequal.
        return BrowseName.Equals(other.BrowseName)
            && BrowsePath.Equals(other.BrowsePath)
            && NodeId.Equals(other.NodeId)
            && IsForward == other.IsForward
            && string.Equals(DisplayName, other.DisplayName)
            && NodeClass == other.NodeClass
            && ReferenceTypeId.Equals(other.ReferenceTypeId)
            && TypeDefinition.Equals(other.TypeDefinition)
            ;
    }
}
}
