/*
 * Declares an assembly-level marker attribute and a Contract class in the
 * System.Diagnostics.Contracts namespace. Its static methods take a condition, a user string and
 * the condition's source text. Their bodies are empty, so the calls in ContractUtils and the
 * payload classes bind to them but check nothing at run time.
 */
namespace System.Diagnostics.Contracts
{

#pragma warning disable 1591
    /// <summary>
    /// Can be applied only to an assembly and carries no data.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    internal sealed class ContractDeclarativeAssemblyAttribute : Attribute
#pragma warning restore 1591
    {
    }

#pragma warning disable 1591
    internal sealed class Contract
    {
        // ReSharper disable once UnusedParameter.Local
        public static void Ensures(bool condition, string userSuppliedString, string sourceText)
        {
        }

        // ReSharper disable once UnusedParameter.Local
        public static void Requires<TException>(bool condition, string userSuppliedString, string sourceText)
        {
        }

        // ReSharper disable once UnusedParameter.Local
        public static void Invariant(bool condition, string userSuppliedString, string sourceText)
        {
        }

        // ReSharper disable once UnusedParameter.Local
        public static void Requires(bool condition, string userSuppliedString, string sourceText)
        {
        }
    }
#pragma warning restore 1591

}
