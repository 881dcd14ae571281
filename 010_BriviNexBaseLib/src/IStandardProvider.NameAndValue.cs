using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{

/// <summary>
/// Interface IStandardProvider.
/// </summary>
[ContractClass(typeof(IStandardProviderContract))]
public interface IStandardProvider
{
/// <summary>
/// Finds the nearest standard name of a value.
/// </summary>
/// <param name="value">The value.</param>
/// <param name="standardName">Name of the standard.</param>
/// <returns>
/// True if the value is found; otherwise false.
/// </returns>
[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
bool FindStandardName([CanBeNull] object? value, [CanBeNull] out string? standardName);

/// <summary>
/// Finds the standard value of a name.
/// </summary>
/// <param name="name">The name.</param>
/// <param name="standardValue">The standard value.</param>
/// <returns>
/// True if the name is found; otherwise false.
/// </returns>
[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
bool FindStandardValue([NotNull] string name, [CanBeNull] out object? standardValue);
}

} // namespace BriviNex.BaseLib
