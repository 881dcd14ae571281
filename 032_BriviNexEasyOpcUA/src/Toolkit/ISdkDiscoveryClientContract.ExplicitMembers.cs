/*
 * Declares the Code Contracts postconditions for ISdkDiscoveryClient. Through the ContractClassFor
 * link, each Ensures is applied to every implementation of the interface, so GetEndpoints and
 * FindServers must not return null. The bodies return default values only so that they compile.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security;
using JetBrains.Annotations;
using Opc.Ua;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	[ContractClassFor(typeof(ISdkDiscoveryClient))]
	internal abstract class ISdkDiscoveryClientContract : ISdkDiscoveryClient
	{
		#region Interface ISdkDiscoveryClient

		[NotNull]
		[SecuritySafeCritical]
		EndpointDescriptionCollection ISdkDiscoveryClient.GetEndpoints(StringCollection profileUris)
		{
			// The contract rewriter adds this non-null check to each implementation of
			// GetEndpoints.
			Contract.Ensures(Contract.Result<EndpointDescriptionCollection>() != null);
			return default(EndpointDescriptionCollection);
		}


		[NotNull]
		[SecuritySafeCritical]
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "The SDK is the way it is")]
		ApplicationDescriptionCollection ISdkDiscoveryClient.FindServers(StringCollection serverUris)
		{
			Contract.Ensures(Contract.Result<ApplicationDescriptionCollection>() != null);
			return default(ApplicationDescriptionCollection);
		}

		#endregion

		#region Interface IDisposable

		/// <summary>
		/// Dispose is left abstract because it carries no contract to state.
		/// </summary>
		public abstract void Dispose();

		#endregion
	}
} // namespace
