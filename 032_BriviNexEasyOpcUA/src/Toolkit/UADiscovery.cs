/*
 * Carries an optional client engine and the discovery parameters used to look up OPC UA servers.
 * The parameters start from UADiscoveryParameters.Default, and the invariant method keeps them
 * non-null. FormatUriTemplateString and DiscoveryFindServers check preconditions on their inputs
 * and declare non-null results. A server lookup requires ClientEngine to be assigned first.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Discovery;
using BriviNex.EasyOpc.UA.Engine;
using Opc.Ua;
using Opc.Ua.Client;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	internal class UADiscovery
	{
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UADiscovery()
		{
			DiscoveryParameters = UADiscoveryParameters.Default;
		}

		[CanBeNull]
		public UAClientEngine ClientEngine { get; set; }

		[NotNull]
		[InvalidValue(null, typeof(ArgumentNullException))]
		public UADiscoveryParameters DiscoveryParameters { get; set; }

		[NotNull]
		[SuppressMessage("Microsoft.Design", "CA1055:UriReturnValuesShouldNotBeStrings")]
		public static String FormatUriTemplateString([NotNull] String scheme, Int32 port, [NotNull] String path)
		{
			ContractUtils.RequiresNotNull(scheme, "scheme");
			// Port must lie from -1 through 0xFFFF (65535). For example, 4840 passes and 65536
			// fails with ArgumentOutOfRangeException.
			Contract.Requires<ArgumentOutOfRangeException>((-1 <= port) && (port <= 0xFFFF), "value");
			ContractUtils.RequiresNotNull(path, "path");
			ContractUtils.EnsuresNotNullResult<String>();

			return null;
		}

		[NotNull]
		private UADiscoveryResult DiscoveryFindServers([NotNull] String discoveryUriString,
			UAApplicationTypes applicationTypes)
		{
			ContractUtils.RequiresNotNull(discoveryUriString, "discoveryUriString");
			// ClientEngine has no default and may be null, so a lookup made before it is assigned
			// fails this state check with the resource message.
			ContractUtils.RequiresNotNullState(ClientEngine, Resource1.UADiscoverySession_FindServers_ClientEngine_Null);
			ContractUtils.EnsuresNotNullResult<UADiscoveryResult>();

			return null;
		}

		[ContractInvariantMethod]
		[UsedImplicitly]
		private void ObjectInvariant()
		{
			Contract.Invariant(DiscoveryParameters != null);
		}

		/// <summary>
		/// Holds the outcome of one lookup as an exception and an application element collection,
		/// both of which may be null.
		/// </summary>
		private class UADiscoveryResult
		{
			[CanBeNull]
			public Exception Exception { get; set; }

			[CanBeNull]
			public UAApplicationElementCollection ApplicationElementCollection { get; set; }
		}
	}
}
