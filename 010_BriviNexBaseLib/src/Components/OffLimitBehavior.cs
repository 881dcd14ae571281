using System;
using System.Runtime.InteropServices;

namespace BriviNex.BaseLib.Components
{
    /// <summary>
    /// What a <see cref="LinearConverter"/> does with a value outside of its limits.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public enum OffLimitBehavior
    {
        /// <summary>The value is converted like any other (the linear conversion is extended).</summary>
        Normal = 0,

        /// <summary>The conversion fails with an error.</summary>
        Error = 1,

        /// <summary>The value is limited (clamped) to the nearest limit.</summary>
        Clamp = 2,
    } // OffLimitBehavior
}
