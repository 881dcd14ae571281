/*
 * Pairs IStandardProvider with a contract class whose two methods state no conditions and only
 * report not found.
 */
using System.Diagnostics.Contracts;

namespace BriviNex.BaseLib
{

#pragma warning disable CA1062

[ContractClassFor(typeof(IStandardProvider))]
internal abstract class IStandardProviderContract : IStandardProvider
{
    public bool FindStandardName(object? value, out string? standardName)
    {
        // Out parameters must be assigned before return, so each method sets its out value to
        // null.
        standardName = null;
        return false;
    }

    public bool FindStandardValue(string name, out object? standardValue)
    {
        standardValue = null;
        return false;
    }
}

#pragma warning restore CA1062

} // namespace BriviNex.BaseLib
