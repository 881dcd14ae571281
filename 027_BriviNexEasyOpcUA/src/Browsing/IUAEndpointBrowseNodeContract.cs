namespace BriviNex.EasyOpc.UA.Browsing
{
    using System.Diagnostics.Contracts;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.EasyOpc.UA.Discovery;

    /// <summary>
    /// Holds the interface's contracts for Code Contracts; it is never instantiated, and the null
    /// return is never seen by callers.
    /// </summary>
    [ContractClassFor(typeof(IUAEndpointBrowseNode))]
    internal abstract class IUAEndpointBrowseNodeContract : IUAEndpointBrowseNode
    {
        public UAEndpointDescriptor EndpointDescriptor
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAEndpointDescriptor>();
                return null;
            }
        }

        /// <summary>
        /// Abstract because this member carries no contract, so the application element may be
        /// null.
        /// </summary>
        public abstract UAApplicationElement ApplicationElement { get; }
    }
}
