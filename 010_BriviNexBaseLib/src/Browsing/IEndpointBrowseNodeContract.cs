/*
 * Code Contracts class for IEndpointBrowseNode: it requires EndpointDescriptor never to return
 * null, while ApplicationName, left abstract, has no condition.
 */
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Browsing
{
    [ContractClassFor(typeof(IEndpointBrowseNode))]
    internal abstract class IEndpointBrowseNodeContract : IEndpointBrowseNode
    {
        public EndpointDescriptor EndpointDescriptor
        {
            get
            {
                // The contract tools read this Ensures call; the null return only lets the getter
                // compile.
                ContractUtils.EnsuresNotNullResult<EndpointDescriptor>();
                return null;
            }
        }

        public abstract string ApplicationName { get; }
    }
}
