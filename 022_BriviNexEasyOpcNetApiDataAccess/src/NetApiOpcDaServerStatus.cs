using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Security;

using Opc.Da;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;


// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.NetApi.DataAccess
{
    /// <summary>
    /// Represents the status of an OPC-DA server, and exceptions that occurred during status determination.
    /// </summary>
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase", Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Api", Justification = "NetApi is a tool name, not an acronym.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Da", Justification = "Reviewed. Suppression is OK here.")]
    [SecuritySafeCritical]
    internal class NetApiOpcDaServerStatus
    {
        /// <summary>
        /// Null when the status came from the server itself rather than from a failed attempt to
        /// read it.
        /// </summary>
        [CanBeNull]
        private readonly Exception _exception;

        [CanBeNull]
        private readonly string _serverStatusInfo;

        // ReSharper disable once NotNullMemberIsNotInitialized
        private NetApiOpcDaServerStatus()
        {
            // The parameterless constructor backs only the shared Unrecognized instance, so every
            // field is left at its empty value.
            _exception = null;
            _serverStatusInfo = null;
            ServerState = NetApiOpcDaServerState.Unrecognized;
        }

        /// <summary>
        /// Constructor with OPC status information.
        /// </summary>
        /// <param name="shutdownInfo"></param>
        public NetApiOpcDaServerStatus([CanBeNull] string shutdownInfo)
        {
            // A shutdown notice carries text but no exception, so IsOk is false here because the
            // state is Shutdown, not because of an error.
            _exception = null;
            _serverStatusInfo = shutdownInfo;
            ServerState = NetApiOpcDaServerState.Shutdown;
        }

        /// <summary>
        /// Constructor with OPC-DA.NET server status.
        /// </summary>
        /// <param name="serverStatus"></param>
        public NetApiOpcDaServerStatus([NotNull] NetApiOpcDaServerStatus serverStatus)
        {
            ContractUtils.RequiresNotNull(serverStatus, nameof(serverStatus));
        }

        /// <summary>
        /// Constructor with OPC-DA.NET server status.
        /// </summary>
        /// <param name="serverStatus"></param>
        public NetApiOpcDaServerStatus([NotNull] ServerStatus serverStatus)
        {
            ContractUtils.RequiresNotNull(serverStatus, nameof(serverStatus));
        }

        /// <summary>
        /// Constructor with exception that occurred while obtaining the status.
        /// </summary>
        /// <param name="exception">The exception.</param>
        public NetApiOpcDaServerStatus([NotNull] Exception exception)
        {
            ContractUtils.RequiresNotNull(exception, nameof(exception));
        }

        /// <summary>
        /// True if the status is "ok".
        /// </summary>
        public bool IsOk
        {
            // Both conditions must hold: a Running state with a stored exception still counts as
            // not ok.
            get { return _exception == null && ServerState == NetApiOpcDaServerState.Running; }
        }

        /// <summary>
        /// The OPC-DA.NET API <see cref="NetApiOpcDaServerState"/> enumeration.
        /// </summary>
        public NetApiOpcDaServerState ServerState { get; private set; }

        /// <summary>
        /// Exception that corresponds to the current state, value <c>null</c> if there is none.
        /// </summary>
        [CanBeNull]
        public Exception StatusException
        {
            // A new exception object is built on every read, so callers must not compare results
            // by reference.
            get
            {
                if (IsOk)
                    return null;
                // A stored exception takes precedence over the state, because the state could not
                // be determined at all.
                if (_exception != null)
                    return new NetApiException(Resource1.NetApiOpcDaServerStatus_CannotDetermineStatus_Text,
                        _exception);
                // A missing info string is shown as "-" so the formatted message never contains an
                // empty slot.
                return new NetApiException(string.Format(
                    CultureInfo.CurrentCulture,
                    Resource1.NetApiOpcDaServerStatus_StatusIsBad_TextFormat,
                    ServerState,
                    _serverStatusInfo ?? "-"));
            }
        }

        /// <summary>
        /// Common status information.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public static readonly NetApiOpcDaServerStatus Unrecognized = new NetApiOpcDaServerStatus();

        #region Equality, Comparing, Formatting

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns><c>true</c> if the specified object is equal to the current object; otherwise, <c>false</c>.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // The type check uses exact runtime types, so a derived status never equals a base
            // one.
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals((NetApiOpcDaServerStatus) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type, suitable for use
        /// in hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>A hash code for the current <see cref="T:System.Object"/>.</returns>
        public override int GetHashCode()
        {
            // The multiplier 397 is odd, so a step shifts bits without losing them. For example,
            // with hash 0 and info hash 5, the step gives 0*397 ^ 5 = 5.
            var hashCode = _exception != null ? _exception.GetHashCode() : 0;
            hashCode = (hashCode*397) ^ (_serverStatusInfo != null ? _serverStatusInfo.GetHashCode() : 0);
            hashCode = (hashCode*397) ^ (int) ServerState;
            return hashCode;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns></returns>
        [SecuritySafeCritical]
        public override string ToString()
        {
            // The info string is joined with a bare comma but the exception with a comma and
            // space, so a parser must not expect uniform separators.
            return "State: " + ServerState
                   + ((_serverStatusInfo != null) ? "," + _serverStatusInfo : "")
                   + ((_exception != null) ? ", " + _exception.Message : "")
                ;
        }

        /// <summary>
        /// Returns true if the two descriptors are same.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool IsSame([CanBeNull] NetApiOpcDaServerStatus other)
        {
            // IsSame compares by content, not by exception identity, so two separately caught but
            // equivalent errors count as the same status.
            if (ReferenceEquals(null, other))
                return false;
            if (ReferenceEquals(this, other))
                return true;
            if (ServerState != other.ServerState)
                return false;
            if (!string.Equals(_serverStatusInfo, other._serverStatusInfo))
                return false;

            // Compare exceptions - WORKAROUND because of recent back-compatibility issue.
            Exception first = _exception;
            // Exceptions match when type, HResult and Message match at each level of the
            // InnerException chain.
            Exception otherException = other._exception;
            // I will protect myself from an exception in the input that would have a cyclic inner exception.
            const int inspectionLimit = 10;
            // At most ten levels are checked, so a cyclic chain of inner exceptions cannot loop
            // forever; chains equal for ten levels are treated as the same.
            for (int i = 0; i < inspectionLimit; i++)
            {
                // The chains match only when both end at the same depth; one ending earlier makes
                // them differ.
                if (first == null) return otherException == null;
                if (otherException == null) return false;
                if (first.GetType() != otherException.GetType())
                    return false;
                if (first.HResult != otherException.HResult)
                    return false;
                if (!string.Equals(first.Message, otherException.Message))
                    return false;

                first = first.InnerException;
                otherException = otherException.InnerException;
            }
            return true;
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        protected bool Equals([NotNull] NetApiOpcDaServerStatus other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));
            return false;
        }

        #endregion
    }
}
