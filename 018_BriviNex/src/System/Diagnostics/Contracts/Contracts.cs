/*
 * Declares an internal Contract class whose Invariant, Requires and Ensures methods have empty
 * bodies, so calls bound to them evaluate their arguments but check nothing.
 */
using System.Security.Permissions;

namespace System.Diagnostics.Contracts
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal sealed class ContractDeclarativeAssemblyAttribute : Attribute
    {
    }

    internal sealed class Contract
    {
        public static void Invariant(bool condition, string userSuppliedString, string sourceText)
        {
        }

        public static void Requires(bool condition, string userSuppliedString, string sourceText)
        {
        }

        /// <summary>
        /// The body ignores both TException and the condition, so a false condition throws nothing
        /// here.
        /// </summary>
        public static void Requires<TException>(bool condition, string userSuppliedString, string sourceText)
        {
        }

        public static void Ensures(bool condition, string userSuppliedString, string sourceText)
        {
        }
    }
}
