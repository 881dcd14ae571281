/*
 * Declares the Code Contracts for _UAClientMonitoredItemParameters, where RetrialDelay's setter
 * carries the one precondition and the remaining properties are abstract, with no contract.
 */
namespace BriviNex.EasyOpc.UA.Engine
{
    using BriviNex.BaseLib.Diagnostics.Contracts;

    using System;
    using System.Diagnostics.Contracts;

    using Opc.Ua;

    [ContractClassFor(typeof(_UAClientMonitoredItemParameters))]
    internal abstract class _UAClientMonitoredItemParametersContract : _UAClientMonitoredItemParameters
    {
        #region Properties

        public abstract string StandardName { get; set; }

        System.Type _UAClientMonitoredItemParameters.GetType()
        {
            // Resolves to Object.GetType rather than calling this explicit member again.
            return this.GetType();
        }

        #endregion

        public abstract string DisplayString { get; }

        #region Setters

        public int RetrialDelay
        {
            get { return default(int); }
            set
            {
                // Zero and negative delays are rejected with ArgumentOutOfRangeException.
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        #endregion Setters

        #region Booleans

        public abstract bool CheckMonitoredItemId { get; set; }

        public abstract bool RequireValidRevisedSamplingInterval { get; set; }

        public abstract bool RequireValidRevisedQueueSize { get; set; }

        public abstract bool SanitizeNotificationDataValue { get; set; }

        #endregion Booleans
    }
}
