using System;
using System.Runtime.InteropServices;

namespace BriviNex.BaseLib.Network
{
    /// <summary>
    /// Types of servers to enumerate on the network (values of the network management API).
    /// </summary>
    [Flags]
    [ComVisible(false)]
    [CLSCompliant(false)]
    public enum ServerTypes : uint
    {
        /// <summary>All servers visible on the network.</summary>
        ServerEnum = 0xFFFFFFFF,

        /// <summary>The primary domain and the other domains of the network.</summary>
        DomainEnum = 0x80000000,
    } // ServerTypes
} // BriviNex.BaseLib.Network
