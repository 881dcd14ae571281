/*
 * Holds the Code Contracts pre- and postconditions for ISdkConfigurationProvider.GetConfiguration,
 * which the contract rewriter applies to every implementation through the ContractClassFor link.
 * The method body only assigns defaults, which is what C# requires.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using Opc.Ua;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
	[SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly")]
	[ContractClassFor(typeof(ISdkConfigurationProvider))]
	internal abstract class SdkConfigurationProviderContract : ISdkConfigurationProvider
	{
		#region Interface ISdkConfigurationProvider

		[CanBeNull]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
		Exception ISdkConfigurationProvider.GetConfiguration(Opc.Ua.Configuration.ApplicationInstance sdkApplicationInstance, out ApplicationConfiguration sdkApplicationConfiguration)
		{
			// Under contract checking, a null application instance causes an ArgumentNullException
			// that names the parameter.
			Contract.Requires<ArgumentNullException>(sdkApplicationInstance != null, "sdkApplicationInstance");
			// Exactly one of the two outputs is non-null. On success, the method returns null and
			// sets a configuration. On failure, it returns the exception and the out value is
			// null. A result in which both are null or both are set breaks this postcondition.
			Contract.Ensures(Contract.Result<Exception>() == null && Contract.ValueAtReturn(out sdkApplicationConfiguration) != null || Contract.Result<Exception>() != null && Contract.ValueAtReturn(out sdkApplicationConfiguration) == null);
			// C# requires the out parameter to be assigned before the method returns, even in a
			// contract body.
			sdkApplicationConfiguration = default(ApplicationConfiguration);
			return default(Exception);
		}

		#endregion
	}

} // namespace
