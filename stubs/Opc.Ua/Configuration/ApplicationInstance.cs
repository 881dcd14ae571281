// Stand-in for the OPC UA .NET stack (Opc.Ua.Configuration.ApplicationInstance): loads the client application
// configuration. Security is None only, so the application instance certificate check has nothing to create or
// verify and succeeds.
using System;
using System.IO;

namespace Opc.Ua.Configuration
{
    public class ApplicationInstance
    {
        public string ApplicationName { get; set; }
        public ApplicationType ApplicationType { get; set; } = ApplicationType.Client;
        public string ConfigSectionName { get; set; }
        public ApplicationConfiguration ApplicationConfiguration { get; set; }

        /// <summary>Loads the file that the App.config section <see cref="ConfigSectionName"/> names.</summary>
        public ApplicationConfiguration LoadApplicationConfiguration(bool silent)
        {
            string filePath = ApplicationConfiguration.GetFilePathFromAppConfig(ConfigSectionName);
            if (filePath == null || !File.Exists(filePath))
                throw new ServiceResultException(StatusCodes.BadConfigurationError,
                    "Could not find the configuration file named by the section " + ConfigSectionName + ".");
            ApplicationConfiguration configuration = ApplicationConfiguration.Load(filePath);
            configuration.Validate(ApplicationType);
            ApplicationConfiguration = configuration;
            return configuration;
        }

        public bool CheckApplicationInstanceCertificate(bool silent, ushort minimumKeySize)
        {
            if (ApplicationConfiguration == null)
                throw new ServiceResultException(StatusCodes.BadConfigurationError, "The application configuration is not loaded.");
            return true;
        }
    } // ApplicationInstance
}
