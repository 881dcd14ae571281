using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Facets;
using BriviNex.BaseLib.Net;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.BaseLib;
namespace BriviNex.EasyOpc.UA.Browsing
{
    /// <summary>
    /// Browse node representing an OPC UA node.
    /// </summary>
    [Facet(
        "BriviNex.EasyOpc.UA.Forms.Browsing.IUANodeBrowseNodeContent, BriviNex.EasyOpcUAForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
        typeof(IContent),
        "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    public interface IUANodeBrowseNode
    {
        /// <summary>
        /// Gets the node descriptor for the item represented by this browse node.
        /// </summary>
        /// <value>
        /// Node descriptor for identification of the node.
        /// </value>
        [NotNull]
        UANodeDescriptor NodeDescriptor
        {
            // Marked NotNull, so implementations must always return a descriptor, even when
            // NodeElement is null.
            get;
        }

        /// <summary>
        /// Gets the node element represented by this browse node.
        /// </summary>
        [CanBeNull]
        UANodeElement NodeElement
        {
            // May be null, so callers needing node details must check it and fall back to
            // NodeDescriptor.
            get;
        }

        /// <summary>
        /// Gets the endpoint descriptor for the item represented by this browse node.
        /// </summary>
        /// <value>
        /// Endpoint descriptor for identification of the endpoint.
        /// </value>
        [NotNull]
        UAEndpointDescriptor EndpointDescriptor
        {
            // The endpoint the node belongs to; NotNull, so a node is never detached from its
            // endpoint.
            get;
        }
    }
}
