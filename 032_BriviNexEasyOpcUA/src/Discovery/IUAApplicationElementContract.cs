/*
 * Contract class tied by ContractClassFor to IUAApplicationElement, declaring for every
 * implementation that each string property of an application element yields a non-null result.
 */
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Discovery
{
    [ContractClassFor(typeof(IUAApplicationElement))]
    abstract class IUAApplicationElementContract : IUAApplicationElement
    {
        public string ApplicationName
        {
            // Returning default(string) only satisfies the compiler; implementations supply the
            // real name.
            get { ContractUtils.EnsuresNotNullResult<string>(); return default(string); }
        }

        /// <summary>
        /// Left abstract with no contract, because the enum-typed ApplicationType cannot be null.
        /// </summary>
        public abstract UAApplicationTypes ApplicationType { get; }

        public string ApplicationUriString
        {
            get { ContractUtils.EnsuresNotNullResult<string>(); return default(string); }
        }

        public string DiscoveryProfileUriString
        {
            get { ContractUtils.EnsuresNotNullResult<string>(); return default(string); }
        }

        public string DiscoveryUriString
        {
            get { ContractUtils.EnsuresNotNullResult<string>(); return default(string); }
        }

        public string GatewayServerUriString
        {
            get { ContractUtils.EnsuresNotNullResult<string>(); return default(string); }
        }

        public string ProductUriString
        {
            get { ContractUtils.EnsuresNotNullResult<string>(); return default(string); }
        }
    }
}
