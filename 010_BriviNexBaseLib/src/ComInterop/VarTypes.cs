using System;
using System.Diagnostics.CodeAnalysis;

namespace BriviNex.BaseLib.ComInterop
{
    /// <summary>
    /// The COM VARTYPE codes (VARENUM). The flags <see cref="Vector"/>, <see cref="Array"/> and
    /// <see cref="ByRef"/> combine with a base type code.
    /// </summary>
    [CLSCompliant(true)]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    public enum VarTypes
    {
        Empty = 0,
        Null = 1,
        I2 = 2,
        I4 = 3,
        R4 = 4,
        R8 = 5,
        Cy = 6,
        Date = 7,
        Bstr = 8,
        Dispatch = 9,
        Error = 10,
        Bool = 11,
        Variant = 12,
        Unknown = 13,
        Decimal = 14,
        I1 = 16,
        UI1 = 17,
        UI2 = 18,
        UI4 = 19,
        I8 = 20,
        UI8 = 21,
        Int = 22,
        UInt = 23,
        Void = 24,
        HResult = 25,
        Ptr = 26,
        SafeArray = 27,
        CArray = 28,
        UserDefined = 29,
        LPStr = 30,
        LPWStr = 31,
        Record = 36,
        IntPtr = 37,
        UIntPtr = 38,
        FileTime = 64,
        Blob = 65,
        Stream = 66,
        Storage = 67,
        StreamedObject = 68,
        StoredObject = 69,
        BlobObject = 70,
        CF = 71,
        Clsid = 72,
        /// <summary>A character; COM has no own code for it, and a .NET char goes to COM as VT_UI2.</summary>
        Char = UI2,
        Vector = 0x1000,
        Array = 0x2000,
        ByRef = 0x4000,
    } // VarTypes
}
