#region Using Directives

using JetBrains.Annotations;

using BriviNex.EasyOpc.UA;

#endregion

namespace BriviNex.EasyOpc.UA.Design
{
    /// <summary>
    /// UA specific recent values.
    /// </summary>

    public static class RecentValues
    {
        /// <summary>
        /// Returns or sets the current endpoint descriptor, or <b>null</b> if no such endpoint descriptor exists.
        /// </summary>
        /// <remarks>
        /// Use the existing value if it is found in an object context.
        /// The result is stored for future design-time use. Actually, the host part of
        /// the endpoint is stored and nodes are not, since they are generally not useful
        /// across servers.
        /// </remarks>
        [CanBeNull]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static UAEndpointDescriptor _EndpointDescriptor;

        /// <summary>
        /// Returns or sets the current endpoint descriptor, or <b>null</b> if no such endpoint descriptor exists.
        /// </summary>
        /// <remarks>
        /// Use the existing value if it is found in an object context.
        /// The result is stored for future design-time use. Actually, the host part of
        /// the endpoint is stored and nodes are not, since they are generally not useful
        /// across servers.
        /// </remarks>
        [CanBeNull]
        public static UAEndpointDescriptor EndpointDescriptor
        {
            get { return _EndpointDescriptor; }
            set
            {
                // Only a transition from set to null copies the host out. Setting null when
                // nothing is stored leaves HostKeeper untouched.
                if (value == null && _EndpointDescriptor != null)
                    // Was set, but now is not set anymore => transfer the host info
                    HostKeeper = _EndpointDescriptor.Host;
                // Stores a new descriptor built from value, not the caller's instance.
                _EndpointDescriptor = value == null ? null : new UAEndpointDescriptor(value);
            }
        }

        /// <summary>
        /// Returns or sets the current endpoint host, or <b>null</b> if it is not specified.
        /// Use the existing value if it is found in an object context.
        /// </summary>
        [CanBeNull]
        public static string Host
        {
            get
            {
                // While a descriptor exists, its host wins and HostKeeper is ignored.
                if (_EndpointDescriptor != null)
                    return _EndpointDescriptor.Host;
                else
                    return HostKeeper;
            }
            set
            {
                // Null clears the descriptor first, so the branch below writes null into
                // HostKeeper and both sources end up empty.
                if (value == null)
                    _EndpointDescriptor = null;
                if (_EndpointDescriptor != null)
                    _EndpointDescriptor.Host = value;
                else
                    HostKeeper = value;
            }
        }

        /// <summary>
        /// Returns or sets the current node descriptor, or <b>null</b> if no such node descriptor exists.
        /// </summary>
        [CanBeNull]
        public static UANodeDescriptor NodeDescriptor
        {
            get { return _NodeDescriptor; }
            // Same rule as EndpointDescriptor: a new descriptor is built from value, and null
            // clears it.
            internal set { _NodeDescriptor = value == null ? null : new UANodeDescriptor(value); }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [CanBeNull]
        private static UANodeDescriptor _NodeDescriptor;

        /// <summary>
        /// Backed by the base library's recent computer name, so every reader of that value sees
        /// this host.
        /// </summary>
        [CanBeNull]
        private static string HostKeeper
        {
            get { return BriviNex.BaseLib.Design.RecentValues.ComputerName; }
            set { BriviNex.BaseLib.Design.RecentValues.ComputerName = value; }
        }
    }
}
