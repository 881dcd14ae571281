using System;

namespace BriviNex.BaseLib.Licensing
{
    /// <summary>
    /// The platforms (process bitness) a license can enable.
    /// </summary>
    [Flags]
    [CLSCompliant(true)]
    public enum LicensedPlatforms
    {
        /// <summary>No platform.</summary>
        None = 0,
        /// <summary>32-bit processes.</summary>
        X86 = 1,
        /// <summary>64-bit processes.</summary>
        X64 = 2,
    } // LicensedPlatforms

    /// <summary>
    /// Facts about the platform the code runs on.
    /// </summary>
    [CLSCompliant(true)]
    public static class PlatformUtils
    {
        /// <summary>The platform of the current process.</summary>
        public static LicensedPlatforms CurrentPlatform
        {
            get { return Environment.Is64BitProcess ? LicensedPlatforms.X64 : LicensedPlatforms.X86; }
        }
    } // PlatformUtils
}
