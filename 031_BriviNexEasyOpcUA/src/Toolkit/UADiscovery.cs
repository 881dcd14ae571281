/*
 * Runs OPC UA server discovery against a list of discovery URIs and reduces the outcomes to one
 * exception and one application collection. FindServers hands each URI to DiscoveryFindServers.
 * That method builds a fresh UADiscoverySession that carries this object's ClientEngine and
 * DiscoveryParameters, and wraps its outcome in a UADiscoveryResult. FullyParallel.That receives
 * the per-URI function, a success test on each result, and a parallelism value chosen from
 * DiscoveryParameters.ParallelDiscovery. The single result it yields supplies both the out
 * collection and the return value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Testing;

using BriviNex.EasyOpc.UA.Discovery;
using BriviNex.EasyOpc.UA.Engine;


namespace BriviNex.EasyOpc.UA.Toolkit
{
    #region Private Types

    internal partial class UADiscovery
    {
        #region Auxiliary Classes

        /// <summary>
        /// Holds one URI's outcome: DiscoveryFindServers sets either Exception with a null
        /// collection, or the collection with a null Exception.
        /// </summary>
        private class UADiscoveryResult
        {
            #region Public Properties

            [CanBeNull]
            public Exception Exception { get; set; }
            [CanBeNull]
            public UAApplicationElementCollection ApplicationElementCollection { get; set; }

            #endregion
        }

        #endregion
    }

    #endregion  // Private Types

    #region Public Types

    internal partial class UADiscovery
    {
        // ------------------------------------------------------------------------
        #region Construction

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UADiscovery()
        {
            // Parameters start at the shared defaults; each session created later receives
            // whatever value this property holds at that moment.
            DiscoveryParameters = UADiscoveryParameters.Default;
        }

        #endregion  // Construction


        // ------------------------------------------------------------------------
        #region Public Properties

        [CanBeNull]
        public UAClientEngine ClientEngine { get; set; }

        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        public UADiscoveryParameters DiscoveryParameters { get; set; }

        #endregion  // Public Properties


        // ------------------------------------------------------------------------
        #region Public Methods

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public Exception FindServers([NotNull] IEnumerable<string> discoveryUriStrings,
            UAApplicationTypes applicationTypes, [CanBeNull] out UAApplicationElementCollection applicationElementCollection)
        {
            // The sequence is enumerated once into a list so it can be counted and handed on; a
            // null sequence makes ToList throw ArgumentNullException.
            List<string> discoveryUriStringList = discoveryUriStrings.ToList();

            // Check if no discovery URIs were given.
            if (discoveryUriStringList.Count == 0)
            {
                // An empty URI list is not an error: the caller gets an empty collection and a
                // null exception.
                applicationElementCollection = new UAApplicationElementCollection();
                return null;
            }

            // There are some discovery URIs to go through.  Be it parallel or sequential.
            bool parallelDiscovery = DiscoveryParameters.ParallelDiscovery;
            // ParallelDiscovery true passes 0 and false passes -1; what these values do is decided
            // inside FullyParallel.That.
            int maxDegreeOfParallelism = parallelDiscovery ? 0 : -1;

            // For each discovery URI, Find Servers...
            UADiscoveryResult uaDiscoveryResult = FullyParallel.That(discoveryUriStringList,
                uriString =>
                {
                    return DiscoveryFindServers(uriString, applicationTypes);
                },
                result => result.Exception == null,
                maxDegreeOfParallelism);

            // The exception is returned rather than thrown, so callers must check it; when the
            // chosen result came from a failure, the out collection is null.
            applicationElementCollection = uaDiscoveryResult.ApplicationElementCollection;
            return uaDiscoveryResult.Exception;
        }

        [NotNull, SuppressMessage("Microsoft.Design", "CA1055:UriReturnValuesShouldNotBeStrings")]
        public static string FormatUriTemplateString([NotNull] string scheme, int port, [NotNull] string path)
        {
            return String.Format(CultureInfo.InvariantCulture,
                port != -1 ? "{0}://{{host}}:{1}/{2}" : "{0}://{{host}}/{2}",
                scheme, port, path);
        }

        #endregion  // Public Methods


        // ------------------------------------------------------------------------
        #region Implementation

        [NotNull]
        private UADiscoveryResult DiscoveryFindServers([NotNull] string discoveryUriString,
            UAApplicationTypes applicationTypes)
        {
            // A new session per URI, so parallel calls share no session state; the session's own
            // default parameters are replaced by this object's.
            var uaDiscoverySession = new UADiscoverySession(discoveryUriString)
            {
                ClientEngine = ClientEngine,
                DiscoveryParameters = DiscoveryParameters,
            };

            // The same URI is both the session's DiscoveryUrlString and the argument passed here:
            // the client connects to the first, and log events name the second.
            Exception exception = uaDiscoverySession.FindServers(discoveryUriString, applicationTypes,
                out UAApplicationElementCollection serverDescriptionElementCollection0);

            if (exception != null)
                return new UADiscoveryResult { ApplicationElementCollection = null, Exception = exception };

            return new UADiscoveryResult { ApplicationElementCollection = serverDescriptionElementCollection0, 
                Exception = null };
        }


        #endregion  // Implementation
    }
}
#endregion  // Public Types
