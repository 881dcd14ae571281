using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Browsing
{
    /// <summary>
    /// Defines an OPC Unified Architecture endpoint browse node.
    /// </summary>
    [ContractClass(typeof(IUAEndpointBrowseNodeContract))]
    public interface IUAEndpointBrowseNode
    {
        /// <summary>
        /// Gets the endpoint descriptor.
        /// </summary>
        [NotNull]
        UAEndpointDescriptor EndpointDescriptor { get; }

        /// <summary>
        /// Gets the <see cref="BriviNex.EasyOpc.UA.Discovery.UAApplicationElement"/> object corresponding to the OPC UA endpoint if applicable (obtained via Local Discovery, for example), <b>null</b> otherwise.
        /// </summary>
        [CanBeNull]
        // ReSharper disable once RedundantNameQualifier
        BriviNex.EasyOpc.UA.Discovery.UAApplicationElement ApplicationElement { get; }
    }
}
