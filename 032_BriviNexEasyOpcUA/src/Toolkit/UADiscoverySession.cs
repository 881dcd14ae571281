/*
 * Describes a discovery session for one discovery URL string. It carries an optional client
 * engine, the URL string and discovery parameters, and the invariant method requires the URL
 * string and the parameters to be non-null. The constructor rejects a null URL argument. The
 * static helpers check their SDK description, URI string and index arguments before returning.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Discovery;
using BriviNex.EasyOpc.UA.Engine;
using Opc.Ua;
using Opc.Ua.Client;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	[SecuritySafeCritical]
	internal class UADiscoverySession
	{
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UADiscoverySession([NotNull] String discoveryUrlString)
		{
			ContractUtils.RequiresNotNull(discoveryUrlString, "discoveryUrlString");
		}

		[CanBeNull]
		public UAClientEngine ClientEngine { get; set; }

		[NotNull]
		[InvalidValue(null, typeof(ArgumentNullException))]
		public String DiscoveryUrlString { get; set; }

		[NotNull]
		[InvalidValue(null, typeof(ArgumentNullException))]
		public UADiscoveryParameters DiscoveryParameters { get; set; }

		/// <summary>
		/// Virtual, so a derived session can supply its own parameters. Its contract demands a
		/// non-null result.
		/// </summary>
		[NotNull]
		protected virtual UADiscoveryParameters CreateDiscoveryParameters()
		{
			ContractUtils.EnsuresNotNullResult<UADiscoveryParameters>();

			return null;
		}

		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static Boolean CheckSdkApplicationDescription([NotNull] ApplicationDescription sdkApplicationDescription,
			[NotNull] String discoveryUriString, Int32 index)
		{
			ContractUtils.RequiresNotNull(sdkApplicationDescription, "sdkApplicationDescription");
			ContractUtils.RequiresNotNull(discoveryUriString, "discoveryUriString");
			// Index must be zero or greater: 0 is accepted and -1 fails the contract. The
			// eligibility check below keeps the same rule.
			Contract.Requires(index >= 0);

			return false;
		}

		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static Boolean IsSdkServerDescriptionEligible([NotNull] ApplicationDescription sdkServerDescription,
			[NotNull] String discoveryUriString, UAApplicationTypes applicationTypes, Int32 index)
		{
			ContractUtils.RequiresNotNull(sdkServerDescription, "sdkServerDescription");
			ContractUtils.RequiresNotNull(discoveryUriString, "discoveryUriString");
			Contract.Requires(index >= 0);

			return false;
		}

		[NotNull]
		private static String GetServerBaseUrl([NotNull] String discoveryUrl)
		{
			// A null discovery URL is rejected, and the contract also promises a non-null string
			// back.
			ContractUtils.RequiresNotNull(discoveryUrl, "discoveryUrl");
			ContractUtils.EnsuresNotNullResult<String>();

			return null;
		}

		[ContractInvariantMethod]
		[UsedImplicitly]
		private void ObjectInvariant()
		{
			// Both properties have public setters that declare null invalid, so this invariant
			// holds only while every assignment keeps them non-null.
			Contract.Invariant(DiscoveryUrlString != null);
			Contract.Invariant(DiscoveryParameters != null);
		}
	}
}
