using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.ObjectSpace
{
    /// <summary>
    /// Represents a non-leaf node in an object space.
    /// Contains child nodes (both leaves and branches).
    /// </summary>
    [ComVisible(false)]
    [ContractClass(typeof(IBranchContract))]
    [CLSCompliant(true)]
    public interface IBranch
    {
        /// <summary>
        /// Gets a reference to the collection of child nodes.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        NodeCollection Nodes { get; }

    }
}
