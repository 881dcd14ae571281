using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;


// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.NetApi.DataAccess
{
    /// <summary>
    /// Provides data for the event that indicates that an OPC-DA server status message was received.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Da",
        Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Api",
        Justification = "NetApi is a tool name, not an acronym.")]
    [SecuritySafeCritical]
    internal class NetApiOpcDaServerStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor for the <see cref="NetApiOpcDaServerStatusEventArgs"/>.
        /// </summary>
        public NetApiOpcDaServerStatusEventArgs([NotNull] NetApiOpcDaServerStatus serverStatus,
            bool serverStatusChanged, bool restoreSubscription, bool serverDisconnected)
        {
            // Only the status is required; the three flags are independent and may take any
            // combination.
            ContractUtils.RequiresNotNull(serverStatus, nameof(serverStatus));

            ServerStatus = serverStatus;
            ServerStatusChanged = serverStatusChanged;
            RestoreSubscription = restoreSubscription;
            ServerDisconnected = serverDisconnected;
        }

        /// <summary>
        /// The <see cref="NetApiOpcDaServerStatus"/> object.
        /// </summary>
        [NotNull]
        public NetApiOpcDaServerStatus ServerStatus { get; private set; }

        /// <summary>
        /// True if the it is necessary to restore subscription.
        /// </summary>
        public bool RestoreSubscription { get; private set; }

        /// <summary>
        /// True if the server has been disconnected.
        /// </summary>
        public bool ServerDisconnected { get; private set; }

        /// <summary>
        /// True if the server status has changed.
        /// </summary>
        public bool ServerStatusChanged { get; private set; }

        /// <summary>
        /// This method verifies invariants on the state of the object,
        /// and is only directly called by debugging code.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // Holds after construction because the constructor rejects a null status.
            Contract.Invariant(ServerStatus != null);
        }
    }
}
