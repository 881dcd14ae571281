/*
 * Loads the OPC UA SDK application configuration through a new ApplicationInstance and returns
 * null instead of throwing when loading fails. The attempt and its result are recorded in a Call
 * diagnostics scope.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Security;
using Opc.Ua;
using Opc.Ua.Configuration;
using BriviNex.BaseLib.Diagnostics;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    [SecuritySafeCritical]
    internal class AppConfigSdkConfigurationProvider : ISdkConfigurationProvider
    {
        public AppConfigSdkConfigurationProvider()
        {
        }

        [SuppressMessage("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke")]
        ApplicationConfiguration ISdkConfigurationProvider.TryGetFromStandard()
        {
            // The argument details are supplied by a delegate that receives the Call and sets its
            // Details, rather than by a prebuilt string.
            using (var call = new Call(null, null, /* DetailsDelayedProvider = */
                delegate (Call diagnostics)
                {
                    diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "loadSilently = {0}", /* 0: */ true);
                }))
            {
                ApplicationConfiguration sdkTempConfiguration = null;
                
                
                try
                {
                    var sdkApplicationInstance = new ApplicationInstance();
                    // The true argument matches the loadSilently value written into the
                    // diagnostics details.
                    sdkTempConfiguration = sdkApplicationInstance.LoadApplicationConfiguration(true);
                }
                catch (System.Exception)
                {
                    // Any exception from creating the instance or loading is swallowed, so the
                    // caller gets null rather than an error.
                    sdkTempConfiguration = null;
                }
                

                // The outcome, including null after a failure, is recorded on the call before the
                // using block disposes it.
                call.SetResult(string.Format(CultureInfo.InvariantCulture, "@ = {0}", /* 0: */ sdkTempConfiguration));
                return sdkTempConfiguration;
            }
        }
    }
}
