using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Algorithms;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.EasyOpc.AlarmsAndEvents.Engine;
// ReSharper disable ConditionIsAlwaysTrueOrFalse

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    /// <summary>
    /// A selector used as a criterion in searching for an <see cref="EasyAEClient"/> or related object.
    /// </summary>
    /// <seealso cref="EasyAEClientProvider"/>
    [Serializable]
    [Instances(typeof(EasyAEClientSelector))]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.EasyAEClientSelectorInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class EasyAEClientSelector : FlyweightSelector<EasyAEInstanceParameters, EasyAEAdaptableParameters>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EasyAEClientSelector"/> class, and assigns it values so
        /// it selects a default client (without any specific differentiator), strict (non-adaptable) parameter checking
        /// and non-isolated instance.
        /// </summary>
        public EasyAEClientSelector()
            : this("", false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the EasyAEClientSelector class, and assigns it values so
        /// it selects a client for the specified differentiator, strict (non-adaptable) parameter checking
        /// and non-isolated instance.
        /// </summary>
        /// <param name="differentiator">
        /// Differentiator.
        /// </param>
        public EasyAEClientSelector([NotNull] string differentiator)
            : this(differentiator, false)
        {
            // Contract
            // ReSharper disable once InvokeAsExtensionMethod
            Code.Requires<ArgumentNullException>(differentiator != null, "differentiator", @"value != null");
        }

        /// <summary>
        /// Initializes a new instance of the EasyAEClientSelector class for the specified differentiator and isolation.
        /// </summary>
        /// <param name="differentiator">Differentiator.</param>
        /// <param name="isolated">Whether the client instance is isolated.</param>
        public EasyAEClientSelector([NotNull] string differentiator, bool isolated)
            : base(EasyAEInstanceParameters.Default, isolated, differentiator, EasyAEAdaptableParameters.Default)
        {
            Code.Requires<ArgumentNullException>(differentiator != null, "differentiator", @"value != null");
        }

        /// <summary>
        /// Gets a default selector.
        /// </summary>
        /// <value>
        /// Default selector.
        /// </value>
        [NotNull]
        public static EasyAEClientSelector Default
        {
            // A fresh instance on each read, so callers may mutate it without affecting anyone
            // else; comparisons against Default rely on value equality, not identity.
            get { return new EasyAEClientSelector(); }
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        [NotNull]
        public override string ToString()
        {
            // == here compares by the selector's equality, so any selector with default values
            // prints "(Default)", not just the one returned by Default.
            return this == Default ? @"(Default)" : base.ToString();
        }
    }

    /// <summary>
    /// Object provider of <see cref="EasyAEClient"/> instances configured to use the specified parameters.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    /// <seealso cref="EasyAEClientProvider.Instance"/>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public sealed class EasyAEClientProvider : ObjectProvider<EasyAEClient, EasyAEClientSelector>
    {
        /// <summary>
        /// Private so the only instance comes from the Instance property.
        /// </summary>
        private EasyAEClientProvider()
        {
        }

        /// <summary>
        /// Gets the single instance of the <see cref="EasyAEClientProvider"/>.
        /// </summary>
        /// <value>
        /// The single instance.
        /// </value>
        [NotNull]
        public static EasyAEClientProvider Instance
        {
            get
            {
                // The lock makes the null check and the creation one step, so concurrent first
                // reads still create exactly one provider.
                lock (Synchronize)
                {
                    if (_instance == null)
                        _instance = new EasyAEClientProvider();
                    return _instance;
                }
            }
        }

        /// <summary>
        /// Creates a new object with specified parameters.
        /// </summary>
        /// <param name="clientSelector">
        /// A selector object designating properties for the new object.
        /// </param>
        /// <returns>
        /// The new object.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        protected override EasyAEClient CreateObject(EasyAEClientSelector clientSelector)
        {
            // Contract
            Code.Requires<ArgumentNullException>(clientSelector != null, "selector", @"value != null");

            // Declared outside the try so the catch block can dispose a partly configured client.
            EasyAEClient result = null;
            try
            {
                // If a property setter in the initializer throws, result is still null, because
                // the assignment happens only after the whole initializer has run.
                result = new EasyAEClient
                {
                    InstanceParameters = clientSelector.InstanceParameters,
                    Isolated = clientSelector.Isolated,
                    IsolatedParameters = clientSelector.IsolatedParameters
                };

                return result;
            }
            catch (Exception)
            {
                // Dispose only when the object was actually created, then rethrow so the caller
                // sees the original failure with its stack intact.
                if (result != null)
                    result.Dispose();

                // re-throw the original exception
                throw;
            }
        }

        [NotNull]
        private static readonly object Synchronize = new object();
        [CanBeNull]
        private static EasyAEClientProvider _instance;
    }
}
