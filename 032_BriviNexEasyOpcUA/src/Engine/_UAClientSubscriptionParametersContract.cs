namespace BriviNex.EasyOpc.UA.Engine
{
    using BriviNex.BaseLib.Diagnostics.Contracts;

    using System;
    using System.Diagnostics.Contracts;

    using Opc.Ua;

    /// <summary>
    /// Code Contracts class for the subscription parameters interface; only ranges for the setters
    /// are declared.
    /// </summary>
    [ContractClassFor(typeof(_UAClientSubscriptionParameters))]
    internal abstract class _UAClientSubscriptionParametersContract : _UAClientSubscriptionParameters
    {
        #region Properties

        public abstract string StandardName { get; set; }

        System.Type _UAClientSubscriptionParameters.GetType()
        {
            return this.GetType();
        }

        #endregion

        public abstract string DisplayString { get; }

        #region Setters

        public int AssumedMinimumKeepAliveCount
        {
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public int AssumedMinimumLifetimeCount
        {
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public int AssumedMinimumPublishingInterval
        {
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public int FastestKeepAliveInterval
        {
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public int FastestKeepAliveIntervalDebug
        {
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public int FastestLifetimeInterval
        {
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public int FastestLifetimeIntervalDebug
        {
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        /// <summary>
        /// The only count here that may be zero; LifetimeCount must be at least 1.
        /// </summary>
        public int KeepAliveCount
        {
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value >= 0);
            }
        }

        public int LifetimeCount
        {
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public double MaxLifetimeDueTime
        {
            set
            {
                // Strictly positive; NaN fails this comparison and is rejected.
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0.0d);
            }
        }

        public int PublishStatusChangedQueueLimit
        {
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public int RetrialDelay
        {
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        #endregion Setters

        #region Booleans

        public abstract bool AllowPublishTimeAhead { get; set; }

        public abstract bool AllowPublishTimeStale { get; set; }

        public abstract bool CheckSubscriptionId { get; set; }

        public abstract bool RequireMinimumRevisedLifetimeCount { get; set; }
        #endregion Booleans
    }
}
