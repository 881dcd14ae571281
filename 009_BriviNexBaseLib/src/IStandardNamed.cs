using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Identifies generic types that have a symbolic name bound to them when the value represents a standard wellknown entity.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    public interface IStandardNamed
    {
        /// <summary>
        /// A symbolic name of the current value if it has a standard name. Empty otherwise.
        /// Read-write.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        string StandardName
        {
            // Never null; a value without a standard name reads as an empty string.
            [Description("A symbolic name of the current value if it has a standard name. Empty otherwise.")]
            get;
            // Assigning null is declared to raise ArgumentNullException.
            set;
        }
    }
}
