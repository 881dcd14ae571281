using System;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Provides contract for the <see cref="IPointSubscriber"/> interface.
    /// </summary>
    [ContractClassFor(typeof(IPointSubscriber))]
    internal abstract class IPointSubscriberContract : IPointSubscriber
    {
        /// <summary>
        /// Gets a value indicating whether the actor is frozen.
        /// </summary>
        public abstract bool IsFrozen { get; }

        /// <summary>
        /// Freezes the actor.
        /// </summary>
        public abstract void Freeze();

        /// <summary>
        /// Thaws the actor.
        /// </summary>
        public abstract void Thaw();
        /// <summary>
        /// Subscribes to value changes for the specified point.
        /// </summary>
        /// <param name="state">User-specified state.</param>
        /// <param name="point">The point.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="arguments">The arguments.</param>
        public int Subscribe(object state, object point, object parameters, object arguments)
        {
            // State is not checked, so callers may pass null for it; point, parameters and
            // arguments must all be non-null.
            ContractUtils.RequiresNotNull(point, "point");
            ContractUtils.RequiresNotNull(parameters, "parameters");
            ContractUtils.RequiresNotNull(arguments, "arguments");
            // The handle value carries no rule here, so zero or negative handles are not excluded
            // by this contract.
            return default(int);
        }

        /// <summary>
        /// Unsubscribes from value changes for the specified subscribe handle.
        /// </summary>
        /// <param name="handle">Subscribe handle.</param>
        public abstract void Unsubscribe(int handle);

        /// <summary>
        /// Occurs when subscribed value had changed.
        /// </summary>
        public event EventHandler<PointChangedEventArgs> PointChanged;
    }
}
