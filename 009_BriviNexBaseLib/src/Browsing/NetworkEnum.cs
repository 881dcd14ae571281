using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
namespace BriviNex.BaseLib.Browsing;

/// <summary>
/// Enumeration of domains and computers on the network.
/// </summary>
internal static class NetworkEnum
{
    /// <summary>
    /// Types of servers to be enumerated.
    /// </summary>
    [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
    [Flags]
    public enum ServerType : uint
    {
        SV_TYPE_WORKSTATION = 0x00000001, // The server is a workstation.
        SV_TYPE_SERVER = 0x00000002, // The server is a server.
        SV_TYPE_SQLSERVER = 0x00000004, // The server is running SQL server.
        SV_TYPE_DOMAIN_CTRL = 0x00000008, // The server is a domain controller.
        SV_TYPE_DOMAIN_BAKCTRL = 0x00000010, // The server is a domain backup controller.
        SV_TYPE_TIME_SOURCE = 0x00000020, // The server is the primary time source in its domain.
        SV_TYPE_AFP = 0x00000040, // The server is running the Apple File Protocol server.
        SV_TYPE_NOVELL = 0x00000080, // The server is running Novell NetWare server.
        SV_TYPE_DOMAIN_MEMBER = 0x00000100, // The server is a member of a domain.
        SV_TYPE_PRINTQ_SERVER = 0x00000200, // The server is providing print services.
        SV_TYPE_DIALIN_SERVER = 0x00000400, // The server is providing dial-in services.
        SV_TYPE_SERVER_UNIX = 0x00000800, // The server is running Xenix or Unix.
        SV_TYPE_NT = 0x00001000, // The server is windows NT non domain controller.
        SV_TYPE_WFW = 0x00002000, // The server is running Windows for Workgroups.
        SV_TYPE_SERVER_MFPN = 0x00004000, // The server is running Microsoft File and Print for NetWare.
        SV_TYPE_SERVER_NT = 0x00008000, // The server is not a domain controller.
        SV_TYPE_POTENTIAL_BROWSER = 0x00010000, // The server can run the browser service.
        SV_TYPE_BACKUP_BROWSER = 0x00020000, // The server is running a browser service as backup.
        SV_TYPE_MASTER_BROWSER = 0x00040000, // The server is running the master browser.
        SV_TYPE_DOMAIN_MASTER = 0x00080000, // The server is running the domain master browser.
        SV_TYPE_SERVER_OSF = 0x00100000, // The server is running OSF/1.
        SV_TYPE_SERVER_VMS = 0x00200000, // The server is running Open VMS.
        SV_TYPE_WINDOWS = 0x00400000, // The server is windows.
        SV_TYPE_DFS = 0x00800000, // The server is a dfs root.
       SV_TYPE_CLUSTER_NT = 0x01000000, // The server is a cluster NT server.
        SV_TYPE_TERMINALSERVER = 0x02000000, // The server is a terminal server.
        SV_TYPE_CLUSTER_VS_NT = 0x04000000, // The server is a cluster NT virtual server.
        SV_TYPE_DCE = 0x10000000, // The server is an IBM DSS (Directory and Security Services) or equivalent.
        SV_TYPE_ALTERNATE_XPORT = 0x20000000, // The return list is to be passed to an alternate transport.
        SV_TYPE_LOCAL_LIST_ONLY = 0x40000000, // The list is to only contain servers visible to the local workstation.
        SV_TYPE_DOMAIN_ENUM = 0x80000000, // The list of servers is generated with all domains.
        SV_TYPE_ALL = 0xFFFFFFFF // The list of servers generated is all visible servers on the network.
    }

    public struct NetworkComputers
    {
        private SERVER_INFO_101 _computerinfo;

        internal NetworkComputers(SERVER_INFO_101 info)
        {
            _computerinfo = info;
        }

        /// <summary>
        /// Gets the name of the computer.
        /// </summary>
        [CanBeNull]
        public string Name
        {
            get { return _computerinfo.sv101_name; }
        }

        [CanBeNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public string Comment
        {
            get { return _computerinfo.sv101_comment; }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public int VersionMajor
        {
            get { return _computerinfo.sv101_version_major; }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public int VersionMinor
        {
            get { return _computerinfo.sv101_version_minor; }
        }
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct SERVER_INFO_101
    {
        public int sv101_platform_id;
        [CanBeNull]
        public string sv101_name;
        public int sv101_version_major;
        public int sv101_version_minor;
        public int sv101_type;
        [CanBeNull]
        public string sv101_comment;
    }

    /// <summary>
    /// Method to retrieve the network computers.
    /// </summary>
    /// <returns>A list of network computers</returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    [NotNull]
    public static IEnumerable<NetworkComputers> GetNetworkComputers(uint serverType, [CanBeNull] string domainName)
    {
        IntPtr buffer = IntPtr.Zero;
        Type t = typeof(SERVER_INFO_101);
        var allComputers = new List<NetworkComputers>();
        try
        {
            int entriesRead;
            int totalEntries;
            // Level 101 fills SERVER_INFO_101 records; -1 asks for as much data as is available in
            // one call. A null server name means the local computer.
            int res = NativeMethods.NetServerEnum(null, 101, out buffer, -1, out entriesRead, out totalEntries, serverType, domainName, IntPtr.Zero);
            if (res != 0)
                throw new NetworkManagementException(new Win32Exception(res).Message);
            // The records are contiguous, so the address is stepped by the marshalled size of one
            // record; for example, with an 8-byte pointer the third record starts at buffer + 2 *
            // SizeOf(t).
            var offset = buffer.ToInt64();
            for (int i = 0; i < entriesRead; i++)
            {
                // The name and comment strings are copied into managed strings here, so the values
                // stay usable after the native buffer is freed.
                var newNode = Marshal.PtrToStructure(new IntPtr(offset), t);
                if (newNode != null)
                {
                    SERVER_INFO_101 info = (SERVER_INFO_101)newNode;

                    allComputers.Add(new NetworkComputers(info));
                }
                offset = offset + Marshal.SizeOf(t);
            }
        }
        finally
        {
            // Runs even when the call failed, since buffer starts at IntPtr.Zero and is released
            // in every case.
            NativeMethods.NetApiBufferFree(buffer);
            buffer = IntPtr.Zero;
        }
        return allComputers;
    }
    /// <summary>
    /// Method to retrieve the domains.
    /// </summary>
    /// <returns>The list of domains.</returns>
    [NotNull]
    public static IEnumerable<NetworkComputers> GetDomains()
    {
        return GetNetworkComputers((uint)ServerType.SV_TYPE_DOMAIN_ENUM, null);
    }

    [NotNull]
    public static IEnumerable<NetworkComputers> GetAllNetworkComputers()
    {
        IEnumerable<NetworkComputers> domainsList = GetDomains();
        var computersList = new List<NetworkComputers>();
        foreach (NetworkComputers domainInfo in domainsList)
        {
           // uint.MaxValue is SV_TYPE_ALL. One failing domain throws and drops the computers
           // already collected.
           computersList.AddRange(GetNetworkComputers(uint.MaxValue, domainInfo.Name));
        }

        return computersList;
    }

    /// <summary>
    /// Returns the <see cref="NetworkComputers" /> with list of network computers.
    /// </summary>
    [NotNull]
    public static IEnumerable<NetworkComputers> GetNetworkComputers([CanBeNull] string domainName)
    {
        // uint.MaxValue is SV_TYPE_ALL, so every server type in the domain is listed; a null
        // domain name means the primary domain.
        return GetNetworkComputers(uint.MaxValue, domainName);
    }

}
