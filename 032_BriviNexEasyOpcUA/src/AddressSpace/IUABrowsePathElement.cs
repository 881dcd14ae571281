using System;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.AddressSpace
{

////--------------------------------------------------------------------------------
/// <summary>
/// A single browse path element within an <see cref="UABrowsePath"/> object.
/// </summary>
////--------------------------------------------------------------------------------

// This interface as well as this type are not exported to COM, nor marked Serializable.

[ContractClass(typeof(IUABrowsePathElementContract))]
[System.Runtime.InteropServices.ComVisible(false)]
public interface IUABrowsePathElement
{
    //--------------------------------------------------------------------------------
    /// <summary>
    /// The type of this OPC-UA browse path element.
    /// </summary>
    //--------------------------------------------------------------------------------

    [System.ComponentModel.Category("General")]
    [System.ComponentModel.Description("The type of this OPC-UA browse path element.")]
    UABrowsePathElementType ElementType { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Determines whether subtypes of the specified reference type should be followed.
    /// </summary>
    //--------------------------------------------------------------------------------

    [System.ComponentModel.Category("General")]
    [System.ComponentModel.Description("Determines whether subtypes of the specified reference type should be followed.")]
    bool IncludeSubtypes { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Determines whether this browse path element object is configured.
    /// </summary>
    //--------------------------------------------------------------------------------

    [System.ComponentModel.Category("Classification")]
    [System.ComponentModel.Description("Determines whether this browse path element object is configured.")]
    bool IsConfigured { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Determines whether this browse path element object is null.
    /// </summary>
    //--------------------------------------------------------------------------------

    [System.ComponentModel.Category("Classification")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("Determines whether this browse path element object is null.")]
    bool IsNull { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Determines whether this browse path element should follow an inverse reference.
    /// </summary>
    //--------------------------------------------------------------------------------

    [System.ComponentModel.Description("Determines whether this browse path element should follow an inverse reference.")]
    bool ReferenceIsInverse { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Determines whether the reference type is implied in this browse path element.
    /// </summary>
    //--------------------------------------------------------------------------------

    [System.ComponentModel.Description("Determines whether the reference type is implied in this browse path element.")]
    bool ReferenceTypeImplied { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The, possibly hierarchical, type of reference to follow.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Use this to determine the reference type identified by the browse path element.
    /// </para>
    /// </remarks>
    //--------------------------------------------------------------------------------

    [NotNull]
    [System.ComponentModel.Category("General")]
    [System.ComponentModel.Description("The type of reference to follow.")]
    UANodeId ReferenceTypeId { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The browse name of the target node.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [System.ComponentModel.Category("General")]
    [System.ComponentModel.Description("The browse name of the target node.")]
    UAQualifiedName TargetName { get; }

}
////--------------------------------------------------------------------------------
}
