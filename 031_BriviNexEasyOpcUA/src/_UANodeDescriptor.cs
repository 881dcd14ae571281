using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    #region __UANodeDescriptor____Helper class

    /// <summary>
    /// Contains information necessary to identify a node in OPC address space.
    /// </summary>
    [ComVisible(true)]
    [Guid("8687F067-3D6F-41DB-B149-33225CE13A48")]
    [CLSCompliant(false)]
    [InterfaceKind(ComInterfaceKind.Interface)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [Description("Contains information necessary to identify a node in OPC address space.")]
    public interface _UANodeDescriptor
    {
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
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
        /// DispId 0 makes DisplayString the default member for COM and scripting clients.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            [Description("The display string for the current object.")]
            get;
        }
        /// <summary>
        /// The node descriptor in form of an argument string.
        /// </summary>
        [NotNull]
        string ArgumentString
        {
            // Read-only and declared never to return null; it is the descriptor in text form, for
            // use as an argument.
            [Description("The node descriptor in form of an argument string.")]
            get;
        }
        /// <summary>
        /// Specifies the browse path for the OPC-UA node.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UABrowsePath BrowsePath
        {
            // Assigning null throws ArgumentNullException; use HasBrowsePath to tell an empty path
            // from a set one.
            [Description("Specifies the browse path for the OPC-UA node.")]
            get;
            set;
        }
        /// <summary>
        /// Determines whether there is a non-null browse path in the descriptor.
        /// </summary>
        bool HasBrowsePath
        {
            // True only when the browse path is non-null; a descriptor may hold a node ID, a
            // browse path, or both.
            [Description("Determines whether there is a non-null browse path in the descriptor.")]
            get;
        }
        /// <summary>
        /// Determines whether there is a non-null node ID in the descriptor.
        /// </summary>
        bool HasNodeId
        {
            [Description("Determines whether there is a non-null node ID in the descriptor.")]
            get;
        }
        /// <summary>
        /// Determines whether the node descriptor is null, i.e. specifies neither node ID nor a browse path.
        /// </summary>
        bool IsNull
        {
            // True only when the descriptor has neither a node ID nor a browse path, that is, when
            // HasNodeId and HasBrowsePath are both false.
            [Description("Determines whether the node descriptor is null, i.e. specifies neither node ID nor a browse path.")]
            get;
        }
        /// <summary>
        /// A node Id. Stores an identifier for a node in a server's address space, together with a complete namespace URI.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UANodeId NodeId
        {
            // Assigning null throws ArgumentNullException; an absent ID is shown through HasNodeId
            // rather than by null.
            [Description("A node Id. Stores an identifier for a node in a server's address space, together with a complete namespace URI.")]
            get;
            // The identifier is stored with a complete namespace URI rather than a namespace
            // index.
            set;
        }
        /// <summary>
        /// Determines whether the node descriptor matches another node descriptor.
        /// </summary>
        [Description("Determines whether the node descriptor matches another node descriptor.")]
        bool Match([NotNull] object other);
    }

    #endregion __UANodeDescriptor____Helper class
}
