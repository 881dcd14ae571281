using System;
using System.Runtime.InteropServices;
using System.Security;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// Calls into the Windows network management API (netapi32.dll).
    /// </summary>
    internal static class NetapiMethods
    {
        public const int ERROR_SUCCESS = 0;

        public const int ERROR_MORE_DATA = 234;

        [SuppressUnmanagedCodeSecurity]
        internal static class UnsafeNativeMethods
        {
            [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
            public static extern int NetServerEnum(
                [MarshalAs(UnmanagedType.LPWStr)] string servername,
                int level,
                ref IntPtr bufptr,
                int prefmaxlen,
                out int entriesread,
                out int totalentries,
                uint servertype,
                [MarshalAs(UnmanagedType.LPWStr)] string domain,
                ref int resumeHandle);

            [DllImport("netapi32.dll")]
            public static extern int NetApiBufferFree(IntPtr buffer);
        }
    } // NetapiMethods
} // BriviNex.BaseLib.Browsing
