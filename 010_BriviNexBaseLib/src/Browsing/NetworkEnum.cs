/*
 * Lists computers and domains on the Windows network by calling NetServerEnum page by page and
 * turning each native SERVER_INFO_101 record into a managed NetworkComputers wrapper.
 * GetNetworkComputers(uint, string) does all the native work. GetDomains, GetAllNetworkComputers
 * and the domain-name overload only choose the ServerType bit mask passed to it. GetServerInfos
 * converts the results to Network.ServerInfo objects and rethrows Win32Exception as
 * NetworkManagementException. Results are gathered into a list before they are returned, so
 * callers get a finished snapshot rather than a lazy enumeration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// .NET enumeration of the Windows network hierarchy.
    /// </summary>
    internal static class NetworkEnum
    {
        /// <summary>
        /// Read-only view over one marshalled SERVER_INFO_101 record; each property returns the
        /// matching native field unchanged.
        /// </summary>
        public struct NetworkComputers
        {
            private SERVER_INFO_101 _computerinfo;

            internal NetworkComputers(SERVER_INFO_101 info)
            {
                _computerinfo = info;
            }

            [CanBeNull]
            public string Name
            {
                get { return _computerinfo.sv101_name; }
            }

            [CanBeNull]
            [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            public string Comment
            {
                get { return _computerinfo.sv101_comment; }
            }

            [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            public int VersionMajor
            {
                get { return _computerinfo.sv101_version_major; }
            }
            [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            public int VersionMinor
            {
                get { return _computerinfo.sv101_version_minor; }
            }
        }

        /// <summary>
        /// Sequential layout with Unicode strings lets Marshal.PtrToStructure read the native
        /// buffer field by field, so the field order and field types must stay as declared.
        /// </summary>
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
        /// Bit flags passed as the serverType filter of NetServerEnum; values are combined with
        /// bitwise OR, and SV_TYPE_ALL sets every bit.
        /// </summary>
        [Flags]
        [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
            typeof(System.Drawing.Design.UITypeEditor))]
        public enum ServerType : uint
        {
            SV_TYPE_WORKSTATION = 0x00000001,
            SV_TYPE_SERVER = 0x00000002,
            SV_TYPE_SQLSERVER = 0x00000004,
            SV_TYPE_DOMAIN_CTRL = 0x00000008,
            SV_TYPE_DOMAIN_BAKCTRL = 0x00000010,
            SV_TYPE_TIME_SOURCE = 0x00000020,
            SV_TYPE_AFP = 0x00000040,
            SV_TYPE_NOVELL = 0x00000080,
            SV_TYPE_DOMAIN_MEMBER = 0x00000100,
            SV_TYPE_PRINTQ_SERVER = 0x00000200,
            SV_TYPE_DIALIN_SERVER = 0x00000400,
            SV_TYPE_SERVER_UNIX = 0x00000800,
            SV_TYPE_NT = 0x00001000,
            SV_TYPE_WFW = 0x00002000,
            SV_TYPE_SERVER_MFPN = 0x00004000,
            SV_TYPE_SERVER_NT = 0x00008000,
            SV_TYPE_POTENTIAL_BROWSER = 0x00010000,
            SV_TYPE_BACKUP_BROWSER = 0x00020000,
            SV_TYPE_MASTER_BROWSER = 0x00040000,
            SV_TYPE_DOMAIN_MASTER = 0x00080000,
            SV_TYPE_SERVER_OSF = 0x00100000,
            SV_TYPE_SERVER_VMS = 0x00200000,
            SV_TYPE_WINDOWS = 0x00400000,
            SV_TYPE_DFS = 0x00800000,
            SV_TYPE_CLUSTER_NT = 0x01000000,
            SV_TYPE_TERMINALSERVER = 0x02000000,
            SV_TYPE_CLUSTER_VS_NT = 0x04000000,
            SV_TYPE_DCE = 0x10000000,
            SV_TYPE_ALTERNATE_XPORT = 0x20000000,
            SV_TYPE_LOCAL_LIST_ONLY = 0x40000000,
            SV_TYPE_DOMAIN_ENUM = 0x80000000,
            SV_TYPE_ALL = 0xFFFFFFFF
        }

        /// <summary>
        /// Calls NetServerEnum repeatedly at info level 101, using resumeHandle to continue where
        /// the previous call stopped, and appends every returned entry to one list; any status
        /// other than success or more-data throws a Win32Exception carrying that status code.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
        [NotNull]
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        public static IEnumerable<NetworkComputers> GetNetworkComputers(uint serverType, [CanBeNull] string domainName)
        {
            ContractUtils.EnsuresNotNullResult<IEnumerable<NetworkComputers>>();

            List<NetworkComputers> computers = new List<NetworkComputers>();
            // resumeHandle starts at zero so the first call begins at the start of the list; the
            // loop ends once the API leaves it at zero again.
            int entriesRead, totalEntries, resumeHandle = 0;
            var bufptr = new IntPtr(0);

            do
            {
                // A null server name targets the local computer, and -1 lets the API allocate a
                // buffer as large as it needs, which bufptr then points to.
                int ret = NetapiMethods.UnsafeNativeMethods.NetServerEnum(null, 101, ref bufptr, -1, out entriesRead, out totalEntries, serverType, domainName, ref resumeHandle);
                if (ret == NetapiMethods.ERROR_SUCCESS || ret == NetapiMethods.ERROR_MORE_DATA)
                {
                    // Entries lie back to back in the buffer, so entry i starts at bufptr plus i
                    // times the marshalled struct size; with a 40-byte struct, for example, the
                    // third entry is read at bufptr + 80.
                    long lpItem = bufptr.ToInt64();
                    for (int i = 0; i < entriesRead; i++, lpItem += (Marshal.SizeOf(typeof(SERVER_INFO_101))))
                    {
                        var server = (SERVER_INFO_101)Marshal.PtrToStructure(new IntPtr(lpItem), typeof(SERVER_INFO_101));
                        computers.Add(new NetworkComputers(server));
                    }
                    // The API-allocated buffer is released only after every entry in it has been
                    // marshalled into a managed struct.
                    NetapiMethods.UnsafeNativeMethods.NetApiBufferFree(bufptr);
                    // Pauses briefly before the next page is requested.
                    Thread.Sleep(1);
                }
                else
                    throw new Win32Exception(ret);

            } while (resumeHandle != 0);

            return computers;
        }
        /// <summary>
        /// Enumerates the servers of given types in a domain, as <see cref="Network.ServerInfo"/> objects.
        /// </summary>
        [NotNull]
        public static IEnumerable<Network.ServerInfo> GetServerInfos(uint serverType, [CanBeNull] string domainName)
        {
            ContractUtils.EnsuresNotNullResult<IEnumerable<Network.ServerInfo>>();

            IEnumerable<NetworkComputers> computers;
            // Win32 failures from the enumeration are rethrown as NetworkManagementException with
            // the same message, and the original is kept as the inner exception.
            try
            {
                computers = GetNetworkComputers(serverType, domainName);
            }
            catch (Win32Exception exception)
            {
                throw new NetworkManagementException(exception.Message, exception);
            }
            // GetNetworkComputers has already returned a filled list, so no native calls happen in
            // this loop; each entry becomes a ServerInfo built from its name, with its comment and
            // version copied over.
            var serverInfos = new List<Network.ServerInfo>();
            foreach (NetworkComputers computer in computers)
            {
                serverInfos.Add(new Network.ServerInfo(computer.Name)
                {
                    Comment = computer.Comment,
                    VersionMajor = computer.VersionMajor,
                    VersionMinor = computer.VersionMinor,
                });
            }
            return serverInfos;
        }

        [NotNull]
        public static IEnumerable<NetworkComputers> GetDomains()
        {
            ContractUtils.EnsuresNotNullResult<IEnumerable<NetworkComputers>>();
            // Only the SV_TYPE_DOMAIN_ENUM bit is set, so the entries are domains rather than
            // machines; no domain name is passed.
            return GetNetworkComputers((uint)ServerType.SV_TYPE_DOMAIN_ENUM, null);
        }

        [NotNull]
        public static IEnumerable<NetworkComputers> GetAllNetworkComputers()
        {
            ContractUtils.EnsuresNotNullResult<IEnumerable<NetworkComputers>>();
            // All type bits are set, so no filtering by server type is applied.
            return GetNetworkComputers((uint)ServerType.SV_TYPE_ALL, null);
        }

        [NotNull]
        public static IEnumerable<NetworkComputers> GetNetworkComputers([CanBeNull] string domainName)
        {
            ContractUtils.EnsuresNotNullResult<IEnumerable<NetworkComputers>>();
            // Combines the workstation and server bits, 0x1 | 0x2 = 0x3, so a machine of either
            // type is returned.
            return GetNetworkComputers((uint)ServerType.SV_TYPE_WORKSTATION | (uint)ServerType.SV_TYPE_SERVER, domainName);
        }
    }
}
