using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// Specifies a node class, or a combination of node classes (classes of nodes in OPC Address Space).
    /// </summary>
    [ComVisible(true)]
    [Description("Represents one node class, or a combination of node classes (classes of nodes in OPC Address Space).")]
    [Guid("b4a555f1-e869-4c25-bab4-4096ff6560ca")]
    [BriviNex.BaseLib.Annotations.Designable]
    [Flags]
    [CLSCompliant(true)]
    public enum UANodeClass
    {
        /// <summary>
        /// Unspecified node class.
        /// </summary>
        [Description("No node class (unspecified).")]
        None = 0,

        /// <summary>
        /// The Object node class.
        /// </summary>
        [Description("The Object node class.")]
        Object = 1,

        /// <summary>
        /// The Variable node class.
        /// </summary>
        [Description("The Variable node class.")]
        Variable = 2,

        /// <summary>
        /// The Method node class.
        /// </summary>
        [Description("The Method node class.")]
        Method = 4,

        /// <summary>
        /// The ObjectType node class.
        /// </summary>
        [Description("The ObjectType node class.")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ObjectType")]
        ObjectType = 8,

        /// <summary>
        /// The VariableType node class.
        /// </summary>
        [Description("The VariableType node class.")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_VariableType")]
        VariableType = 16,

        /// <summary>
        /// The ReferenceType node class.
        /// </summary>
        [Description("The ReferenceType node class.")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ReferenceType")]
        ReferenceType = 32,

        /// <summary>
        /// The DataType node class.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_DataType")]
        [Description("The DataType node class.")]
        DataType = 64,

        /// <summary>
        /// The View node class.
        /// </summary>
        [Description("The View node class.")]
        View = 128,

        /// <summary>
        /// All node classes combined.
        /// </summary>
        [Description("All node classes combined.")]
        All = 0xFF,
    }
}
