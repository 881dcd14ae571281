/*
 * Declares the Code Contracts for _UAClientSubscriptionParameters implementations, made up of
 * lower bounds on the numeric setters. Every count, interval, limit and delay must be positive,
 * except KeepAliveCount, which also admits zero. The double MaxLifetimeDueTime must exceed 0.0. No
 * getter has a postcondition, and the abstract members, including the four Boolean switches, carry
 * no contract.
 */
namespace BriviNex.EasyOpc.UA.Engine
{
    using BriviNex.BaseLib.Diagnostics.Contracts;

    using System;
    using System.Diagnostics.Contracts;

    using Opc.Ua;

    [ContractClassFor(typeof(_UAClientSubscriptionParameters))]
    internal abstract class _UAClientSubscriptionParametersContract : _UAClientSubscriptionParameters
    {
        #region Properties

        public abstract string StandardName { get; set; }

        System.Type _UAClientSubscriptionParameters.GetType()
        {
            // Calls Object.GetType, returning the runtime type rather than recursing into this
            // member.
            return this.GetType();
        }

        #endregion

        public abstract string DisplayString { get; }

        #region Setters

        public int AssumedMinimumKeepAliveCount
        {
            get { return default(int); }
            set
            {
                // Zero and negatives throw ArgumentOutOfRangeException, so 1 is the minimum.
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public int AssumedMinimumLifetimeCount
        {
            get { return default(int); }
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public int AssumedMinimumPublishingInterval
        {
            get { return default(int); }
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public int FastestKeepAliveInterval
        {
            get { return default(int); }
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        /// <summary>
        /// The debug variant keeps the same positive-only rule as FastestKeepAliveInterval, as does
        /// the lifetime pair below.
        /// </summary>
        public int FastestKeepAliveIntervalDebug
        {
            get { return default(int); }
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public int FastestLifetimeInterval
        {
            get { return default(int); }
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public int FastestLifetimeIntervalDebug
        {
            get { return default(int); }
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public int KeepAliveCount
        {
            get { return default(int); }
            set
            {
                // Unlike LifetimeCount just below, zero passes here, and only negatives are
                // rejected.
                Contract.Requires<System.ArgumentOutOfRangeException>(value >= 0);
            }
        }

        public int LifetimeCount
        {
            get { return default(int); }
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public double MaxLifetimeDueTime
        {
            get { return default(double); }
            set
            {
                // The comparison is strict, so 0.0 and negatives fail. NaN fails too, because
                // comparisons with NaN are false, while 0.5 passes.
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0.0d);
            }
        }

        public int PublishStatusChangedQueueLimit
        {
            get { return default(int); }
            set
            {
                // The queue limit must be at least 1.
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public int RetrialDelay
        {
            get { return default(int); }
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
