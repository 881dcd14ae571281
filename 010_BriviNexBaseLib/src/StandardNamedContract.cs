/*
 * Contract class for IStandardNamed. StandardName is non-null in both directions: implementations
 * must return non-null, and callers must not assign null.
 */
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib
{
    [ContractClassFor(typeof(IStandardNamed))]
    internal abstract class StandardNamedContract : IStandardNamed
    {
        public string StandardName
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
            set { ContractUtils.RequiresNotNull(value, "value"); }
        }
    }
}
