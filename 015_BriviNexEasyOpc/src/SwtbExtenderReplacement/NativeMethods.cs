/*
 * Declares Win32 network-management calls for listing servers, plus the level-100 record they
 * return. NetServerEnum fills an unmanaged buffer that callers read as _SERVER_INFO_100 entries
 * and then release with NetApiBufferFree.
 */
namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    /// <summary>
    /// Native methods.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Unicode matches the wide-character API, and dwLevel 100 makes each entry a
        /// _SERVER_INFO_100. SetLastError lets callers read the Win32 error code after a failure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Netapi32", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "NetServerEnum", SetLastError = true)]
        [System.Security.SecurityCritical]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2118:ReviewSuppressUnmanagedCodeSecurityUsage")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA5122:PInvokesShouldNotBeSafeCriticalFxCopRule")]
        public static extern int NetServerEnum([JetBrains.Annotations.CanBeNull] string serverName, int dwLevel, ref System.IntPtr pBuf, int dwPrefMaxLen, out int dwEntriesRead, out int dwTotalEntries, int dwServerType,
            [JetBrains.Annotations.CanBeNull] string domain, out int dwResumeHandle);

        /// <summary>
        /// Call after the entries have been copied out of the buffer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Netapi32", EntryPoint = "NetApiBufferFree", SetLastError = true)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2118:ReviewSuppressUnmanagedCodeSecurityUsage")]
        [System.Security.SuppressUnmanagedCodeSecurity]
        [System.Security.SecurityCritical]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA5122:PInvokesShouldNotBeSafeCriticalFxCopRule")]
        public static extern int NetApiBufferFree(System.IntPtr pBuf);

        /// <summary>
        /// Field order mirrors the native SERVER_INFO_100, so per-entry marshalling depends on it.
        /// </summary>
        public struct _SERVER_INFO_100
        {
            internal int sv100_platform_id;
            /// <summary>
            /// Points into the API buffer, so read it before freeing.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
            [JetBrains.Annotations.CanBeNull]
            internal string sv100_name;
        }
    }
}
