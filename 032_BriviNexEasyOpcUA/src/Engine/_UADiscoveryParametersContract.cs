/*
 * Declares the Code Contracts for _UADiscoveryParameters, where only DiscoveryTimeout carries a
 * precondition and the remaining members are abstract, with no contract.
 */
namespace BriviNex.EasyOpc.UA.Engine
{
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.Threading.Utilities;

    using System;
    using System.Diagnostics.Contracts;

    using Opc.Ua;

    [ContractClassFor(typeof(_UADiscoveryParameters))]
    internal abstract class _UADiscoveryParametersContract : _UADiscoveryParameters
    {
        #region Properties

        public abstract string StandardName { get; set; }

        System.Type _UADiscoveryParameters.GetType()
        {
            // Resolves to Object.GetType rather than this explicit member.
            return this.GetType();
        }

        #endregion

        public abstract string DisplayString { get; }

        #region Setters

        public int DiscoveryTimeout
        {
            get { return default(int); }
            set
            {
                // Which timeouts pass is left entirely to TimeoutUtilities.IsValidTimeout, and a
                // rejected value raises ArgumentOutOfRangeException.
                Contract.Requires<System.ArgumentOutOfRangeException>(TimeoutUtilities.IsValidTimeout(value));
            }
        }

        #endregion Setters

        #region Booleans

        public abstract bool CheckApplicationDescription { get; set; }

        public abstract bool ParallelDiscovery { get; set; }

        #endregion Booleans
    }
}
