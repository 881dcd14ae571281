using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    // based on http://msdn.microsoft.com/en-us/library/aa371405(VS.85).aspx, NetServerEnum Function
    internal static class NativeMethods
    {
        /// <summary>
        /// The field order and types must match the native SERVER_INFO_100 layout, because buffers
        /// of this struct are read field by field.
        /// </summary>
        public struct _SERVER_INFO_100
        {
            internal int sv100_platform_id;
            /// <summary>
            /// The name is marshalled as a wide-character string pointer, which matches the Unicode
            /// entry point used below.
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            [CanBeNull]
            internal string sv100_name;
        }

        /// <summary>
        /// The buffer returned in pBuf is allocated natively and must be released with
        /// NetApiBufferFree. SetLastError keeps the Win32 error available after a failed call.
        /// </summary>
        [DllImport("Netapi32", CharSet = CharSet.Unicode, SetLastError = true)]
        [SuppressMessage("Microsoft.Security", "CA2118:ReviewSuppressUnmanagedCodeSecurityUsage", Justification = "ToBeRemoved.")]
        [SuppressMessage("Microsoft.Security", "CA5122:PInvokesShouldNotBeSafeCriticalFxCopRule", Justification = "ToBeRemoved.")]
        [SecurityCritical]
        public static extern Int32 NetServerEnum(
            [CanBeNull] string serverName,
            Int32 dwLevel,
            ref IntPtr pBuf,
            Int32 dwPrefMaxLen,
            [Out] out Int32 dwEntriesRead,
            [Out] out Int32 dwTotalEntries,
            Int32 dwServerType,
            [CanBeNull] string domain,
            // Fully qualified Win32 name of the domain or workgroup in which to find all of the available servers.
            // Use NULL for the primary domain of the local computer.
            [Out] out Int32 dwResumeHandle // Receives a resume handle.
          );

        /// <summary>
        /// Frees a buffer returned by NetServerEnum. Call it once per buffer, even when no entries
        /// were read.
        /// </summary>
        [DllImport("Netapi32", EntryPoint = "NetApiBufferFree", SetLastError = true)]
        [SuppressMessage("Microsoft.Security", "CA2118:ReviewSuppressUnmanagedCodeSecurityUsage", Justification = "ToBeRemoved.")]
        [SuppressMessage("Microsoft.Security", "CA5122:PInvokesShouldNotBeSafeCriticalFxCopRule", Justification = "ToBeRemoved.")]
        [SecurityCritical]
        [SuppressUnmanagedCodeSecurity]
        public static extern int NetApiBufferFree(IntPtr pBuf);
    }
}
