using System;
using System.Runtime.InteropServices;

namespace BriviNex.BaseLib.ComponentModel.Linking
{
    /// <summary>
    /// Aspects of an object that a linking operation transfers.
    /// </summary>
    [Flags]
    [CLSCompliant(true), ComVisible(false)]
    public enum ObjectLinkingAspectIdentifiers
    {
        /// <summary>No aspect.</summary>
        None = 0,

        /// <summary>The value of the object.</summary>
        Value = 1,

        /// <summary>All aspects.</summary>
        All = Value,
    } // ObjectLinkingAspectIdentifiers
}
