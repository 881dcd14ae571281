namespace BriviNex.EasyOpc.UA.Browsing
{
    using System.Diagnostics.Contracts;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.EasyOpc.UA.AddressSpace;

    /// <summary>
    /// Contract-only class bound to the interface, so every implementer promises non-null node and
    /// endpoint descriptors.
    /// </summary>
    [ContractClassFor(typeof(IUANodeBrowseNode))]
    internal abstract class IUANodeBrowseNodeContract : IUANodeBrowseNode
    {
        public UANodeDescriptor NodeDescriptor
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeDescriptor>();
                return null;
            }
        }

        /// <summary>
        /// Abstract and without an ensures clause, because the node details may be missing when
        /// they have not been fetched.
        /// </summary>
        public abstract UANodeElement NodeElement { get; }

        public UAEndpointDescriptor EndpointDescriptor
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAEndpointDescriptor>();
                return null;
            }
        }
    }
}
