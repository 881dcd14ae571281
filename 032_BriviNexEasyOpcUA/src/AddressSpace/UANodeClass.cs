using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.AddressSpace
{

////--------------------------------------------------------------------------------
/// <summary>
/// Represents one node class, or a combination of node classes
/// (classes of nodes in OPC Address Space).
/// </summary>
////--------------------------------------------------------------------------------

[CLSCompliant(true)]
[Designable]
[Guid("B4A555F1-E869-4C25-BAB4-4096FF6560CA")]
[ComVisible(true)]
[Description("Represents one node class, or a combination of node classes"
    + @" (classes of nodes in OPC Address Space).")]
[Flags]
public enum UANodeClass
{
    // Bit fields

    //--------------------------------------------------------------------------------
    /// <summary>
    /// No node class (unspecified).
    /// </summary>
    //--------------------------------------------------------------------------------

    [Description("No node class (unspecified).")]
    None = 0x00,

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The Object node class.
    /// </summary>
    //--------------------------------------------------------------------------------

    [Description("The Object node class.")]
    Object = 0x01,

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The Variable node class.
    /// </summary>
    //--------------------------------------------------------------------------------

    [Description("The Variable node class.")]
    Variable = 0x02,

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The Method node class.
    /// </summary>
    //--------------------------------------------------------------------------------

    [Description("The Method node class.")]
    Method = 0x04,

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The ObjectType node class.
    /// </summary>
    //--------------------------------------------------------------------------------

    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
        MessageId = "CheckSpelling_ObjectType")]
    [Description("The ObjectType node class.")]
    ObjectType = 0x08,

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The VariableType node class.
    /// </summary>
    //--------------------------------------------------------------------------------

    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
        MessageId = "CheckSpelling_VariableType")]
    [Description("The VariableType node class.")]
    VariableType = 0x10,

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The ReferenceType node class.
    /// </summary>
    //--------------------------------------------------------------------------------

    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
        MessageId = "CheckSpelling_ReferenceType")]
    [Description("The ReferenceType node class.")]
    ReferenceType = 0x20,

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The DataType node class.
    /// </summary>
    //--------------------------------------------------------------------------------

    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
        MessageId = "CheckSpelling_DataType")]
    [Description("The DataType node class.")]
    DataType = 0x40,

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The View node class.
    /// </summary>
    //--------------------------------------------------------------------------------

    [Description("The View node class.")]
    View = 0x80,

    //--------------------------------------------------------------------------------
    /// <summary>
    /// All node classes combined.
    /// </summary>
    //--------------------------------------------------------------------------------

    [Description("All node classes combined.")]
    All = Object | Variable | Method | ObjectType | VariableType | ReferenceType | DataType | View
}
////--------------------------------------------------------------------------------
}
