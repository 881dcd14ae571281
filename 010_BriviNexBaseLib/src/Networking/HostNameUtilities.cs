using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Net;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Networking
{
    /// <summary>
    /// Facility for handling host (or computer) names.
    /// </summary>
    [ComVisible(false)]
    public static class HostNameUtilities
    {
        #region LocalDnsHostName property

        /// <summary>
        /// Value used as one of the names that refer to the local machine. It is compared as a host
        /// name, so case rules follow the matching code rather than this literal.
        /// </summary>
        public const string LocalhostName = "localhost";

        /// <summary>
        /// The host name that denotes the local host by default.
        /// </summary>
        public const string DefaultLocalHostName = LocalhostName;
        
        /// <summary>
        /// Gets the DNS name of the local host.
        /// </summary>
        /// <value>
        /// <para>
        /// If the local host has a DNS name, that DNS name is returned.
        /// </para>
        /// <para>
        /// If the local host has no DNS name, both <c>localhost</c> and the local
        /// host name are tried (the local host name is tried twice if the local
        /// host has no DNS name).
        /// </para>
        /// <para>
        /// If the local host cannot be resolved at all (this is a rare case), the local
        /// host name is returned as the last option.
        /// </para>
        /// </value>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "LocalHost")]
        public static string LocalDnsHostName
        {
            // The getter may never return null, even when resolution of the local host fails.
            // Callers may use the result directly as a name without a null check.
            [NotNull]
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);
                string hostName;
                try
                {
                    hostName = Dns.GetHostName();
                }
                catch (System.Net.Sockets.SocketException)
                {
                    hostName = null;
                }
                return string.IsNullOrEmpty(hostName) ? DefaultLocalHostName : hostName;
            }
        }

        #endregion


        #region ThisComputerNames property

        /// <summary>
        /// Gets an enumerable list of host names to which the local host can be
        /// referred.
        /// </summary>
        /// <value>
        /// Returns the DNS name of the local host, <c>localhost</c> and the local
        /// host name.
        /// </value>
        public static IEnumerable<string> ThisComputerNames
        {
            // Callers may enumerate this without a null check. An empty sequence is still a valid
            // result under this contract.
            [NotNull]
            get
            {
                // Because this getter is an iterator, the postcondition covers only the enumerable
                // object. Nothing in the getter body runs until the first MoveNext.
                Contract.Ensures(Contract.Result<IEnumerable<string>>() != null);

                // Each enumeration reads LocalDnsHostName again, so two passes over the sequence
                // can give different values if the DNS state changes between them.
                yield return LocalDnsHostName;
                yield return LocalhostName;
                yield return Dns.GetHostName();
            }
        }

        #endregion


        #region Public methods

        /// <summary>
        /// Converts a host name to its <i>canonical</i> form.
        /// </summary>
        /// <param name="hostName">
        /// Host name.
        /// </param>
        /// <remarks>
        /// <para>
        /// Canonical form of a local host name is the DNS host name. Canonical form
        /// of remote host names is their DNS form.
        /// </para>
        /// </remarks>
        /// <returns>
        /// Host name in canonical form.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull, SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase")]
        public static string Canonicalize([NotNull] string hostName)
        {
            // Null is rejected, but an empty string is allowed here. HostElement uses an empty
            // name as its default and passes it through IsLocal.
            Contract.Requires(hostName != null);
            // Callers rely on getting a string back for every non-null input, so a name that
            // cannot be resolved must still yield some string.
            Contract.Ensures(Contract.Result<string>() != null);

            string canonical = IsLocal(hostName) ? LocalDnsHostName : Resolve(hostName);
            return canonical.ToLowerInvariant();
        }

        /// <summary>
        /// Determines whether a host name refers to a local host.
        /// </summary>
        /// <param name="hostName">
        /// Host name.
        /// </param>
        /// <returns>
        /// True if and only if the host name refers to a local host.
        /// </returns>
        public static bool IsLocal([NotNull] string hostName)
        {
            // The empty string may reach this check from HostElement.IsLocal with the default
            // name, so it must be handled without throwing.
            Contract.Requires(hostName != null);

            // The empty name and "." stand for this computer, as do the loopback names.
            if ((hostName.Length == 0) || (hostName == "."))
                return true;
            if (string.Equals(hostName, LocalhostName, System.StringComparison.OrdinalIgnoreCase))
                return true;
            IPAddress address;
            if (IPAddress.TryParse(hostName, out address) && IPAddress.IsLoopback(address))
                return true;
            return IsThisComputerName(hostName);
        }

        /// <summary>
        /// Determines whether a host name is one of the names of
        /// this computer (local host).
        /// </summary>
        /// <param name="hostName">
        /// Host name.
        /// </param>
        /// <returns>
        /// True if and only if the host name is one of the names of
        /// this computer (local host).
        /// </returns>
        public static bool IsThisComputerName([NotNull] string hostName)
        {
            // Null is not allowed. The string is compared against the names that ThisComputerNames
            // yields.
            Contract.Requires(hostName != null);

            // A name matches in full, or by its first label against the first label of a name of
            // this computer (e.g. "pc1" against "pc1.example.com").
            string shortName = hostName.Split('.')[0];
            foreach (string name in System.Linq.Enumerable.Concat(ThisComputerNames, new[] { System.Environment.MachineName }))
            {
                if (string.Equals(hostName, name, System.StringComparison.OrdinalIgnoreCase))
                    return true;
                if ((shortName.Length != 0) && string.Equals(shortName, name.Split('.')[0], System.StringComparison.OrdinalIgnoreCase)
                    && ((shortName == hostName) || (name.IndexOf('.') < 0)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Determines whether two host name strings identify the same host.
        /// </summary>
        /// <param name="hostName1">
        /// First host name string.
        /// </param>
        /// <param name="hostName2">
        /// Second host name string.
        /// </param>
        /// <returns>
        /// True if and only if the two host name strings identify the same host.
        /// </returns>
        public static bool Match([NotNull] string hostName1, [NotNull] string hostName2)
        {
            // Both arguments must be non-null. Neither may stand for "no host", so callers have to
            // normalise null before calling.
            Contract.Requires(hostName1 != null);
            Contract.Requires(hostName2 != null);

            return string.Equals(Canonicalize(hostName1), Canonicalize(hostName2), System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Converts a host name to its <i>resolved</i> form.
        /// </summary>
        /// <param name="hostName">
        /// Host name.
        /// </param>
        /// <remarks>
        /// <para>
        /// All host names are resolved through DNS. The method is called
        /// <b>Resolve</b> to be consistent with
        /// <see cref="System.Net.Dns.GetHostEntry(string)"/> method.
        /// </para>
        /// </remarks>
        /// <returns>
        /// Host name in resolved form.
        /// </returns>
        [NotNull]
        public static string Resolve([NotNull] string hostName)
        {
            // This may do a DNS lookup. The result must still be non-null when resolution fails.
            Contract.Requires(hostName != null);
            Contract.Ensures(Contract.Result<string>() != null);

            // A name that cannot be resolved is returned as it is.
            try
            {
                string resolved = Dns.GetHostEntry(hostName).HostName;
                return string.IsNullOrEmpty(resolved) ? hostName : resolved;
            }
            catch (System.Net.Sockets.SocketException)
            {
                return hostName;
            }
            catch (System.ArgumentException)
            {
                return hostName;
            }
        }

        #endregion
    }
}
