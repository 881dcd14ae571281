/*
 * Finds OPC-UA servers on one host. It fills the discovery URL templates from the host parameters
 * with the host name, then gives the resulting URLs, the client engine and the discovery
 * parameters to a single UADiscovery run. The result of that run, an exception or null plus a
 * collection, is passed back to the caller.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Discovery;
using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <remarks>
    /// For easier testability, no connecting to real endpoints here.
    /// </remarks>
    internal class UAHostSession : UAHostSessionBase
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAHostSession([NotNull] string host)
            : base(host)
        {
            // Assigned after the base constructor has run, so discovery starts from the default
            // parameters until a caller replaces them.
            DiscoveryParameters = UADiscoveryParameters.Default;
        }

        [NotNull, InvalidValue(null, typeof(System.ArgumentNullException))]
        public UADiscoveryParameters DiscoveryParameters { get; set; }

        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [CanBeNull]
        public Exception DiscoveryFindServers(UAApplicationTypes applicationTypes,
            [CanBeNull] out UAApplicationElementCollection applicationElementCollection)
        {
            // Get discovery endpoint URL strings.
            var discoveryUrlStrings = this.MakeDiscoveryUriStrings(this.Host);
            // An empty template list is treated as a usage error and thrown; failures during
            // discovery itself come back as the return value instead.
            if (discoveryUrlStrings.Length == 0)
                throw new InvalidOperationException("At least one discovery endpoint URL has to be specified.");

            // Create and execute a discovery task that tries to discover all discovery endpoints.
            var discovery = new UADiscovery { ClientEngine = this.ClientEngine, DiscoveryParameters = this.DiscoveryParameters };
            // Passes through whatever FindServers returns, together with the collection it writes
            // to the out parameter.
            return discovery.FindServers(discoveryUrlStrings, applicationTypes,
                out applicationElementCollection);
        }

        [NotNull]
        private string[] MakeDiscoveryUriStrings([NotNull] string discoveryHost)
        {
            return this.HostParameters.DiscoveryUriTemplateStrings
                .Select(discoveryUriTemplateString => discoveryUriTemplateString.Replace("{host}", discoveryHost))
                .ToArray();
        }
    }
}
