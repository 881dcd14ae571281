using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Performs conversion between standard name (string) and value for a specific type.
    /// </summary>
    [ContractClass(typeof(IStandardProviderContract))]
    public interface IStandardProvider
    {
        /// <summary>
        /// Finds a standard value corresponding to the specified name.
        /// </summary>
        /// <param name="name">Name to convert to value.</param>
        /// <param name="standardValue">On successful return, contains the standard value with the specified name. On unsuccessful return, contains the default value (<b>null</b>).</param>
        bool FindStandardValue([NotNull] string name, out object standardValue);
    }
}
