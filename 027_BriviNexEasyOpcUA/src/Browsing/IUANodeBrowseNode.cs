using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Facets;

namespace BriviNex.EasyOpc.UA.Browsing
{
    /// <summary>
    /// Defines an OPC Unified Architecture node browse node.
    /// </summary>
    [Facet("BriviNex.EasyOpc.UA.Forms.Browsing.IUANodeBrowseNodeContent, BriviNex.EasyOpcUAForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    [ContractClass(typeof(IUANodeBrowseNodeContract))]
    public interface IUANodeBrowseNode
    {
        /// <summary>
        /// Gets the initial node descriptor.
        /// </summary>
        [NotNull]
        UANodeDescriptor NodeDescriptor { get; }

        // ReSharper disable once RedundantNameQualifier.

        /// <summary>
        /// Gets the <see cref="BriviNex.EasyOpc.UA.AddressSpace.UANodeElement"/> object corresponding to the node if known, <b>null</b> otherwise.
        /// </summary>
        [CanBeNull]
        BriviNex.EasyOpc.UA.AddressSpace.UANodeElement NodeElement { get; }

        /// <summary>
        /// Gets the endpoint descriptor, which needs to be combined with node descriptors of this node and its parents,
        /// to obtain full endpoint descriptors of any child nodes.
        /// </summary>
        [NotNull]
        UAEndpointDescriptor EndpointDescriptor { get; }
    }
}
