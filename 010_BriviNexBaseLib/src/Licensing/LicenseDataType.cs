using System;

namespace BriviNex.BaseLib.Licensing
{
    /// <summary>
    /// The type codes of license data fields (the TYPE of a data field definition); they are the codes of the
    /// registry value kinds the fields are stored as.
    /// </summary>
    [CLSCompliant(false)]
    public static class LicenseDataType
    {
        /// <summary>A string (REG_SZ).</summary>
        public const uint StringType = 1;

        /// <summary>A DWORD, 32-bit little-endian (REG_DWORD).</summary>
        public const uint DWordType = 4;

        /// <summary>An array of strings (REG_MULTI_SZ).</summary>
        public const uint MultiStringType = 7;

        /// <summary>A QWORD, 64-bit little-endian (REG_QWORD); also FILETIMEs.</summary>
        public const uint QWordType = 11;
    } // LicenseDataType
}
