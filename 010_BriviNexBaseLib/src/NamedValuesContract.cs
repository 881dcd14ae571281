/*
 * Contract class for INamedValues. FindValue requires a non-null name, while FindName has no
 * conditions; the out assignment and default return only let the body compile.
 */
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib
{
    [ContractClassFor(typeof(INamedValues))]
    internal abstract class NamedValuesContract : INamedValues
    {
        public abstract bool FindName(object value, out string name);

        public bool FindValue(string name, out object value)
        {
            ContractUtils.RequiresNotNull(name, "name");
            value = default(object);
            return default(bool);
        }
    }
}
