/*
 * Declares the Code Contracts checked for every IStandardProvider implementation; a null name is
 * rejected.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.BaseLib
{
    [ContractClassFor(typeof(IStandardProvider))]
    internal abstract class IStandardProviderContract : IStandardProvider
    {
        public bool FindStandardValue(string name, out object standardValue)
        {
            ContractUtils.RequiresNotNull(name, "name");
            // A false result must leave standardValue null, while a true result may return any
            // value.
            Contract.Ensures(Contract.Result<bool>() ||
                ((Contract.ValueAtReturn(out standardValue) == null)));
            standardValue = null;
            return false;
        }
    }
}
