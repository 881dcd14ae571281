/*
 * Holds the Code Contracts preconditions for IDAClientMapping: ContractClassFor links this
 * abstract class to the interface, and each of its four methods only requires a non-null operation
 * context. The bodies hold no logic of their own.
 */
namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    #region using directives

    using System.Diagnostics.Contracts;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Diagnostics.Contracts;

    #endregion


    /// <summary>
    /// A contract class for the <see cref="IDAClientMapping" /> interface.
    /// </summary>
    [ContractClassFor(typeof(IDAClientMapping))]
    internal abstract class IDAClientMappingContract : IDAClientMapping
    {
        #region Contract
        public void Get(DAClientOperationContext clientOperationContext)
        {
            ContractUtils.RequiresNotNull(clientOperationContext, nameof(clientOperationContext));
        }

        public void Read(DAClientOperationContext clientOperationContext)
        {
            ContractUtils.RequiresNotNull(clientOperationContext, nameof(clientOperationContext));
        }

        /// <summary>
        /// The active flag carries no precondition; only the context must be non-null.
        /// </summary>
        public void Subscribe(DAClientOperationContext clientOperationContext, bool active)
        {
            ContractUtils.RequiresNotNull(clientOperationContext, nameof(clientOperationContext));
        }

        public void Write(DAClientOperationContext clientOperationContext)
        {
            ContractUtils.RequiresNotNull(clientOperationContext, nameof(clientOperationContext));
        }
        #endregion
    }
}
