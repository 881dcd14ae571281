namespace System.Diagnostics.Contracts
{
    // __DummyContracts.cs - dummy implementations of the System.Diagnostics.Contracts
    // namespace classes, such that Code Contracts is not needed for compilation

    [AttributeUsage(AttributeTargets.Assembly)]
    internal sealed class ContractDeclarativeAssemblyAttribute : Attribute
    {
    }

    internal sealed class Contract
    {
        /// <summary>
        /// Every method here has an empty body, so without the rewriter no condition is ever
        /// checked and nothing is ever thrown.
        /// </summary>
        public static void Ensures(bool condition, string userSuppliedString, string sourceText)
        {
        }

        /// <summary>
        /// TException is accepted only to match the call shape and is never used.
        /// </summary>
        public static void Requires<TException>(bool condition, string userSuppliedString, string sourceText)
        {
        }

        public static void Invariant(bool condition, string userSuppliedString, string sourceText)
        {
        }
    }
}

internal static class AssemblyProperties
{
    public const string AssemblyVersion = "5.23.493.1";
    public const string AssemblyFileVersion = "5.23.493.1";
}
