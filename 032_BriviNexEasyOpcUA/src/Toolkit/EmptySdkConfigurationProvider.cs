/*
 * Supplies a newly constructed, empty ApplicationConfiguration instead of loading one, so
 * TryGetFromStandard here never returns null.
 */
using System.Security;
using Opc.Ua;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    [SecuritySafeCritical]
    internal class EmptySdkConfigurationProvider : ISdkConfigurationProvider
    {
        public EmptySdkConfigurationProvider()
        {
        }

        ApplicationConfiguration ISdkConfigurationProvider.TryGetFromStandard()
        {
            ApplicationConfiguration sdkTempConfiguration = null;
            
            
                // Each call builds a new object.
                sdkTempConfiguration = new ApplicationConfiguration();
            

            return sdkTempConfiguration;
        }
    }
}
