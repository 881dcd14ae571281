/*
 * Supplies a fresh default ApplicationConfiguration, built inside PerformSdkAction, without
 * reading any file or resource. It always returns null and hands the new object back through the
 * out parameter.
 */
namespace BriviNex.EasyOpc.UA.Toolkit
{
	using System;
	using System.Diagnostics.Contracts;
	using System.Security;
	using Opc.Ua;
	using Opc.Ua.Configuration;
	[SecuritySafeCritical]
	internal class EmptySdkConfigurationProvider : ISdkConfigurationProvider
	{
		[SecuritySafeCritical]
		public Exception GetConfiguration(ApplicationInstance sdkApplicationInstance, out ApplicationConfiguration sdkApplicationConfiguration)
		{
			Contract.Requires<ArgumentNullException>(sdkApplicationInstance != null, "sdkApplicationInstance");
			ApplicationConfiguration sdkTempConfiguration = null;
			var fault = UAEngineBase.PerformSdkAction(UASdkCallType.Object,
				"new ApplicationConfiguration",
				() => sdkTempConfiguration = new ApplicationConfiguration()
			);
			sdkApplicationConfiguration = sdkTempConfiguration;
			return null;
		}
	}
}
