/*
 * Queries one OPC UA discovery endpoint and turns its answer into a UAApplicationElementCollection
 * keyed by server base URL. The public FindServers builds an SDK endpoint configuration from the
 * client engine's application configuration, applies the discovery timeout, and calls the private
 * FindServers. That method creates a discovery client and asks it for servers. It filters each
 * description through CheckSdkApplicationDescription, when enabled, and
 * IsSdkServerDescriptionEligible, then maps each advertised discovery URL to a base URL. Failures
 * come back as Exception values instead of being thrown, and each sequence of steps stops at its
 * first failure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net;
using System.Security;
using System.ServiceModel;
using Opc.Ua;
using JetBrains.Annotations;

using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Collections.ObjectModel.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;
using BriviNex.EasyOpc.UA.Discovery;
using BriviNex.EasyOpc.UA.Engine;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;


namespace BriviNex.EasyOpc.UA.Toolkit
{
    #region Public Types

    /// <summary>
    /// DiscoveryUrlString and ClientEngine must be set before FindServers, which reads
    /// ClientEngine.SdkApplicationConfiguration and connects to DiscoveryUrlString.
    /// </summary>
    [SecuritySafeCritical]
    internal class UADiscoverySession
    {
        // ------------------------------------------------------------------------
        #region Construction

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UADiscoverySession([NotNull] string discoveryUrlString)
        {
            DiscoveryUrlString = discoveryUrlString;
            // CreateDiscoveryParameters is virtual and called here, so an override runs before a
            // derived constructor's body and cannot rely on fields that body sets.
            DiscoveryParameters = CreateDiscoveryParameters();
        }

        #endregion  // Construction


        // ------------------------------------------------------------------------
        #region Public Properties

        [CanBeNull]
        public UAClientEngine ClientEngine { get; set; }

        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        public string DiscoveryUrlString { get; set; }

        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        public UADiscoveryParameters DiscoveryParameters { get; set; }

        #endregion  // Public Properties


        // ------------------------------------------------------------------------
        #region Public Methods

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [CanBeNull]
        public Exception FindServers([NotNull] string discoveryUriString, UAApplicationTypes applicationTypes,
            [CanBeNull] out UAApplicationElementCollection applicationElementCollection)
        {
            // The out value stays null on every early return; only the success path at the end
            // assigns it.
            applicationElementCollection = null;

            ApplicationConfiguration sdkApplicationConfiguration = this.ClientEngine.SdkApplicationConfiguration;

            EndpointConfiguration sdkEndpointConfiguration = null;
            // The exception returned here is reported to the caller before the configuration is
            // used.
            Exception exception = UAEngineBase.PerformSdkAction(UASdkCallType.Object, "EndpointConfiguration.Create",
                () => sdkEndpointConfiguration = EndpointConfiguration.Create(sdkApplicationConfiguration));
            if (exception != null)
                return exception;

            // The discovery timeout becomes the SDK operation timeout of the endpoint
            // configuration the discovery client is built with.
            sdkEndpointConfiguration.OperationTimeout = this.DiscoveryParameters.DiscoveryTimeout;

            // The private overload does the network query and filtering; the per-description
            // checks run only when DiscoveryParameters.CheckApplicationDescription is true.
            Exception exception1 = FindServers(sdkEndpointConfiguration, sdkApplicationConfiguration, discoveryUriString,
                applicationTypes, this.DiscoveryParameters.CheckApplicationDescription,
                out Dictionary<string, ApplicationDescription> sdkApplicationDescriptionDictionary);

            if (exception1 != null)
                return exception1;

            var serverDescriptionElementCollection = new UAApplicationElementCollection();

            // Each dictionary entry becomes one element pairing a base URL with the first
            // description that advertised it; elements follow the dictionary's enumeration order.
            foreach (var keyValuePair in sdkApplicationDescriptionDictionary)
            {
                string baseUrl = keyValuePair.Key;
                ApplicationDescription sdkApplicationDescription = keyValuePair.Value;

                var serverDescription = new UAApplicationElement(baseUrl, sdkApplicationDescription);
                serverDescriptionElementCollection.AddNew(serverDescription);
            }

            applicationElementCollection = serverDescriptionElementCollection;
            return null;
        }

        #endregion  // Public Methods


        // ------------------------------------------------------------------------
        #region Implementation

        [NotNull]
        protected virtual UADiscoveryParameters CreateDiscoveryParameters()
        {
            // The constructor calls this once; the property can still be replaced afterwards, as
            // UADiscovery does.
            return UADiscoveryParameters.Default;
        }

        /// <summary>
        /// Turns DiscoveryUrlString into a Uri and delegates to the static overload; a malformed
        /// string comes back as a returned UAClientEngineException built with code 1201 and the
        /// string, not as a thrown exception.
        /// </summary>
        [CanBeNull]
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        protected Exception CreateSdkDiscoveryClient([NotNull] EndpointConfiguration sdkEndpointConfiguration,
            [NotNull] ApplicationConfiguration sdkApplicationConfiguration,
            [CanBeNull] out ISdkDiscoveryClient sdkDiscoveryClient)
        {
            sdkDiscoveryClient = null;

            Uri uri;
            try
            {
                uri = new Uri(DiscoveryUrlString);
            }
            catch (UriFormatException exception)
            {
                return UAClientEngineException.Create(1201,
                    exception, DiscoveryUrlString);
            }

            try
            {
                Exception exception1 = CreateSdkDiscoveryClient(uri, sdkEndpointConfiguration,
                    sdkApplicationConfiguration, out sdkDiscoveryClient);

                if (exception1 != null)
                    return exception1;

                // Success
                return null;
            }
            catch (Exception)
            {
                // An exception escaping the static overload first disposes any client already
                // assigned to the out parameter, then is rethrown.
                sdkDiscoveryClient?.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Builds the SDK discovery client in three dependent steps: the message context feeds the
        /// binding factory, and the factory plus the endpoint configuration feed
        /// ToolkitDiscoveryClient.Create. Each step runs through UAEngineBase.PerformSdkAction, and
        /// the first non-null exception is returned.
        /// </summary>
        [CanBeNull]
        public static Exception CreateSdkDiscoveryClient([NotNull] Uri uri,
            [NotNull] EndpointConfiguration sdkEndpointConfiguration,
            [NotNull] ApplicationConfiguration sdkApplicationConfiguration,
            [CanBeNull] out ISdkDiscoveryClient sdkDiscoveryClient)
        {
            sdkDiscoveryClient = null;

            ServiceMessageContext sdkServiceMessageContext = null;
            Exception exception = UAEngineBase.PerformSdkAction(UASdkCallType.Method, "ApplicationConfiguration.CreateMessageContext",
                () => sdkServiceMessageContext = sdkApplicationConfiguration.CreateMessageContext());
            if (exception != null)
                return exception;

            BindingFactory sdkBindingFactory = null;
            exception = UAEngineBase.PerformSdkAction(UASdkCallType.Method, "BindingFactory.Create",
                () => sdkBindingFactory = BindingFactory.Create(sdkApplicationConfiguration, sdkServiceMessageContext));
            if (exception != null)
                return exception;

            ISdkDiscoveryClient sdkTempClient = null;
            // This step is recorded as a Target call and puts the URI into the diagnostics
            // details, so a failed connection attempt names its address.
            exception = UAEngineBase.PerformSdkAction(UASdkCallType.Target, "DiscoveryClient.Create",
                diagnostics => diagnostics.Details = String.Format(CultureInfo.InvariantCulture,
                    "uri = \"{0}\"", uri),
                diagnostics => { },
                () => sdkTempClient = ToolkitDiscoveryClient.Create(uri, sdkBindingFactory, sdkEndpointConfiguration));
            if (exception != null)
                return exception;
            // The client is built into a local and copied to the out parameter only after success,
            // keeping the out value null on every failure return.
            sdkDiscoveryClient = sdkTempClient;
            return null;
        }

        /// <summary>
        /// Returns false if any required part of one description is bad. The checks do not stop at
        /// the first failure, so every problem is logged together with the discovery URI and the
        /// description's index in the server list.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private static bool CheckSdkApplicationDescription([NotNull] ApplicationDescription sdkApplicationDescription,
            [NotNull] string discoveryUriString, int index)
        {
            bool result = true;

            // Application URI; must be an absolute URI with a host name or an IP address.
            string applicationUri = sdkApplicationDescription.ApplicationUri;
            if (String.IsNullOrEmpty(applicationUri))
            {
                UAEngineEventSource.Log.ApplicationDescriptionApplicationUriNullOrEmpty(discoveryUriString, index);
                result = false;
            }
            else if (!Uri.TryCreate(applicationUri, UriKind.Absolute, out Uri uri))
            {
                UAEngineEventSource.Log.ApplicationDescriptionApplicationUriInvalid(discoveryUriString, index, applicationUri);
                result = false;
            }
            else
            {
                // When the parsed URI has no host, the host checks are skipped; a host starting
                // with a digit or '[' is treated as an IP literal and must also parse with
                // IPAddress.TryParse.
                string host = uri.Host;
                if (!String.IsNullOrEmpty(host))
                {
                    if (!UriUtilities.IsHostNameValid(host))
                    {
                        UAEngineEventSource.Log.ApplicationDescriptionApplicationUriHostNameInvalid(discoveryUriString, index, host);
                        result = false;
                    }
                    else if (char.IsDigit(host[0]) || host[0] == '[')
                    {
                        if (!IPAddress.TryParse(host, out IPAddress address))
                        {
                            UAEngineEventSource.Log.ApplicationDescriptionApplicationUriIPAddressInvalid(discoveryUriString, index, host);
                            result = false;
                        }
                    }
                }
            }

            // Product URI; should be non-empty.
            string productUri = sdkApplicationDescription.ProductUri;
            if (String.IsNullOrEmpty(productUri))
            {
                UAEngineEventSource.Log.ApplicationDescriptionProductUriNullOrEmpty(discoveryUriString, index);
                result = false;
            }

            // Application Name; should be non-empty.
            LocalizedText applicationName = sdkApplicationDescription.ApplicationName;
            // A missing application name is only logged and leaves the result unchanged.
            if (LocalizedText.IsNullOrEmpty(applicationName))
            {
                UAEngineEventSource.Log.ApplicationDescriptionApplicationNameNullOrEmpty(discoveryUriString, index);
            }

            // Discovery URIs
            StringCollection sdkDiscoveryUrls = sdkApplicationDescription.DiscoveryUrls;
            // Null discovery URLs fail the description, since FindServers enumerates them
            // afterwards; an empty list passes and simply contributes no base URLs.
            if (sdkDiscoveryUrls == null)
            {
                UAEngineEventSource.Log.ApplicationDescriptionDiscoveryUrlsNull(discoveryUriString, index);
                result = false;
            }
            else if (sdkDiscoveryUrls.Count == 0)
            {
                UAEngineEventSource.Log.ApplicationDescriptionDiscoveryUrlsEmpty(discoveryUriString, index);
                // Not failing this.
            }

            return result;
        }

        /// <summary>
        /// Decides from the server's application type whether it matches the requested flags.
        /// Client and DiscoveryServer entries are also logged, whether or not they are accepted.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private static bool IsSdkServerDescriptionEligible([NotNull] ApplicationDescription sdkServerDescription,
            [NotNull] string discoveryUriString, UAApplicationTypes applicationTypes, int index)
        {
            switch (sdkServerDescription.ApplicationType)
            {
                case ApplicationType.Client:
                    UAEngineEventSource.Log.ApplicationDescriptionApplicationTypeClient(discoveryUriString, index);
                    return (applicationTypes & UAApplicationTypes.Client) != 0;

                case ApplicationType.Server:
                    return (applicationTypes & UAApplicationTypes.Server) != 0;

                case ApplicationType.ClientAndServer:
                    // A ClientAndServer entry passes when applicationTypes shares any bit with
                    // UAApplicationTypes.ClientOrServer.
                    return (applicationTypes & UAApplicationTypes.ClientOrServer) != 0;

                case ApplicationType.DiscoveryServer:
                    UAEngineEventSource.Log
                        .ApplicationDescriptionApplicationTypeDiscoveryServer(discoveryUriString, index);
                    return (applicationTypes & UAApplicationTypes.DiscoveryServer) != 0;

                // Any other application type value is never eligible.
                default:
                    return false;
            }
        }

        /// <summary>
        /// On success, the out dictionary maps base URL to description for every eligible server; a
        /// base URL seen again later keeps its first description.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [CanBeNull]
        private Exception FindServers([NotNull] EndpointConfiguration sdkEndpointConfiguration,
            [NotNull] ApplicationConfiguration sdkApplicationConfiguration, [NotNull] string discoveryUriString,
            UAApplicationTypes applicationTypes, bool checkApplicationDescription,
            [CanBeNull] out Dictionary<string, ApplicationDescription> sdkApplicationDescriptionDictionary)
        {
            sdkApplicationDescriptionDictionary = null;

            ISdkDiscoveryClient sdkDiscoveryClient;
            Exception exception = CreateSdkDiscoveryClient(sdkEndpointConfiguration, sdkApplicationConfiguration,
                out sdkDiscoveryClient);
            if (exception != null)
                return exception;

            ApplicationDescriptionCollection sdkServerDescriptions = null;
            // The using block disposes the client after the single FindServers call, including
            // when that call fails and its exception is returned.
            using (sdkDiscoveryClient)
            {
                Exception exception1 = UAEngineBase.PerformSdkAction(UASdkCallType.Target, "DiscoveryClient.FindServers",
                    () =>
                    {
                        StringCollection serverUris = null;
                        sdkServerDescriptions = sdkDiscoveryClient.FindServers(serverUris);
                    });
                if (exception1 != null)
                    return exception1;
            }

            int sdkServerDescriptionCount = sdkServerDescriptions.Count;

            var applicationDescriptionDictionary =
                new Dictionary<string, ApplicationDescription>();

            // Remembers base URLs already reported as duplicates, so each duplicate is logged once
            // per call however many later descriptions repeat it.
            var suppressedBaseUrlsSet = new HashSet<string>();

            for (int i = 0; i < sdkServerDescriptionCount; i++)
            {
                ApplicationDescription sdkServerDescription = sdkServerDescriptions[i];

                // Failed checks and ineligible types skip the description entirely; the index i
                // identifies it in the log events.
                if (checkApplicationDescription && !CheckSdkApplicationDescription(sdkServerDescription,
                    discoveryUriString, i))
                {
                    continue;
                }

                if (!IsSdkServerDescriptionEligible(sdkServerDescription, discoveryUriString,
                    applicationTypes, i))
                {
                    continue;
                }

                // The current discovery IO says the discovered server is eligible.
                // Let's add all communication URIs provided by this discovery IO.

                foreach (string discoveryUrl in sdkServerDescription.DiscoveryUrls)
                {
                    // For a discovery URI "opc.tcp://host:port/xxx/Discovery", the communication URI is "opc.tcp://host:/xxx".

                    // "Discovery" has 9 characters...
                    string baseUrl = GetServerBaseUrl(discoveryUrl);

                    if (applicationDescriptionDictionary.ContainsKey(baseUrl))
                    {
                        if (!suppressedBaseUrlsSet.Contains(baseUrl))
                        {
                            suppressedBaseUrlsSet.AddNew(baseUrl);
                            UAEngineEventSource.Log.ServerFoundBaseUrlDuplicate(discoveryUriString, baseUrl);
                        }
                    }
                    else
                    {
                        applicationDescriptionDictionary.AddNew(baseUrl, sdkServerDescription);
                    }
                }
            }


            sdkApplicationDescriptionDictionary = applicationDescriptionDictionary;
            return null;
        }

        [NotNull]
        private static string GetServerBaseUrl([NotNull] string discoveryUrl)
        {
            string baseUrl = discoveryUrl;

            // For a discovery URI "opc.tcp://host:port/xxx/Discovery", the communication URI is "opc.tcp://host:/xxx".

            // "Discovery" has 9 characters...
            if (discoveryUrl.EndsWith("/discovery", StringComparison.OrdinalIgnoreCase))
                baseUrl = discoveryUrl.Substring(0, discoveryUrl.Length - "/discovery".Length);

            return baseUrl;
        }

        #endregion  // Implementation
    }

    #endregion  // Public Types
}
