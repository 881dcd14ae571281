/*
 * Lists the computer names visible on the network by calling the Win32 NetServerEnum function for
 * level-100 records, then copying each record's name out of the unmanaged buffer that the function
 * fills. The buffer is freed in a finally block, so callers receive only managed strings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    internal static class NetworkBrowser
    {
        /// <summary>
        /// Gets a list of all computers currently visible in the network.
        /// </summary>
        /// <returns>
        /// Collection of all computers.
        /// </returns>
        [NotNull]
        [SecuritySafeCritical] // That's what we need / allow here.
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        public static List<string> GetNetworkComputers()
        {
            List<string> list = new List<string>();

            IntPtr bufptr = IntPtr.Zero;
            // The records lie back to back in the buffer, so this marshaled size is the step from
            // one record to the next.
            int entryLength = Marshal.SizeOf(typeof (NativeMethods._SERVER_INFO_100));
            try
            {
                int errorCode;
                int entriesRead;
                int totalEntries;
                int resumeHandle;
                errorCode = NativeMethods.NetServerEnum(null, 100, ref bufptr, -1, out entriesRead,
                    out totalEntries, -1, null, out resumeHandle);
                // A non-zero code leaves the list empty instead of throwing, so callers cannot
                // tell a failure from a network with no visible computers.
                if (errorCode == 0)
                {
                    for (int i = 0; i < entriesRead; i++)
                    {
                        // Record i starts i steps past the buffer start: if a record took 24
                        // bytes, record 2 would begin at byte 48.
                        IntPtr entryPointer = new IntPtr(bufptr.ToInt64() + i * entryLength);
                        object entryObject = Marshal.PtrToStructure(entryPointer,
                            typeof (NativeMethods._SERVER_INFO_100));
                        NativeMethods._SERVER_INFO_100 serverInfo =
                            (NativeMethods._SERVER_INFO_100) entryObject;
                        list.Add(serverInfo.sv100_name);
                    }
                }
            }
            finally
            {
                // Runs even if marshaling a record throws.
                NativeMethods.NetApiBufferFree(bufptr);
            }
            return list;
        }
    }
}
