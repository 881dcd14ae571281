/*
 * Provider that builds EasyDAClient objects from an EasyDAClientSelector by copying the selector's
 * instance parameters, isolation flag and isolated parameters into a new client. It derives from
 * ObjectProvider, which decides when the CreateObject factory step runs; this class supplies only
 * that step. The constructor is private, so only code inside the class can create a provider. A
 * static lock object is kept with a contract invariant that it is not null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Provides instances of <see cref="EasyDAClient">EasyDAClient</see>.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public sealed class EasyDAClientProvider : ObjectProvider<EasyDAClient, EasyDAClientSelector>
    {
        #region Public properties

        /// <summary>
        /// Gets the singleton instance of <see cref="EasyDAClientProvider">EasyDAClientProvider</see>.
        /// </summary>
        [NotNull]
        public static EasyDAClientProvider Instance
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<EasyDAClientProvider>();
                return default(EasyDAClientProvider);
            }
        }

        #endregion

        #region Fields

        [NotNull]
        private static readonly object Synchronize = new object();

        #endregion

        #region Constructors

        [CanBeNull]
        private static EasyDAClientProvider _instance;

        /// <summary>
        /// Private, so no code outside this class can create a provider.
        /// </summary>
        private EasyDAClientProvider()
        {
        }

        #endregion

        #region Contract invariant

        [ContractInvariantMethod]
        [UsedImplicitly]
        private static void ClassInvariant()
        {
            // Records that the readonly lock object set in the static initializer is never null.
            Contract.Invariant(Synchronize != null);
        }

        #endregion

        #region Protected methods

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected override EasyDAClient CreateObject(EasyDAClientSelector clientSelector)
        {
            // Declared outside the try so the catch block can reach a client that was already
            // assigned.
            EasyDAClient result = null;
            try
            {
                result = new EasyDAClient
                {
                    InstanceParameters = clientSelector.InstanceParameters,
                    Isolated = clientSelector.Isolated,
                    IsolatedParameters = clientSelector.IsolatedParameters
                };
                return result;
            }
            catch (Exception)
            {
                // A client that was already assigned is disposed before the exception goes on, and
                // the bare throw keeps the original stack trace.
                if (result != null)
                    result.Dispose();
                throw;
            }
        }

        #endregion
    }
}
