/*
 * Gives the rule woven into each IBranch implementation: Nodes must always return a collection.
 */
using System.Diagnostics.Contracts;

namespace BriviNex.BaseLib.ObjectSpace
{
    /// <exclude/>
    [ContractClassFor(typeof(IBranch))]
    // ReSharper disable once InconsistentNaming
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class IBranchContract : IBranch
    {
        NodeCollection IBranch.Nodes
        {
            get
            {
                // Checked on getter exit; a null collection fails the contract.
                Contract.Ensures(Contract.Result<NodeCollection>() != null);
                return default(NodeCollection);
            }
        }
    }
}
