/*
 * Declares the COM-visible record of one node found in a server's address space. The record holds
 * the node's identity (NodeId, BrowseName, BrowsePath), how it was reached (ReferenceTypeId,
 * IsForward) and what it is (NodeClass, TypeDefinition, DisplayName). Every property except
 * DisplayString is writable, so a caller can fill or adjust the record, and ToUANodeDescriptor
 * turns it into a UANodeDescriptor. The Guid and the member order fix the COM identity and vtable
 * layout, so members must not be reordered or inserted.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// Contains information gathered about a node in OPC server's address space.
    /// </summary>
    [ComVisible(true)]
    [CLSCompliant(false)]
    [Guid("6D3A4DCC-A15C-43B6-9472-3BF8339144E9")]
    [Description("Contains information gathered about a node in OPC server's address space.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [ContractClass(typeof(_UANodeElementContract))]
    [InterfaceKind(ComInterfaceKind.Dual)]
    public interface _UANodeElement
    {
        /// <summary>
        /// Redeclared with new because members inherited from object are not reachable through a
        /// COM interface.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        new Type GetType();

        /// <summary>
        /// DispId 0 makes this the default member that late-bound clients read when they use the
        /// object as a value.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        /// <summary>
        /// Null is declared invalid here, with ArgumentNullException expected, and the same rule
        /// holds for BrowsePath, NodeId, ReferenceTypeId and TypeDefinition.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UAQualifiedName BrowseName { [Description("Browse name of the node (this string is intended for programmatic use).")] get; set; }

        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UABrowsePath BrowsePath { [Description("Specifies the browse path for the OPC-UA node.")] get; set; }

        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UANodeId NodeId { [Description("Node Id of this node.")] get; set; }

        /// <summary>
        /// False means the node was reached through an inverse reference rather than a forward one.
        /// </summary>
        bool IsForward { [Description("The node has been reached by following a forward reference.")] get; set; }

        /// <summary>
        /// The getter is annotated never null while the setter accepts null, so a null assignment
        /// must still read back as a non-null string.
        /// </summary>
        [NotNull]
        string DisplayName { [Description("The display name of the node (this string is localized and intended to be human readable).")] get; [CanBeNull] set; }

        UANodeClass NodeClass { [Description("The class of the node.")] get; set; }

        /// <summary>
        /// Describes the reference that led to this node during browsing; TypeDefinition below
        /// gives the node's own type.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UANodeId ReferenceTypeId { [Description("Type Id of the reference that was used to reach the node.")] get; set; }

        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UANodeId TypeDefinition { [Description("Type Id of the type of this node.")] get; set; }

        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_UANodeElement")]
        [Description("Converts a UANodeElement to a node descriptor.")]
        UANodeDescriptor ToUANodeDescriptor();
    }
}
