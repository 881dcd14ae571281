using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// Represents a OPC-UA node element information object that can be easily accessed thru COM and MarshalByRefObject. Declares the members exposed in COM.
    /// </summary>
    /// <seealso cref="UANodeElement"/>
    [CLSCompliant(false)]
    [ComVisible(true)]
    [Description("Contains information gathered about a node in OPC server's address space.")]
    [InterfaceKind(ComInterfaceKind.InterfaceIsIDispatch)]
    [Guid("6d3a4dcc-a15c-43b6-9472-3bf8339144e9")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    public interface _UANodeElement
    {
        /// <overloads>
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// </overloads>
        [CanBeNull]
        [Description("Returns a string that represents the current object.")]
        string ToString();

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);

        /// <summary>
        /// Returns a hash code for the current object.
        /// </summary>
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();

        /// <summary>
        /// Gets the Type of the current instance.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        Type GetType();

        /// <summary>
        /// The display string for the current object.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            // DispId 0 makes this the default COM member. The Description is placed on the getter
            // so that the type library shows it.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary>
        /// Browse name of the node (this string is intended for programmatic use).
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UAQualifiedName BrowseName
        {
            // A null reference raises ArgumentNullException. This is the qualified name used in
            // browse paths, as opposed to the localized DisplayName.
            [Description("Browse name of the node (this string is intended for programmatic use).")]
            get;
            // Setting the browse name does not update BrowsePath, so the two can be set separately
            // and may then disagree.
            set;
        }

        /// <summary>
        /// Specifies the browse path for the OPC-UA node.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UABrowsePath BrowsePath
        {
            // A null reference raises ArgumentNullException. Whether the path ends at this node is
            // not checked against NodeId when it is set.
            [Description("Specifies the browse path for the OPC-UA node.")]
            get;
            // The path is given as a UABrowsePath object, so the node can later be addressed by
            // path instead of by NodeId through ToUANodeDescriptor.
            set;
        }

        /// <summary>
        /// Node Id of this node.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UANodeId NodeId
        {
            // A null reference raises ArgumentNullException. A null node Id object is still
            // accepted here.
            [Description("Node Id of this node.")]
            get;
            set;
        }

        /// <summary>
        /// The node has been reached by following a forward reference.
        /// </summary>
        bool IsForward
        {
            // This flag goes together with ReferenceTypeId. Together they record the reference,
            // and its direction, by which the browse reached this node.
            [Description("The node has been reached by following a forward reference.")]
            get;
            set;
        }

        /// <summary>
        /// The display name of the node (this string is localized and intended to be human readable).
        /// </summary>
        [NotNull]
        string DisplayName
        {
            // The getter is NotNull, but the setter is CanBeNull, so a null assigned here is read
            // back as a non-null string.
            [Description("The display name of the node (this string is localized and intended to be human readable).")]
            get;
            [CanBeNull]
            set;
        }

        /// <summary>
        /// The class of the node.
        /// </summary>
        UANodeClass NodeClass
        {
            [Description("The class of the node.")]
            get;
            // UANodeClass is a Flags enum. A value from the server is normally a single class,
            // while combinations such as All are used for filtering.
            set;
        }

        /// <summary>
        /// Type Id of the reference that was used to reach the node.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UANodeId ReferenceTypeId
        {
            [Description("Type Id of the reference that was used to reach the node.")]
            get;
            // A null reference raises ArgumentNullException. The direction of this reference is
            // given by IsForward.
            set;
        }

        /// <summary>
        /// Type Id of the type of this node. May be a null Id.
        /// </summary>
        /// <remarks>
        /// <para>
        /// See <see cref="UANodeElement.TypeDefinition"/> for details.
        /// </para>
        /// </remarks>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UANodeId TypeDefinition
        {
            // A null reference raises ArgumentNullException. Nodes with no type, such as types
            // themselves, carry a null node Id object here instead.
            [Description("Type Id of the type of this node.")]
            get;
            set;
        }

        /// <summary>
        /// Converts a UANodeElement to a node descriptor.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_UANodeElement")]
        [Description("Converts a UANodeElement to a node descriptor.")]
        UANodeDescriptor ToUANodeDescriptor();
    }
}
