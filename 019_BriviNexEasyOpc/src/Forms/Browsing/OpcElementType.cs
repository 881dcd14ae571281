namespace BriviNex.EasyOpc.Forms.Browsing
{
    /// <summary>
    /// One of element types used in OPC browsing, such as a computer, server, Data Access node, etc.
    /// </summary>
    [global::System.CLSCompliant(true)]
    [global::System.Runtime.InteropServices.Guid("AF618CD5-0B41-4BAD-801E-FE1773F2FD9E")]
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.ComponentModel.Description("One of element types used in OPC browsing, such as a computer, server, Data Access node, etc.")]
    [global::System.ComponentModel.Editor("BriviNex.EasyOpc.Design.OpcElementTypeEditor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(global::System.Drawing.Design.UITypeEditor))]
    [global::BriviNex.BaseLib.Annotations.Designable]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_etc",
        Justification = "ETC is a without period here.")]
    public enum OpcElementType
    {
        /// <summary>
        /// No element.
        /// </summary>
        [global::System.ComponentModel.Description("No element.")]
        [global::BriviNex.BaseLib.ComponentModel.DisplayNameEx("None")]
        None = 0,

        /// <summary>
        /// A computer element.
        /// </summary>
        [global::System.ComponentModel.Description("A computer element.")]
        [global::BriviNex.BaseLib.ComponentModel.DisplayNameEx("Computer")]
        Computer = 1,

        /// <summary>
        /// An OPC server element.
        /// </summary>
        [global::System.ComponentModel.Description("An OPC server element.")]
        [global::BriviNex.BaseLib.ComponentModel.DisplayNameEx("OPC Server")]
        Server = 2,

        /// <summary>
        /// An OPC Data Access node, i.e. a branch or leaf (item).
        /// </summary>
        [global::System.ComponentModel.Description("An OPC Data Access node, i.e. a branch or leaf (item).")]
        [global::BriviNex.BaseLib.ComponentModel.DisplayNameEx("OPC-DA Node")]
        DANode = 3,

        /// <summary>
        /// An OPC Data Access (item) property.
        /// </summary>
        [global::System.ComponentModel.Description("An OPC Data Access (item) property.")]
        [global::BriviNex.BaseLib.ComponentModel.DisplayNameEx("OPC-DA Property")]
        DAProperty = 4,

        /// <summary>
        /// An OPC Data Access (OPC-DA) access path.
        /// </summary>
        [global::System.ComponentModel.Description("An OPC Data Access (OPC-DA) access path.")]
        [global::BriviNex.BaseLib.ComponentModel.DisplayNameEx("OPC-DA Access Path")]
        DAAccessPath = 5,

        /// <summary>
        /// An OPC Alarms&Events event category.
        /// </summary>
        [global::System.ComponentModel.Description("An OPC Alarms&Events event category.")]
        [global::BriviNex.BaseLib.ComponentModel.DisplayNameEx("OPC-A&E Category")]
        AECategory = 6,

        /// <summary>
        /// An OPC Alarms&Events event attribute.
        /// </summary>
        [global::System.ComponentModel.Description("An OPC Alarms&Events event attribute.")]
        [global::BriviNex.BaseLib.ComponentModel.DisplayNameEx("OPC-A&E Attribute")]
        AEAttribute = 7,

        /// <summary>
        /// An OPC Alarms&Events event condition (available on specific event category).
        /// </summary>
        [global::System.ComponentModel.Description("An OPC Alarms&Events event condition (available on specific event category).")]
        [global::BriviNex.BaseLib.ComponentModel.DisplayNameEx("OPC-A&E Condition (on Event Category)")]
        AECategoryCondition = 8,

        /// <summary>
        /// An OPC Alarms&Events event subcondition (available on specific event category).
        /// </summary>
        [global::System.ComponentModel.Description("An OPC Alarms&Events event subcondition (available on specific event category).")]
        [global::BriviNex.BaseLib.ComponentModel.DisplayNameEx("OPC-A&E Subcondition (on Event Category)")]
        AECategorySubcondition = 9,

        /// <summary>
        /// An OPC Alarms&Events event condition (available on specific event source).
        /// </summary>
        [global::System.ComponentModel.Description("An OPC Alarms&Events event condition (available on specific event source).")]
        [global::BriviNex.BaseLib.ComponentModel.DisplayNameEx("OPC-A&E Condition (on Event Source)")]
        AESourceCondition = 10,

        /// <summary>
        /// An OPC Alarms&Events event subcondition (available on specific event source).
        /// </summary>
        [global::System.ComponentModel.Description("An OPC Alarms&Events event subcondition (available on specific event source).")]
        [global::BriviNex.BaseLib.ComponentModel.DisplayNameEx("OPC-A&E Subcondition (on Event Source)")]
        AESourceSubcondition = 11,

        /// <summary>
        /// An OPC Alarms&Events node, i.e. an area or an event source.
        /// </summary>
        [global::System.ComponentModel.Description("An OPC Alarms&Events node, i.e. an area or an event source.")]
        [global::BriviNex.BaseLib.ComponentModel.DisplayNameEx("OPC-A&E Node")]
        AENode = 12,
    }
}
