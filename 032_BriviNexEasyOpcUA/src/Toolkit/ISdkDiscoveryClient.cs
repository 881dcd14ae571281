using System;
using System.Diagnostics.Contracts;
using System.Security;
using JetBrains.Annotations;
using Opc.Ua;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	/// <summary>
	/// Abstracts the discovery client of OPC Foundation UA .NET SDK.
	/// </summary>
	[ContractClass(typeof(ISdkDiscoveryClientContract))]
	internal interface ISdkDiscoveryClient : IDisposable
	{
		/// <summary>
		/// Retrieves the endpoints of the server.
		/// </summary>
		/// <param name="profileUris">
		/// Transport profile URIs to filter the endpoints by, or <c>null</c>.
		/// </param>
		[NotNull]
		[SecuritySafeCritical]
		EndpointDescriptionCollection GetEndpoints([CanBeNull] StringCollection profileUris);

		/// <summary>
		/// Retrieves the servers known to the discovery server.
		/// </summary>
		/// <param name="serverUris">
		/// Server URIs to filter the servers by, or <c>null</c>.
		/// </param>
		[SecuritySafeCritical]
		[NotNull]
		ApplicationDescriptionCollection FindServers([CanBeNull] StringCollection serverUris);
	}

} // namespace
