#if (!NET35 && !NET40)
#pragma warning disable 1591

namespace System.Diagnostics.Contracts
{
    [AttributeUsage(AttributeTargets.Assembly)]
    internal sealed class ContractDeclarativeAssemblyAttribute : Attribute
    {
        public ContractDeclarativeAssemblyAttribute()
        {
        }
    }

    internal static class Contract
    {
        public static void Invariant(bool condition, string userSuppliedString, string sourceText)
        {
        }

        public static void Ensures(bool condition, string userSuppliedString, string sourceText)
        {
        }

        public static void Requires<TException>(bool condition, string userSuppliedString, string sourceText)
        {
        }

        public static void EnsuresOnThrow<TException>(bool condition, string userSuppliedString, string sourceText)
        {
        }

        public static void Requires(bool condition, string userSuppliedString, string sourceText)
        {
        }

        public static void Assert(bool condition, string userSuppliedString, string sourceText)
        {
        }
    }
}
#endif
