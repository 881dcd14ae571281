using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Net;
using BriviNex.EasyOpc.UA.Discovery;

namespace BriviNex.EasyOpc.UA.Browsing
{
    /// <summary>
    /// Browse node representing an OPC UA endpoint.
    /// </summary>
    public interface IUAEndpointBrowseNode
    {
        /// <summary>
        /// Gets the endpoint descriptor for the item represented by this browse node.
        /// </summary>
        /// <value>
        /// Endpoint descriptor for identification of the endpoint.
        /// </value>
        [NotNull]
        UAEndpointDescriptor EndpointDescriptor
        {
            // Marked NotNull, so implementations must always return a descriptor even when
            // ApplicationElement is null.
            get;
        }

        /// <summary>
        /// Gets the application element (contained within an OPC UA application) represented by this browse node.
        /// </summary>
        /// <value>
        /// Application element (contained within an OPC UA application) represented by this browse node,
        /// or <b>null</b> if the endpoint cannot be associated with an OPC UA application.
        /// </value>
        [CanBeNull]
        UAApplicationElement ApplicationElement { get; }
    }
}
