using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Net;
using System.Security;

using Opc.Da;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

using BriviNex.EasyOpc.DataAccess;


// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.NetApi.DataAccess
{
    /// <summary>
    /// Represents a cache of OPC server instances that are instances of the <see cref="NetApiOpcDaServer"/> class.
    /// </summary>
    [SecuritySafeCritical]
    internal partial class NetApiOpcServerCache : IDisposable
    {
        #region Construction and Destruction

        /// <summary>
        /// Destructor.
        /// </summary>
        ~NetApiOpcServerCache()
        {
            // Dispose of this instance from the finalizer.
            Dispose(false);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Creates the cached instance for a <see cref="NetApiOpcDaServerLink"/> object with the specified key values.
        /// </summary>
        /// <param name = "serverDescriptor">The server descriptor part of the key.</param>
        /// <param name = "netApiEasyDaClient">Client to create the object with.</param>
        /// <returns>The newly created cached instance of a <see cref="NetApiOpcDaServerLink"/> object.</returns>
        [NotNull]
        public NetApiOpcDaServerLink CreateOpcServerLink(
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] NetApiEasyDAClient netApiEasyDaClient)
        {
            // Both key parts are required, and the result is promised to be non-null.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(netApiEasyDaClient, nameof(netApiEasyDaClient));
            ContractUtils.EnsuresNotNullResult<NetApiOpcDaServerLink>();

            return default(NetApiOpcDaServerLink);
        }

        /// <summary>
        /// Creates the cached instance for a <see cref="NetApiOpcDaServerLink"/> object with the specified key values
        /// and with the specified server status change event handler.
        /// </summary>
        /// <param name = "serverDescriptor">The server descriptor part of the key.</param>
        /// <param name = "netApiEasyDaClient">Client to create the object with.</param>
        /// <param name="serverStatusChanged">Equal parameter of <see cref="NetApiOpcDaServerLink"/> constructor.</param>
        /// <returns>The newly created cached instance of a <see cref="NetApiOpcDaServerLink"/> object.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public NetApiOpcDaServerLink CreateOpcServerLink(
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] NetApiEasyDAClient netApiEasyDaClient,
            [CanBeNull] Action<object, NetApiOpcDaServerStatusEventArgs> serverStatusChanged)
        {
            // A null handler is allowed and means no status change callback.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(netApiEasyDaClient, nameof(netApiEasyDaClient));
            ContractUtils.EnsuresNotNullResult<NetApiOpcDaServerLink>();

            return default(NetApiOpcDaServerLink);
        }

        /// <summary>
        /// See <see cref="IDisposable.Dispose"/>
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize runs after the dispose work, so the finalizer still runs if
            // Dispose(true) throws.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion // Public methods

        #region Private declarations

        /// <summary>
        /// Destroys an OPC server instance and all OPC items on it.
        /// </summary>
        private void DestroyOpcServer([NotNull] NetApiOpcDaServer server)
        {
            // The server must be non-null; its items are removed together with it.
            ContractUtils.RequiresNotNull(server, nameof(server));
        }

        /// <summary>
        /// This method verifies invariants on the state of the object,
        /// and is only directly called by debugging code.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // The servers map is created at field initialization and is readonly, so it is never
            // null.
            Contract.Invariant(_servers != null);
        }

        /// <summary>
        /// This method verifies invariants on class level,
        /// and is only directly called by debugging code.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private static void ClassInvariant()
        {
        }

        /// <summary>
        /// Assigning null is declared invalid and reported as ArgumentNullException, although the
        /// field is public and writable.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public static NetApiOpcServerCache GlobalNetApiOpcServerCache =
            // ReSharper disable once AssignNullToNotNullAttribute
            new NetApiOpcServerCache();

        /// <summary>
        /// Servers are keyed by descriptor plus isolation GUID, so one descriptor can map to
        /// several isolated server instances.
        /// </summary>
        [NotNull]
        private readonly Dictionary<NetApiOpcServerKey, NetApiOpcDaServer>
            _servers = new Dictionary<NetApiOpcServerKey, NetApiOpcDaServer>();

        [CanBeNull]
        private readonly WebProxy _proxy;

        // ReSharper disable once NotNullMemberIsNotInitialized
        public NetApiOpcServerCache()
        {
        }

        #endregion // Private

        #region Private Fields

        /// <summary>
        /// An int instead of a bool so the dispose entry can be claimed atomically with
        /// Interlocked, which works on int but not on bool.
        /// </summary>
        private int _disposeEntered = 0; // 0 = false, 1 = true
        private volatile bool _disposed;

        #endregion // Private Fields
    }
}
