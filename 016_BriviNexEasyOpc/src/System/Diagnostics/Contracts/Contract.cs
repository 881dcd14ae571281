/*
 * Defines Contract methods with empty bodies, so contract calls here compile but check nothing at
 * run time.
 */
#pragma warning disable 1591

// ReSharper disable once CheckNamespace
namespace System.Diagnostics.Contracts
{
    internal sealed class Contract
    {
        /// <summary>
        /// Any condition passed here is discarded.
        /// </summary>
        public static void Invariant(bool condition, string userSuppliedString, string sourceText) {}

        public static void Requires<TException>(bool condition, string userSuppliedString, string sourceText) {}

        public static void Ensures(bool condition, string userSuppliedString, string sourceText) {}

        public static void Requires(bool condition, string userSuppliedString, string sourceText) {}
    }
}

#pragma warning restore 1591
