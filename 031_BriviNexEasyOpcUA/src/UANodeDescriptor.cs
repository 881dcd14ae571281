using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
/// <summary>
///   Class that implements UA node descriptor.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(_UANodeDescriptor))]
[CLSCompliant(true)]
[Description("Contains information necessary to identify a node in OPC address space.")]
[Editor("BriviNex.EasyOpc.UA.Design.UANodeDescriptorEditor, BriviNex.EasyOpcUADesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
[Guid("90BFBFFE-2E2A-4B09-818F-2994AFBEBA63")]
[TypeConverter(typeof(UANodeDescriptorConverter))]
[Designable]
[ComVisible(true)]
[Serializable]
[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Instances("BriviNex.EasyOpcUAFactory.UANodeDescriptorInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Instances(typeof(UANodeDescriptor))]
public partial class UANodeDescriptor : _UANodeDescriptor, INotifyPropertyChanged
{
    #region Constants

    /// <summary>
    ///   The default value as a string.
    /// </summary>
    public const string DefaultAsString = "";
    /// <summary>
    ///   Default value for the <see cref="HasBrowsePath"/> property.
    /// </summary>
    public const bool DefaultHasBrowsePath = false;
    /// <summary>
    ///   Default value for the <see cref="HasNodeId"/> property.
    /// </summary>
    public const bool DefaultHasNodeId = false;

    #endregion

    #region Construction

    /// <summary>
    ///   Initializes a new instance of the <see cref="UANodeDescriptor"/> class.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UANodeDescriptor()
        : this(DefaultNodeId, DefaultBrowsePath)
    {
    }

    // The single-argument forms (as FromString, FromUABrowsePath, FromUANodeElement, FromUANodeId and
    // Clone call them) leave the other member at its default.
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UANodeDescriptor([NotNull] string expandedNodeIdText)
        : this(new UANodeId(expandedNodeIdText))
    {
    }

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UANodeDescriptor([NotNull] UABrowsePath browsePath)
        : this(DefaultNodeId, browsePath)
    {
    }

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public UANodeDescriptor([NotNull] UANodeDescriptor nodeDescriptor)
        : this(nodeDescriptor.NodeId.Clone(), new UABrowsePath(nodeDescriptor.BrowsePath))
    {
    }

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public UANodeDescriptor([NotNull] IUANodeElement nodeElement)
        : this(nodeElement.NodeId.Clone(), new UABrowsePath(nodeElement.BrowsePath))
    {
    }

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UANodeDescriptor([NotNull] UANodeId nodeId)
        : this(nodeId, DefaultBrowsePath)
    {
    }

    /// <summary>
    ///   Initializes a new instance of the <see cref="UANodeDescriptor"/> class.
    /// </summary>
    /// <param name="nodeId">The UA node ID.</param>
    /// <param name="browsePath">The UA browse path.</param>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UANodeDescriptor([NotNull] UANodeId nodeId, [NotNull] UABrowsePath browsePath)
    {
        // The guard runs before any assignment, so a null argument never leaves a half-set
        // instance behind.
        if ((object) nodeId == null)
            throw new ArgumentNullException("nodeId");
        if ((object)browsePath == null) throw new ArgumentNullException("browsePath");
        // While _constructed is still false, the NodeId setter neither detaches from the old ID
        // nor attaches to the new one. This also keeps it from touching _nodeId while that field
        // is still null.
        NodeId = nodeId;
        BrowsePath = browsePath;
        _nodeId.PropertyChanged += NodeIdOnPropertyChanged;
        // Only from here on does the NodeId setter move the change handler between node IDs.
        _constructed = true;
    }

    // Deserialization fills the fields directly without running the property setters. The handler
    // on the node ID therefore has to be attached here. The PropertyChanged event field is not
    // serialized, so no earlier subscribers are restored.
    [OnDeserialized]
    private void OnDeserializedMethod(StreamingContext context)
    {
        _nodeId.PropertyChanged += NodeIdOnPropertyChanged;
        // This is set after attaching, so the next NodeId assignment detaches exactly this
        // subscription.
        _constructed = true;
    }

    #endregion

    #region Public Properties

    /// <summary>
    ///   The default browse path.
    /// </summary>
    [NotNull]
    public static UABrowsePath DefaultBrowsePath
    {
        get { return UABrowsePath.Null; }
    }

    /// <summary>
    ///   The default node ID.
    /// </summary>
    /// <remarks>
    ///   This is the node ID that is returned from parameterless constructor and whose
    ///   code DOM representation will not be produced.
    /// </remarks>
    [NotNull]
    public static UANodeId DefaultNodeId
    {
        get { return UANodeId.Null; }
    }

    /// <summary>
    ///   Creates a new "null" node descriptor, i.e. one that specifies neither the
    ///   node ID nor the browse path.
    /// </summary>
    /// <value>
    ///   The null node descriptor.
    /// </value>
    [NotNull]
    public static UANodeDescriptor Null
    {
        // A new instance is built on every read, so changing the returned descriptor never alters
        // what later callers get.
        get { return new UANodeDescriptor(); }
    }

    /// <summary>
    ///   The node descriptor in form of an argument string.
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    [DefaultValue("")]
    [Description("The node descriptor in form of an argument string.")]
    public string ArgumentString
    {
        // The node ID is kept even when there is no browse path, unlike the informative form.
        get { return MakeArgumentString(false); }
    }

    /// <summary>
    ///   Specifies the browse path for the OPC-UA node, using a "navigation path" syntax.
    /// </summary>
    [InvalidValue(null, typeof(ArgumentNullException))]
    [RefreshProperties(RefreshProperties.All)]
    [PropertyBehavior(true)]
    [ValidValues(typeof(UABrowsePath))]
    [ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UABrowsePathInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Specifies the browse path for the OPC-UA node.")]
    public UABrowsePath BrowsePath
    {
        get { return _browsePath; }
        set
        {
            // A missing path must be given as UABrowsePath.Null, never as null. HasBrowsePath and
            // the equality members rely on this.
            if ((object) value == null) throw new ArgumentNullException("value");
            UABrowsePath oldValue = _browsePath;
            _browsePath = value;
            // The event is raised only when the new path compares unequal to the old one.
            // Assigning an equal path stays silent.
            if (_browsePath != oldValue) OnPropertyChanged("BrowsePath");
        }
    }

    /// <summary>
    ///   Determines whether there is a non-null browse path in the descriptor.
    /// </summary>
    [XmlIgnore]
    [DefaultValue(false)]
    [Category("Classification")]
    [Description("Determines whether there is a non-null browse path in the descriptor.")]
    public bool HasBrowsePath
    {
        // Reads through the property, which the setter keeps non-null.
        get { return !BrowsePath.IsNull; }
    }

    /// <summary>
    ///   Determines whether there is a non-null node ID in the descriptor.
    /// </summary>
    [XmlIgnore]
    [DefaultValue(false)]
    [Category("Classification")]
    [Description("Determines whether there is a non-null node ID in the descriptor.")]
    public bool HasNodeId
    {
        get { return !NodeId.IsNull; }
    }

    /// <summary>
    ///   Determines whether the node descriptor is null, i.e. specifies neither node ID nor a browse path.
    /// </summary>
    [XmlIgnore]
    [DefaultValue(true)]
    [Category("Classification")]
    [Description("Determines whether the node descriptor is null, i.e. specifies neither node ID nor a browse path.")]
    public bool IsNull
    {
        // Holds for a fresh default instance, matching the DefaultValue(true) above.
        get { return (!HasBrowsePath) && (!HasNodeId); }
    }

    /// <summary>
    ///   Stores an identifier for a node in a server's address space, together with a complete namespace URI.
    /// </summary>
    [InvalidValue(null, typeof(ArgumentNullException))]
    [RefreshProperties(RefreshProperties.All)]
    [PropertyBehavior(true)]
    [ValidValues(typeof(UANodeId))]
    [ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UANodeIdInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("A node Id. Stores an identifier for a node in a server's address space, together with a complete namespace URI.")]
    public UANodeId NodeId
    {
        get { return _nodeId; }
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        set
        {
            if ((object) value == null) throw new ArgumentNullException("value");
            UANodeId oldValue = _nodeId;
            // Detach from the old ID before replacing the field. Otherwise changes to a node ID no
            // longer held would still raise NodeId here.
            if (_constructed)
                _nodeId.PropertyChanged -= NodeIdOnPropertyChanged;
            _nodeId = value;
            if (_constructed)
                _nodeId.PropertyChanged += NodeIdOnPropertyChanged;
            // Compared after the swap. Assigning an equal ID re-attaches the handler but raises no
            // event.
            if (NodeId != oldValue) OnPropertyChanged("NodeId");
        }
    }
    #endregion

    #region Public Methods

    #region Public: Instance Methods

    /// <summary>
    ///   Serves as a hash function for the UANodeDescriptor.
    /// </summary>
    /// <returns>
    ///   A hash code for the current UANodeDescriptor.
    /// </returns>
    public override int GetHashCode()
    {
        var browsePath = BrowsePath;
        // Both members take part, just as in MembersEqual, so equal descriptors always give equal
        // hashes.
        return NodeId.GetHashCode() ^ browsePath.GetHashCode();
    }

    /// <summary>
    ///   Determines whether the specified Object is equal to the current UANodeDescriptor.
    /// </summary>
    /// <param name="obj">The System.Object to compare with the current UANodeDescriptor.</param>
    /// <returns>
    ///   true if the specified Object is equal to the current UANodeDescriptor;
    ///   otherwise, false.
    /// </returns>
    public override bool Equals(object obj)
    {
        // The exact runtime type must match, so a derived instance never equals a base instance
        // even with the same members.
        if (obj == null || GetType() != obj.GetType())
            return false;
        return MembersEqual((UANodeDescriptor) obj);
    }

    /// <summary>
    ///   Creates a new <see cref="UANodeDescriptor"/> with the same property values
    ///   as this instance.
    /// </summary>
    /// <returns>A <see cref="UANodeDescriptor"/> with the same property values.</returns>
    [NotNull]
    public UANodeDescriptor Clone()
    {
        // The constructor taking a descriptor decides whether the members are shared or copied.
        return new UANodeDescriptor(this);
    }

    #endregion

    #region Public: Static Methods

    /// <summary>
    ///   Implicit conversion from a UA node element.
    /// </summary>
    /// <param name="nodeElement">The UA node element.</param>
    /// <returns>Node descriptor that contains the converted value.</returns>
    [CanBeNull]
    public static implicit operator UANodeDescriptor([CanBeNull] UANodeElement nodeElement)
    {
        return FromUANodeElement(nodeElement);
    }

    /// <summary>
    ///   Implicit conversion from a UA expanded node ID.
    /// </summary>
    /// <param name="expandedNodeIdText">UA expanded node ID, in string format.</param>
    /// <returns>Node descriptor that contains the converted value.</returns>
    [CanBeNull]
    public static implicit operator UANodeDescriptor([CanBeNull] string expandedNodeIdText)
    {
        return FromString(expandedNodeIdText);
    }

    /// <summary>
    ///   Implicit conversion from a UA browse path.
    /// </summary>
    /// <param name="browsePath">The UA browse path.</param>
    /// <returns>Node descriptor that contains the converted value.</returns>
    [CanBeNull]
    public static implicit operator UANodeDescriptor([CanBeNull] UABrowsePath browsePath)
    {
        return FromUABrowsePath(browsePath);
    }

    /// <summary>
    ///   Implicit conversion from a UA node ID.
    /// </summary>
    /// <param name="nodeId">The UA node ID.</param>
    /// <returns>Node descriptor that contains the converted value.</returns>
    [CanBeNull]
    public static implicit operator UANodeDescriptor([CanBeNull] UANodeId nodeId)
    {
        return FromUANodeId(nodeId);
    }

    /// <summary>
    ///   Equality operator for <see cref="UANodeDescriptor"/>.
    /// </summary>
    /// <param name="left">The first operand to compare.</param>
    /// <param name="right">The second operand to compare.</param>
    /// <returns>The result of the operation.</returns>
    public static bool operator ==([CanBeNull] UANodeDescriptor left, [CanBeNull] UANodeDescriptor right)
    {
        // Two nulls compare equal, and a null against a non-null compares unequal, before Equals
        // is ever reached.
        if (ReferenceEquals(left, right)) return true;
        if (ReferenceEquals(left, null) || ReferenceEquals(right, null)) return false;
        return left.Equals(right);
    }

    /// <summary>
    ///   Inequality operator for <see cref="UANodeDescriptor"/>.
    /// </summary>
    /// <param name="left">The first operand to compare.</param>
    /// <param name="right">The second operand to compare.</param>
    /// <returns>The result of the operation.</returns>
    public static bool operator !=([CanBeNull] UANodeDescriptor left, [CanBeNull] UANodeDescriptor right)
    {
        return !(left == right);
    }

    /// <summary>
    ///   Method that converts a string to a node descriptor object.
    /// </summary>
    /// <param name="expandedNodeIdText">UA expanded node ID, in string format.</param>
    /// <returns>
    ///   Node descriptor object equivalent to the string.
    /// </returns>
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    [CanBeNull]
    public static UANodeDescriptor FromString([CanBeNull] string expandedNodeIdText)
    {
        // Any non-null text, including an empty string, goes to the string constructor. Only null
        // yields a null result.
        if (expandedNodeIdText != null)
            return new UANodeDescriptor(expandedNodeIdText);

        // Cannot be converted - return null
        return null;
    }

    /// <summary>
    ///   Method that converts a <see cref="UABrowsePath"/> object to a node descriptor object.
    /// </summary>
    /// <param name="browsePath">UA browse path.</param>
    /// <returns>
    ///   Node descriptor object equivalent to the UA browse path.
    /// </returns>
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    [CanBeNull]
    public static UANodeDescriptor FromUABrowsePath([CanBeNull] UABrowsePath browsePath)
    {
        // Null in gives null out, so the implicit conversion passes null through instead of
        // throwing.
        if (browsePath != null)
            return new UANodeDescriptor(browsePath);

        // Cannot be converted - return null
        return null;
    }

    /// <summary>
    ///   Method that converts a <see cref="IUANodeElement"/> object to a node descriptor object.
    /// </summary>
    /// <param name="nodeElement">The UA node element.</param>
    /// <returns>
    ///   Node descriptor object containing the UA node element.
    /// </returns>
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    [CanBeNull]
    public static UANodeDescriptor FromUANodeElement([CanBeNull] IUANodeElement nodeElement)
    {
        // Null in gives null out, the same as the other From methods.
        if (nodeElement != null)
            return new UANodeDescriptor(nodeElement);

        // Cannot be converted - return null
        return null;
    }

    /// <summary>
    ///   Method that converts a <see cref="UANodeId"/> object to a node descriptor object.
    /// </summary>
    /// <param name="nodeId">The UA node ID.</param>
    /// <returns>
    ///   Node descriptor object equivalent to the UA node ID.
    /// </returns>
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    [CanBeNull]
    public static UANodeDescriptor FromUANodeId([CanBeNull] UANodeId nodeId)
    {
        // Null in gives null out, the same as the other From methods.
        if (nodeId != null)
            return new UANodeDescriptor(nodeId);

        // Cannot be converted - return null
        return null;
    }

    /// <summary>
    ///   Iterator-method that generates descriptors to all path prefixes of a browse path.
    /// </summary>
    /// <param name="browsePath">The UA browse path.</param>
    /// <remarks>
    ///   The generated node descriptors all contain a browse path with the starting node ID of the given
    ///   browse path; the first one contains its first element, and each next one has one more element
    ///   appended. Therefore, the number of descriptors that will be generated will be the number of
    ///   elements of the browse path.
    /// </remarks>
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    [NotNull]
    public static IEnumerable<UANodeDescriptor> MakePathDescriptors([NotNull] UABrowsePath browsePath)
    {
        // The check lives outside the iterator method so a null path throws at the call. Inside
        // the iterator it would throw only at the first MoveNext.
        if (browsePath == null) throw new ArgumentNullException("browsePath");

        // For a path with three elements, this yields three descriptors whose paths hold one, two
        // and three of those elements. A path with no elements yields nothing.
        return MakePathDescriptorsIterator(browsePath);
    }

    // Deferred: the source path is read element by element as the sequence is enumerated.
    [NotNull]
    private static IEnumerable<UANodeDescriptor> MakePathDescriptorsIterator([NotNull] UABrowsePath browsePath)
    {
        // Start with an empty path that has the same starting node ID
        var makingPath = new UABrowsePath(browsePath.StartingNodeId);

        // Each iterated prefix has one more element appended
        foreach (var element in browsePath.Elements)
        {
            // Add the element
            makingPath.AppendElement(element);
            // Got a prefix - yield return it
            yield return new UANodeDescriptor(makingPath.Clone());
        }
    }

    #endregion

    #endregion

    #region Public: Virtual Methods

    /// <summary>
    ///   Converts the node descriptor to an informal string representation.
    /// </summary>
    /// <returns>A string that represents the node descriptor.</returns>
    /// <remarks>
    /// <para>
    ///   This method returns an informal string representation of the node descriptor:
    ///   the browse path if there is one, otherwise the node ID, otherwise an empty string.
    ///   This representation is not intended to be interpreted.
    /// </para>
    /// <para>
    ///   Should you need to perform any interpretation of the generated string, you should
    ///   use the <see cref="MakeArgumentString"/> method instead of this one.
    /// </para>
    /// </remarks>
    [NotNull]
    public override string ToString()
    {
        // The browse path wins over the node ID when both are present.
        if (HasBrowsePath)
            return BrowsePath.ToString();
        if (HasNodeId)
            return NodeId.ToString();
        // This also covers a null descriptor, matching DefaultAsString.
        return "";
    }

    /// <summary>
    ///   Returns this node descriptor in form of an argument string.
    /// </summary>
    /// <param name="informativeOnly">If true, a node ID without a browse path is left out of the string.</param>
    /// <returns>A string representing this node descriptor in form of a string.</returns>
    /// <remarks>
    ///   If the node descriptor is null, an empty string is returned. Property <see cref="HasNodeId"/>
    ///   determines whether an argument string containing node ID has been produced (i.e. whether
    ///   there really is a NodeId in the descriptor). Property <see cref="HasBrowsePath"/>
    ///   determines whether an argument string containing browse path has been produced (i.e. whether
    ///   there really is a BrowsePath in the descriptor).
    /// </remarks>
    [NotNull]
    public virtual string MakeArgumentString(bool informativeOnly)
    {
        var result = "";

        // With informativeOnly, a node ID is written only alongside a browse path. A lone node ID
        // then produces an empty string.
        if (HasNodeId)
        {
            // The doubled braces are literal braces. A node ID N and a path P give
            // "NodeId={N},BrowsePath={P}".
            if (HasBrowsePath || !informativeOnly)
                result = String.Format(CultureInfo.InvariantCulture, "NodeId={{{0}}}", NodeId);

        }

        if (HasBrowsePath)
        {
            var browsePath = BrowsePath;

            // The comma goes in only when a node ID part precedes the path, so a path alone gives
            // "BrowsePath={P}".
            if (!result.IsEmpty())
                result = result + ",";
            result = result + String.Format(CultureInfo.InvariantCulture, "BrowsePath={{{0}}}", browsePath);
        }

        // Empty for a null descriptor, whatever the value of informativeOnly.
        return result;
    }

    #endregion

    #region Public: Explicitly Implemented Interface Methods (_UANodeDescriptor)

    // This is the entry point for callers through _UANodeDescriptor.
    bool _UANodeDescriptor.Match(object other)
    {
        // A null argument throws here rather than on the cast below.
        if (other == null) throw new ArgumentNullException("other", @"value != null");

        // An object that is not a UANodeDescriptor makes this cast throw InvalidCastException.
        return Match((UANodeDescriptor)other);
    }

    #endregion

    #region Public: Instance Methods

    /// <summary>
    ///   Determines whether the node descriptor matches another node descriptor.
    /// </summary>
    /// <param name="other">Another node descriptor to match against.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [Description("Determines whether the node descriptor matches another node descriptor.")]
    public bool Match([NotNull] UANodeDescriptor other)
    {
        // Unlike Equals, a null argument throws here instead of returning false.
        if (other == null)
            throw new ArgumentNullException("other");
        // if both have it specified and they differ --> false
        if (!other.NodeId.IsNull && !NodeId.IsNull)
        {
            // A null node ID on either side acts as a wildcard. Only two non-null IDs that differ
            // reject the match.
            if (other.NodeId != NodeId)
                return false;
        }
        // Browse paths use the same wildcard rule. For example, {NodeId=A} matches {NodeId=A,
        // BrowsePath=P} and also matches {BrowsePath=Q}. Match is not equality, and it is not
        // transitive.
        var otherPath = other.BrowsePath;
        if ((!otherPath.IsNull) && !BrowsePath.IsNull)
        {
            if (otherPath != BrowsePath)
                return false;
        }
        // Two null descriptors, or a null one against any other, always match.
        return true;
    }

    /// <summary>
    ///   Resets the <see cref="BrowsePath"/> property to its default value.
    /// </summary>
    protected void ResetBrowsePath()
    {
        // Goes through the setter, so PropertyChanged is raised only when the path actually
        // changes.
        BrowsePath = DefaultBrowsePath;
    }

    /// <summary>
    ///   Resets the <see cref="NodeId"/> property to its default value.
    /// </summary>
    protected void ResetNodeId()
    {
        // Goes through the setter, so the change handler moves to the default ID.
        NodeId = DefaultNodeId;
    }

    /// <summary>
    ///   Determines whether the <see cref="BrowsePath"/> property differs from its default value.
    /// </summary>
    protected bool ShouldSerializeBrowsePath()
    {
        // By naming convention, the designer and serializers find this method. It returns false
        // only for a path equal to UABrowsePath.Null.
        return BrowsePath != DefaultBrowsePath;
    }

    /// <summary>
    ///   Determines whether the <see cref="NodeId"/> property differs from its default value.
    /// </summary>
    protected bool ShouldSerializeNodeId()
    {
        // It returns false only for an ID equal to UANodeId.Null.
        return NodeId != DefaultNodeId;
    }

    /// <summary>
    ///   Implementation that tests node descriptor for equality with another object.
    /// </summary>
    /// <param name="nodeDescriptor">Another object to compare for equality with this object.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected bool MembersEqual([NotNull] UANodeDescriptor nodeDescriptor)
    {
        // Equals never reaches this check with null, because it tests for null first.
        if (nodeDescriptor == null)
            throw new ArgumentNullException("nodeDescriptor");
        // This is strict equality: a null member matches only a null member, unlike in Match.
        var result =
            nodeDescriptor.NodeId == NodeId &&
            nodeDescriptor.BrowsePath == BrowsePath;
        return result;
    }

    // Any property change inside the held node ID is reported as a change of NodeId itself.
    private void NodeIdOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
    {
        OnPropertyChanged("NodeId");
    }

    #endregion

    #region Private Methods

    #region Event Raisers

    private void OnPropertyChanged([NotNull] string propertyName)
    {
        // The handler is copied first, so an unsubscribe on another thread between the check and
        // the call cannot cause a null invocation.
        var handler = PropertyChanged;
        if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion

    #endregion

    #region INotifyPropertyChanged

    /// <summary>
    ///   Event that gets raised when any of the properties of the object have changed their value.
    /// </summary>
    [Browsable(false)]
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    #endregion

    #region Private Fields

    [NotNull]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private UABrowsePath _browsePath;
    // This flag is not marked NonSerialized. OnDeserializedMethod sets it again in any case.
    private bool _constructed;
    [NotNull]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private UANodeId _nodeId;

    #endregion

    #region Explicitly Implemented Interface Methods

    // The interface member forwards to the runtime type, not to _UANodeDescriptor.
    Type _UANodeDescriptor.GetType()
    {
        return GetType();
    }

    // This is the informal ToString form, not the argument string, so it is not meant to be
    // parsed.
    string _UANodeDescriptor.DisplayString
    {
        get { return ToString(); }
    }

    #endregion
}
}
