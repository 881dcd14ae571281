#define CODE_ANALYSIS
using System;
using System.Diagnostics.CodeAnalysis;
using BriviNex.EasyOpc.DataAccess;
using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Testing;


namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Object provider for the EasyDAClient object.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public sealed class EasyDAClientProvider : ObjectProvider<EasyDAClient, EasyDAClientSelector>
    {
        /// <summary>
        /// This object protects singleton instance manipulation from multithreaded access.
        /// </summary>
        [NotNull]
        private static readonly object Synchronize = new object();

        /// <summary>
        /// The singleton instance.
        /// </summary>
        [CanBeNull]
        private static EasyDAClientProvider _instance;

        /// <summary>
        /// Private constructor to enforce use of singleton instance.
        /// </summary>
        private EasyDAClientProvider()
        {
        }

        /// <summary>
        /// Gets the object provider singleton instance.
        /// </summary>
        [NotNull]        
        public static EasyDAClientProvider Instance
        {
            get
            {
                // Locking on every read keeps creation to a single instance even when several
                // threads ask at once; the lock is also held on later reads after the instance
                // exists.
                lock (Synchronize)
                {
                    if (_instance == null)
                    {
                        _instance = new EasyDAClientProvider();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>
        /// Creates one object based on an object selector.
        /// </summary>
        /// <param name="clientSelector">An object selector.</param>
        /// <returns>An object, or null if the selector does not specify or imply an object
        /// to be created.</returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="clientSelector"/> is a null reference (<b>Nothing</b> in
        /// Visual Basic).
        /// </exception>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected override EasyDAClient CreateObject(EasyDAClientSelector clientSelector)
        {
            // The contract is checked before the try, so a null selector throws
            // ArgumentNullException without any client being created.
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(clientSelector != null, "clientSelector != null");
            EasyDAClient result = null;
            try
            {
                // The properties are copied from the selector inside the object initializer; if
                // any setter throws, the assignment to result never happens, so result stays null
                // in the catch.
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
                // Disposes a client that was created but not returned, so a failure does not leave
                // it behind; the exception is then rethrown unchanged.
                if (result != null)
                    result.Dispose();
                throw;
            }
        }
    }
}
