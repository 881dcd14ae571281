using System;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// A preference for, against, or indifferent to something.
    /// </summary>
    [CLSCompliant(true)]
    public enum Sign
    {
        /// <summary>Against (a negative preference).</summary>
        Negative = -1,
        /// <summary>Indifferent.</summary>
        Any = 0,
        /// <summary>For (a positive preference).</summary>
        Positive = 1,
    } // Sign
}
