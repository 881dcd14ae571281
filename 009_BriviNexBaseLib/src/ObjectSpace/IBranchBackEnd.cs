using System;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.ObjectSpace
{

/// <summary>
/// A branch owns its children as back ends and is disposable, so removing or disposing it ends the
/// lifetime of the nodes it created.
/// </summary>
[System.CLSCompliant(true)]
[System.Runtime.InteropServices.ComVisible(false)]
public interface IBranchBackEnd : INodeBackEnd, IDisposable
{
    #region Methods

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Creates and returns a new branch node with specified name,
    /// and adds it to the collection of child nodes.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////

    [NotNull]
    IBranchBackEnd AddBranch([NotNull] string name);

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Creates and returns a new leaf node with specified name,
    /// and adds it to the collection of child nodes.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////

    [NotNull]
    ILeafBackEnd AddLeaf([NotNull] string name);

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Removes all child nodes.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////

    void RemoveAllNodes();

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Removes existing branch with the specified name.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////

    void RemoveBranch([NotNull] string name);

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Removes existing leaf with the specified name.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////

    void RemoveLeaf([NotNull] string name);

    #endregion
}

}
