using System;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.ObjectSpace
{
    /// <summary>
    /// Represents a node in an object space.
    /// </summary>
    // NB: We do not inherit from INodeBackEnd, to separate the
    // front-end binding of a node from the back-end part more clearly.
    [ContractClass(typeof(INodeContract))]
    [CLSCompliant(true)]
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public interface INode
    {
        /// <summary>
        /// Gets a declaration string that can be used for obtaining the whole node instance.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        string DeclarationString { get; }

        /// <summary>
        /// Determines whether this node is a non-leaf node (container of leaves and other containers).
        /// </summary>
        bool IsBranch { get; }

        /// <summary>
        /// Determines whether this node is leaf node.
        /// </summary>
        bool IsLeaf { get; }

        /// <summary>
        /// Determines whether this node is the root node of an object space.
        /// </summary>
        bool IsRoot { get; }

        /// <summary>
        /// Gets the name contained in this node.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        string Name { get; }
    }
}
