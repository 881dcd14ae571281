using System.Collections.Generic;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Persistence
{
    // The listing member of the contract for the IInstanceStore interface.
    internal abstract partial class IInstanceStoreContract
    {
        public IEnumerable<string> ListInstances()
        {
            // The list may be empty, but never null.
            ContractUtils.EnsuresNotNullResult<IEnumerable<string>>();
            return default(IEnumerable<string>);
        }
    } // IInstanceStoreContract
}
