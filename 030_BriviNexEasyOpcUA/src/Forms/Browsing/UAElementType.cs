using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using Annotations = BriviNex.BaseLib.Annotations;

using BriviNex.BaseLib.ComponentModel;


namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// Specifies various kinds of OPC-UA browsing elements.
    /// </summary>
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_etc")]
    [Guid("D462B6F2-A9A3-4AD4-98EA-28F45003CF9C")]
    [Description("One of element types used in OPC-UA browsing, such as an endpoint, a node, etc.")]
    [Annotations.Designable]
    [Editor("BriviNex.EasyOpc.UA.Design.UAElementTypeEditor, BriviNex.EasyOpcUADesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
    [ComVisible(true)]
    public enum UAElementType
    {
        /// <summary>
        /// No element.
        /// </summary>
        [Description("No element.")]
        [DisplayNameEx("None")]
        None = 0,

        /// <summary>
        /// A host (computer) element.
        /// </summary>
        [Description("A host (computer) element.")]
        [DisplayNameEx("Host")]
        Host = 1,

        /// <summary>
        /// An OPC-UA (server) endpoint element.
        /// </summary>
        [Description("An OPC-UA (server) endpoint element.")]
        [DisplayNameEx("OPC-UA Endpoint")]
        Endpoint = 2,

        /// <summary>
        /// An OPC-UA node in an address space.
        /// </summary>
        [Description("An OPC-UA node in an address space.")]
        [DisplayNameEx("OPC-UA Node")]
        Node = 3,

        /// <summary>
        /// An OPC-UA attribute of a node.
        /// </summary>
        [Description("An OPC-UA attribute of a node.")]
        [DisplayNameEx("OPC-UA Attribute")]
        Attribute = 4,
    }
}
