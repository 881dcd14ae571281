/*
 * Declares the COM-visible interface that identifies a node in an OPC-UA address space. A node can
 * be identified by a node ID, by a browse path, or by both. Read-only flags report which of the
 * two is present, IsNull reports when neither is, and ArgumentString renders the descriptor as
 * text. Match compares one descriptor with another. GetType and DisplayString are declared again
 * with `new` for COM visibility, and DisplayString has DispId 0.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Contains information necessary to identify a node in OPC address space.
    /// </summary>
    [ComVisible(true), Guid("8687F067-3D6F-41DB-B149-33225CE13A48"), InterfaceKind(ComInterfaceKind.Pure)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [CLSCompliant(false)]
    [ContractClass(typeof(_UANodeDescriptorContract))]
    [Description("Contains information necessary to identify a node in OPC address space.")]
    public interface _UANodeDescriptor
    {
        #region _UA_NodeDescriptorBase

        // System.Object

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [JetBrains.Annotations.CanBeNullAttribute]
        [Description("Gets the Type of the current instance.")]
        new Type GetType();

        // BriviNex.BaseLib

        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        #endregion

        /// <summary>
        /// This is never null. It gives the whole descriptor as a single argument string.
        /// </summary>
        [NotNull]
        string ArgumentString { [Description("The node descriptor in form of an argument string.")] get; }

        /// <summary>
        /// Null is declared an invalid value for this property, so the property itself always holds
        /// an object. HasBrowsePath reports whether that object actually carries a path.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        AddressSpace.UABrowsePath BrowsePath { [Description("Specifies the browse path for the OPC-UA node.")] get; set; }

        /// <summary>
        /// The property is annotated NotNull, so "non-null" in this description refers to the
        /// browse path's content, not to a CLR null reference.
        /// </summary>
        bool HasBrowsePath { [Description("Determines whether there is a non-null browse path in the descriptor.")] get; }

        /// <summary>
        /// Like HasBrowsePath, this checks the node ID's content, because the NodeId property
        /// itself is annotated NotNull.
        /// </summary>
        bool HasNodeId { [Description("Determines whether there is a non-null node ID in the descriptor.")] get; }

        /// <summary>
        /// By the descriptions, this is true exactly when HasNodeId and HasBrowsePath are both
        /// false.
        /// </summary>
        bool IsNull { [Description("Determines whether the node descriptor is null, i.e. specifies neither node ID nor a browse path.")] get; }

        /// <summary>
        /// Null is declared an invalid value for this property in the same way as for BrowsePath.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        AddressSpace.UANodeId NodeId { [Description("A node Id. Stores an identifier for a node in a server's address space, together with a complete namespace URI.")] get; set; }

        #region UANodeDescriptor

        /// <summary>
        /// The parameter is typed object for COM callers but annotated NotNull. A descriptor
        /// matching another is a separate question from object equality.
        /// </summary>
        [Description("Determines whether the node descriptor matches another node descriptor.")]
        bool Match([NotNull] object other);

        #endregion
    }
}
