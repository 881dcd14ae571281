/*
 * Holds the full System.Design assembly name as one constant; the compiler joins its two literals.
 */
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{

internal static class SystemAssemblyNames
{
    [NotNull]
    public const string Design = "System.Design, Version=2.0.0.0, Culture=neutral" +
        ", PublicKeyToken=b03f5f7f11d50a3a";

    [UsedImplicitly, System.Diagnostics.Contracts.ContractInvariantMethod]
    private static void ClassInvariant()
    {
        // A string constant is never null, so this invariant always holds.
        System.Diagnostics.Contracts.Contract.Invariant(Design != null);
    }
}

}
