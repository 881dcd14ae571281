/*
 * Supplies argument and result rules that the contracts rewriter weaves into each IBranchBackEnd
 * implementation. Each name-taking method requires a non-null name, and both Add methods promise a
 * non-null child. RemoveAllNodes has no conditions.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.BaseLib.ObjectSpace
{
    // ReSharper disable InconsistentNaming
    /// <summary>
    /// Code contract for the <see cref="IBranchBackEnd"/> interface.
    /// </summary>
    [ContractClassFor(typeof(IBranchBackEnd))]
    // ReSharper restore InconsistentNaming
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class IBranchBackEndContract : IBranchBackEnd
    {
        /// <summary>
        /// Left abstract because Name and Dispose come from INodeBackEnd and IDisposable, whose
        /// contracts are declared elsewhere, not here.
        /// </summary>
        public abstract string Name { get; }

        public abstract void Dispose();

        IBranchBackEnd IBranchBackEnd.AddBranch(string name)
        {
            // A null name throws ArgumentNullException before the implementation body runs.
            Contract.Requires<ArgumentNullException>(name != null);
            Contract.Ensures(Contract.Result<IBranchBackEnd>() != null);
            return default(IBranchBackEnd);
        }

        ILeafBackEnd IBranchBackEnd.AddLeaf(string name)
        {
            Contract.Requires<ArgumentNullException>(name != null);
            // A successful AddLeaf must hand back a child object, never null.
            Contract.Ensures(Contract.Result<ILeafBackEnd>() != null);
            return default(ILeafBackEnd);
        }

        void IBranchBackEnd.RemoveAllNodes()
        {
        }

        void IBranchBackEnd.RemoveBranch([NotNull] string name)
        {
            Contract.Requires<ArgumentNullException>(name != null);
        }

        void IBranchBackEnd.RemoveLeaf(string name)
        {
            Contract.Requires<ArgumentNullException>(name != null);
        }
    }
}
