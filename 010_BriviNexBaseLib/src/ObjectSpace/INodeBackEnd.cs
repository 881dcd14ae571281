using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.ObjectSpace
{
    /// <summary>
    /// (Back-end interface) Represents a node in an object (address) space.
    /// </summary>
    [ContractClass(typeof(INodeBackEndContract))]
    [CLSCompliant(true)]
    [ComVisible(false)]
    public interface INodeBackEnd : IDisposable
    {
        /// <summary>
        /// Gets the name contained in this node.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        string Name { get; }
    }
}
