/*
 * Loads the SDK application configuration from the file that the application's config file names
 * under the UAClientEngine section. A missing file is not an error: the method returns null and
 * the out value also stays null, so callers must check the out value and not just the return. Load
 * failures come back as the exception returned from PerformSdkAction.
 */
namespace BriviNex.EasyOpc.UA.Toolkit
{
	using System;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Diagnostics.Contracts;
	using System.Globalization;
	using System.IO;
	using System.Security;
	using Opc.Ua;
	using Opc.Ua.Configuration;
	using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;
	[SecuritySafeCritical]
	internal class AppConfigSdkConfigurationProvider : ISdkConfigurationProvider
	{
		[SecuritySafeCritical]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public Exception GetConfiguration(ApplicationInstance sdkApplicationInstance, out ApplicationConfiguration sdkApplicationConfiguration)
		{
			Contract.Requires<ArgumentNullException>(sdkApplicationInstance != null, "sdkApplicationInstance");
			// Set first so that every early return leaves the out value null.
			sdkApplicationConfiguration = null;
			// Load from configuration
			sdkApplicationInstance.ConfigSectionName = "UAClientEngine";
			string filePath = ApplicationConfiguration.GetFilePathFromAppConfig(sdkApplicationInstance.ConfigSectionName);
			bool exists = File.Exists(filePath);
			Trace.WriteLine(String.Format(CultureInfo.InvariantCulture, "OPC UA SDK Application configuration file path is \"{0}\", file exists: {1}", filePath, exists));
			if (!exists)
				return null;
			ApplicationConfiguration sdkTempConfiguration = null;
			var fault = UAEngineBase.PerformSdkAction(UASdkCallType.Verb,
				"ApplicationInstance.LoadApplicationConfiguration",
				diagnostics => diagnostics.Details = String.Format(CultureInfo.InvariantCulture,
					"loadSilently = {0}", true),
				diagnostics => diagnostics.Details = String.Format(CultureInfo.InvariantCulture,
					"@ = {0}", sdkTempConfiguration),
				() => sdkTempConfiguration = sdkApplicationInstance.LoadApplicationConfiguration(true));
			if (fault != null)
				return fault;
			// Assigned only after a load without a fault, so a failed load never exposes a partly
			// built configuration.
			sdkApplicationConfiguration = sdkTempConfiguration;
			return null;
		}
	}
}
