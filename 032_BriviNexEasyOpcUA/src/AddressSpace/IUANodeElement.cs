using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.AddressSpace
{

////--------------------------------------------------------------------------------
/// <summary>
/// An OPC-UA node in the address space.
/// </summary>
////--------------------------------------------------------------------------------

// This interface as well as this type are not exported to COM, nor marked Serializable.

[ContractClass(typeof(IUANodeElementContract))]
[System.Runtime.InteropServices.ComVisible(false)]
public interface IUANodeElement
{
    //--------------------------------------------------------------------------------
    /// <summary>
    /// Browse name of the node (this string is intended for programmatic use).
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [Description("Browse name of the node (this string is intended for programmatic use).")]
    [DefaultValue(typeof(UAQualifiedName), "")]
    UAQualifiedName BrowseName { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Specifies the browse path for the OPC-UA node.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [Description("Specifies the browse path for the OPC-UA node.")]
    [DefaultValue(typeof(UABrowsePath), "")]
    UABrowsePath BrowsePath { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Node Id of this node.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [Description("Node Id of this node.")]
    [DefaultValue(typeof(UANodeId), "")]
    UANodeId NodeId { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The node has been reached by following a forward reference.
    /// </summary>
    //--------------------------------------------------------------------------------

    [Category("Classification")]
    [Description("The node has been reached by following a forward reference.")]
    [DefaultValue(false)]
    bool IsForward { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The display name of the node (this string is localized and intended to be human readable).
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [Description("The display name of the node (this string is localized and intended to be human readable).")]
    [DefaultValue("")]
    string DisplayName { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The class of the node.
    /// </summary>
    //--------------------------------------------------------------------------------

    [Description("The class of the node.")]
    [DefaultValue(UANodeClass.None)]
    UANodeClass NodeClass { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Type Id of the reference that was used to reach the node.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [Description("Type Id of the reference that was used to reach the node.")]
    [DefaultValue(typeof(UANodeId), "")]
    UANodeId ReferenceTypeId { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Type Id of the type of this node.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [Description("Type Id of the type of this node.")]
    [DefaultValue(typeof(UANodeId), "")]
    UANodeId TypeDefinition { get; }

}
////--------------------------------------------------------------------------------
}
