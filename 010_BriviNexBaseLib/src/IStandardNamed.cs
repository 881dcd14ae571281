using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;


namespace BriviNex.BaseLib
{
    /// <summary>
    /// A named object that also exposes a possibility of having a common name.
    /// </summary>
    [CLSCompliant(true)]
    [ContractClass(typeof(StandardNamedContract))]
    [ComVisible(false)]
    public interface IStandardNamed
    {
        /// <summary>
        /// An empty string rather than null means there is no standard name; null is declared
        /// invalid, with ArgumentNullException.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        string StandardName { [Description("A symbolic name of the current value if it has a standard name. Empty otherwise.")]get; set; }
    } // IStandardNamed
} // BriviNex.BaseLib
