using System;
using System.Diagnostics.Contracts;
using System.Linq.Expressions;
using JetBrains.Annotations;

namespace System.Diagnostics.Contracts
{
    /// <summary>
    /// A replacement for System.Diagnostics.Contracts.Contract to help VS2013 work with .NET 4.0 code properly.
    /// </summary>
    /// <remarks>
    /// Name modified such as to be compatible with ReSharper's Contract Annotations support and our style.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Assembly)]
    sealed class ContractDeclarativeAssemblyAttribute : Attribute
    {
    }

    /// <summary>
    /// Helpers.
    /// </summary>
    sealed class Contract
    {
        #region Temporary - until ReSharper's bug http://youtrack.jetbrains.net/issue/RSRP-381146 gets fixed.

        /// <summary>
        /// These bodies are empty, so none of these calls checks anything at run time unless the
        /// contract rewriter replaces them.
        /// </summary>
        public static void Requires(bool condition, string userSuppliedString, string sourceText)
        {
        }

        public static void Invariant(bool condition, string userSuppliedString, string sourceText)
        {
        }

        #endregion


        #region Permanent methods here

        /// <summary>
        /// The exception type argument only guides the rewriter and static tools, and this
        /// declaration never throws it.
        /// </summary>
        public static void Requires<TException>(bool condition, string userSuppliedString, string sourceText)
        {
        }

        public static void Ensures(bool condition, string userSuppliedString, string sourceText)
        {
        }

        #endregion
    }
}
