/*
 * Wraps the OPC UA stack's DiscoveryClient so that discovery calls can be made through
 * ISdkDiscoveryClient. Three static Create overloads build a discovery transport channel from a
 * URL and wrap it in a new client. Where the caller passes null, they fill in a default endpoint
 * configuration and binding factory. GetEndpoints and FindServers forward to the base client, and
 * GetEndpoints adds a note to one kind of ArgumentNullException before rethrowing it. Disposing
 * closes the client before base disposal runs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Extensions;
using Opc.Ua;
using Opc.Ua.Client;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    [SuppressMessage("Microsoft.Security", "CA2117:AptcaTypesShouldOnlyExtendAptcaBaseTypes")]
    [ComVisible(false)]
    [SecurityCritical]
    [CLSCompliant(false)]
    public class ToolkitDiscoveryClient : DiscoveryClient, ISdkDiscoveryClient
    {
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public ToolkitDiscoveryClient([NotNull] ITransportChannel channel) : base(channel)
        {
            Contract.Requires<ArgumentNullException>(channel != null);
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [NotNull]
        public static ToolkitDiscoveryClient Create([NotNull] Uri discoveryUrl)
        {
            Contract.Requires<ArgumentNullException>(discoveryUrl != null);

            // This overload takes no configuration, so it always uses a new default
            // EndpointConfiguration; every overload also gives its channel its own new
            // ServiceMessageContext.
            var endpointConfiguration = EndpointConfiguration.Create();
            var channel = DiscoveryChannel.Create(discoveryUrl, endpointConfiguration, new ServiceMessageContext());
            // A null channel becomes a ServiceResultException, so a client is never returned
            // without a transport; each overload repeats this check.
            if (channel == null)
            {
                throw new ServiceResultException("Could not create transport channel for the discovery client.");
            }
            return new ToolkitDiscoveryClient(channel);
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [NotNull]
        public static ToolkitDiscoveryClient Create([NotNull] Uri discoveryUrl,
            [CanBeNull] EndpointConfiguration configuration)
        {
            Contract.Requires<ArgumentNullException>(discoveryUrl != null);

            // A null configuration falls back to the same default the one-argument overload uses.
            if (configuration == null)
                configuration = EndpointConfiguration.Create();

            var channel = DiscoveryChannel.Create(discoveryUrl, configuration, new ServiceMessageContext());
            if (channel == null)
            {
                throw new ServiceResultException("Could not create transport channel for the discovery client.");
            }
            return new ToolkitDiscoveryClient(channel);
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [NotNull]
        public static ToolkitDiscoveryClient Create([NotNull] Uri discoveryUrl, [CanBeNull] BindingFactory bindingFactory,
            [CanBeNull] EndpointConfiguration configuration)
        {
            Contract.Requires<ArgumentNullException>(discoveryUrl != null);

            // The two optional arguments default independently of each other; this overload
            // creates the channel through the binding-factory variant of DiscoveryChannel.Create.
            if (bindingFactory == null)
                bindingFactory = BindingFactory.Default;
            if (configuration == null)
                configuration = EndpointConfiguration.Create();

            var channel = DiscoveryChannel.Create(discoveryUrl, bindingFactory, configuration, new ServiceMessageContext());
            if (channel == null)
            {
                throw new ServiceResultException("Could not create transport channel for the discovery client.");
            }
            return new ToolkitDiscoveryClient(channel);
        }

        /// <summary>
        /// Explicit interface implementation: it is reachable only through an ISdkDiscoveryClient
        /// reference.
        /// </summary>
        [SecuritySafeCritical]
        EndpointDescriptionCollection ISdkDiscoveryClient.GetEndpoints(StringCollection profileUris)
        {
            try
            {
                return base.GetEndpoints(profileUris);
            }
            catch (ArgumentNullException theException)
            {
                MethodBase targetSite = theException.TargetSite;
                if (targetSite != null)
                {
                    // Only an ArgumentNullException raised by a method named EndGetResponse for
                    // its asyncResult parameter gets the timeout hint; any other
                    // ArgumentNullException passes through unchanged.
                    if ((targetSite.Name == "EndGetResponse") && (theException.ParamName == "asyncResult"))
                    {
                        ExceptionExtension.AddDetail(theException,
                            "This error can indicate a timeout while executing the GetEndpoints service.");
                    }
                }
                // A bare throw rethrows the same exception object, which keeps its original stack
                // trace along with the detail just added.
                throw;
            }
        }

        [SecuritySafeCritical]
        ApplicationDescriptionCollection ISdkDiscoveryClient.FindServers(StringCollection serverUris)
        {
            return base.FindServers(serverUris);
        }

        [SecurityCritical]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        protected override void Dispose(bool disposing)
        {
            // Close runs before base disposal, whether disposing is true or false.
            Close();
            base.Dispose(disposing);
        }
    }
}
