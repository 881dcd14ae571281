using System;

namespace BriviNex.BaseLib.Utilities
{
    /// <summary>
    /// Math helpers for types that <see cref="Math"/> does not cover.
    /// </summary>
    [CLSCompliant(false)]
    public static class MathUtilities
    {
        /// <summary>Returns 0 for zero, 1 otherwise.</summary>
        public static int Sign(ulong value)
        {
            return value == 0 ? 0 : 1;
        }

        /// <summary>Returns 0 for zero, 1 otherwise.</summary>
        public static int Sign(UIntPtr value)
        {
            return Sign(value.ToUInt64());
        }

        /// <summary>Returns -1, 0 or 1 by the sign of the value.</summary>
        public static int Sign(IntPtr value)
        {
            return Math.Sign(value.ToInt64());
        }
    } // MathUtilities
}
