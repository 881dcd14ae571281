using System.Collections.Generic;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Provides contract for the <see cref="CumulativePointSubscriber"/> class.
    /// </summary>
    [ContractClassFor(typeof(CumulativePointSubscriber))]
    internal abstract class CumulativePointSubscriberContract : CumulativePointSubscriber
    {
        /// <summary>
        /// Performs the subscribes.
        /// </summary>
        /// <param name="subscribes">The subscribes.</param>
        /// <returns>
        /// List of subscribe handles.
        /// </returns>
        protected override IEnumerable<int> PerformSubscribes(IEnumerable<SubscribeRecord> subscribes)
        {
            // Every subscribe batch must be a non-null sequence; an empty sequence passes this
            // check.
            ContractUtils.RequiresNotNull(subscribes, "subscribes");
            // Overrides must always hand back a non-null handle sequence, even when nothing was
            // subscribed.
            ContractUtils.EnsuresNotNullResult<IEnumerable<int>>();
            // Contract class bodies never run as real code, so the returned default is only a
            // placeholder for the compiler.
            return default(IEnumerable<int>);
        }

        /// <summary>
        /// Performs the unsubscribes.
        /// </summary>
        /// <param name="unsubscribes">List of subscribe handles.</param>
        protected override void PerformUnsubscribes(IEnumerable<int> unsubscribes)
        {
            // An empty handle list is allowed; only a null list breaks the contract.
            ContractUtils.RequiresNotNull(unsubscribes, "unsubscribes");
            // Nothing to ensure
        }
    }
}
