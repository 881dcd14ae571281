using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    // Could be extended with methods to get the value itself, but in fact a SWITCH statement on "name" would have better
    // performance.
    /// <summary>
    /// Created to solve a problem of getting a name from "const int" style numeric constants.
    /// This should preferably be solved using Enums.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    public interface INamedValues
    {
        /// <summary>
        /// Search by value (null forbidden, must be the exact same type).
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
        bool FindName([CanBeNull] object value, [CanBeNull] out string name);

        /// <summary>
        /// Search by name (exact match required).
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        bool FindValue([NotNull] string name, [CanBeNull] out object value);
    }
}
