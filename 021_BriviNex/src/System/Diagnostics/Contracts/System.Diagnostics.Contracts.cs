/*
 * Declares an internal Contract class and an assembly-level marker attribute under
 * System.Diagnostics.Contracts.
 */
namespace System.Diagnostics.Contracts
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// The attribute has no members and can be applied only to an assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    internal sealed class ContractDeclarativeAssemblyAttribute : Attribute
    {
    }

    /// <summary>
    /// Ensures, Requires and Invariant have empty bodies, so a call evaluates its arguments and
    /// returns whatever the condition is.
    /// </summary>
    internal sealed class Contract
    {
        public static void Ensures(bool condition, string userSuppliedString, string sourceText)
        {
        }

        public static void Requires<TException>(bool condition, string userSuppliedString, string sourceText)
        {
        }

        public static void Invariant(bool condition, string userSuppliedString, string sourceText)
        {
        }
    }
}
