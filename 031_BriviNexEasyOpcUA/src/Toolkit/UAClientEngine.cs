/*
 * Finds OPC UA server applications and builds the SDK application instance for the client. Both
 * discovery methods check their arguments, call ExternalConnect, and then read EngineException. If
 * that is set, they return it instead of going on. Otherwise they pass the work to a new helper
 * object set up with the caller's parameters and this engine, and that helper fills the out
 * collection. Null arguments throw, while other failures come back as Exception return values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Runtime.InteropServices;

using Opc.Ua;
using Opc.Ua.Client;
using Opc.Ua.Configuration;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.ComInterop;
using BriviNex.EasyOpc.UA.Discovery;
using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Toolkit
{
/// <remarks/>
[ComVisible(false)]
[SecuritySafeCritical]
[CLSCompliant(false)]
public class UAClientEngine : UAClientEngineBase
{
    /// <summary>
    ///
    /// </summary>
    /// <param name="discoveryHost"></param>
    /// <param name="hostParameters"></param>
    /// <param name="discoveryParameters"></param>
    /// <param name="applicationTypes"></param>
    /// <param name="applicationElementCollection"></param>
    /// <returns></returns>
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
    [CanBeNull]
    public Exception DiscoverApplications([NotNull] string discoveryHost, [NotNull] UAHostParameters hostParameters,
        [NotNull] UADiscoveryParameters discoveryParameters, UAApplicationTypes applicationTypes,
        [CanBeNull] out UAApplicationElementCollection applicationElementCollection)
    {
        if (discoveryHost == null) throw new ArgumentNullException("discoveryHost");
        if (hostParameters == null) throw new ArgumentNullException("hostParameters");
        if (discoveryParameters == null) throw new ArgumentNullException("discoveryParameters");

        // When no application types are asked for, the method returns an empty collection without
        // connecting the engine or contacting any host.
        if (applicationTypes == UAApplicationTypes.None)
        {
            applicationElementCollection = new UAApplicationElementCollection();
            return null;
        }

        ExternalConnect();

        // The out value is cleared after connecting but before the EngineException check, so an
        // engine error leaves the caller with null rather than an empty collection.
        applicationElementCollection = null;

        if (EngineException != null)
            return EngineException;

        // A new host session is built on every call and given this engine. DiscoveryFindServers
        // then fills the out collection and supplies the return value.
        UAHostSession uaHostSession = new UAHostSession(discoveryHost);
        uaHostSession.HostParameters = hostParameters;
        uaHostSession.DiscoveryParameters = discoveryParameters;
        uaHostSession.ClientEngine = this;
        return uaHostSession.DiscoveryFindServers(applicationTypes, out applicationElementCollection);
    }

    /// <summary>
    ///
    /// </summary>
    /// <param name="discoveryUriStrings"></param>
    /// <param name="discoveryParameters"></param>
    /// <param name="applicationTypes"></param>
    /// <param name="applicationElementCollection"></param>
    /// <returns></returns>
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
    [CanBeNull]
    public Exception FindApplications([NotNull] IEnumerable<string> discoveryUriStrings,
        [NotNull] UADiscoveryParameters discoveryParameters, UAApplicationTypes applicationTypes,
        [CanBeNull] out UAApplicationElementCollection applicationElementCollection)
    {
        if (discoveryUriStrings == null) throw new ArgumentNullException("discoveryUriStrings");
        if (discoveryParameters == null) throw new ArgumentNullException("discoveryParameters");

        // Unlike DiscoverApplications, the out value is nulled before connecting, so the None
        // application type gets no special empty result here.
        applicationElementCollection = null;

        // ExternalConnect has to run before EngineException is read, because the check depends on
        // the engine's state after connecting.
        ExternalConnect();

        if (EngineException != null)
            return EngineException;

        UADiscovery uaDiscovery = new UADiscovery();
        uaDiscovery.DiscoveryParameters = discoveryParameters;
        uaDiscovery.ClientEngine = this;
        return uaDiscovery.FindServers(discoveryUriStrings, applicationTypes, out applicationElementCollection);
    }

    /// <summary>
    /// Creates the application certificate and updates configuration.
    /// </summary>
    [CanBeNull]
    public Exception InstallApplication()
    {
        ApplicationInstance applicationInstance;
        {
            // The scoped block keeps the exception local to creation. If creation fails, its error
            // is returned and nothing is destroyed.
            Exception exception = this.MakeSdkApplicationInstance(out applicationInstance);
            if (exception != null)
                return exception;
        }

        // The instance is not kept: it is destroyed right after it is created, and null signals
        // success.
        this.DestroySdkApplicationInstance(applicationInstance);
        return null;
    }

    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    public void UninstallApplication()
    {
    }
}

}
