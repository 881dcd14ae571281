/*
 * Code Contracts class tied to ISdkDiscoveryClient by ContractClassFor, stating that both
 * discovery lookups must return a non-null collection; Dispose stays abstract because it adds no
 * condition.
 */
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;
using Opc.Ua;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	/// <summary>
	/// Contract (of canonical methods) for {<see cref="ISdkDiscoveryClient"/>}.
	/// Toolkit-specific code.
	/// </summary>
	[ContractClassFor(typeof(ISdkDiscoveryClient))]
	internal abstract class ISdkDiscoveryClientContract : ISdkDiscoveryClient
	{
		public abstract void Dispose();

		public EndpointDescriptionCollection GetEndpoints(StringCollection profileUris)
		{
			ContractUtils.EnsuresNotNullResult<EndpointDescriptionCollection>();
			return default(EndpointDescriptionCollection);
		}

		public ApplicationDescriptionCollection FindServers(StringCollection serverUris)
		{
			// The same non-null promise holds for the server lookup, whatever serverUris holds.
			ContractUtils.EnsuresNotNullResult<ApplicationDescriptionCollection>();
			return default(ApplicationDescriptionCollection);
		}
	}
}
