using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

namespace BriviNex.BaseLib.ObjectSpace
{
    /// <summary>
    /// (Back-end interface) Represents a non-leaf node in an object (address) space.
    /// Contains child nodes (both leaves and branches).
    /// </summary>
    // NB: We do not inherit from IBranch, to separate the
    // back-end part from the front-end part more clearly.
    [ComVisible(false)]
    [ContractClass(typeof(IBranchBackEndContract))]
    [CLSCompliant(true)]
    public interface IBranchBackEnd : INodeBackEnd, IDisposable
    {
        /// <summary>
        /// Adds a branch with the specified name to the list of child branches.
        /// </summary>
        /// <param name="name">The name contained in the branch.</param>
        /// <returns>A reference to the new branch.</returns>
        /// <exception cref="NodeHasBeenRemovedException">
        /// The node has been removed from its parent node.
        /// </exception>
        /// <exception cref="ObjectDisposedException">
        /// The node has been disposed.
        /// </exception>
        [NotNull]
        IBranchBackEnd AddBranch([NotNull] string name);


        /// <summary>
        /// Adds a leaf with the specified name to the list of child nodes.
        /// </summary>
        /// <param name="name">The name contained in the leaf.</param>
        /// <returns>A reference to the new leaf.</returns>
        /// <exception cref="NodeHasBeenRemovedException">
        /// The node has been removed from its parent node.
        /// </exception>
        /// <exception cref="ObjectDisposedException">
        /// The node has been disposed.
        /// </exception>
        [NotNull]
        ILeafBackEnd AddLeaf([NotNull] string name);

        /// <summary>
        /// Removes all child nodes that this branch node contains.
        /// </summary>
        /// <exception cref="NodeHasBeenRemovedException">
        /// The node has been removed from its parent node.
        /// </exception>
        /// <exception cref="ObjectDisposedException">
        /// The node has been disposed.
        /// </exception>
        void RemoveAllNodes();

        /// <summary>
        /// Removes a child branch with the specified name.
        /// </summary>
        /// <param name="name">The name of the child branch to remove.</param>
        /// <exception cref="ArgumentException">
        /// The node name is not valid.
        /// <para>-or-</para>
        /// The node is not a branch node.
        /// </exception>
        /// <exception cref="NodeHasBeenRemovedException">
        /// The node has been removed from its parent node.
        /// </exception>
        /// <exception cref="ObjectDisposedException">
        /// The node has been disposed.
        /// </exception>
        void RemoveBranch([NotNull] string name);

        /// <summary>
        /// Removes a child leaf with the specified name.
        /// </summary>
        /// <param name="name">The name of the child leaf to remove.</param>
        /// <exception cref="ArgumentException">
        /// The node name is not valid.
        /// <para>-or-</para>
        /// The node is not a leaf node.
        /// </exception>
        /// <exception cref="NodeHasBeenRemovedException">
        /// The node has been removed from its parent node.
        /// </exception>
        /// <exception cref="ObjectDisposedException">
        /// The node has been disposed.
        /// </exception>
        void RemoveLeaf([NotNull] string name);
    }
}
