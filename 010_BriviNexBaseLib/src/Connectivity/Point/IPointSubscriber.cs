using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// A point actor that subscribes to changes of points.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    [ContractClass(typeof(IPointSubscriberContract))]
    public interface IPointSubscriber : IPointActor
    {
        /// <summary>
        /// Subscribes to changes of the specified point.
        /// </summary>
        /// <param name="state">User-specified state, passed back in <see cref="PointChanged"/>.</param>
        /// <returns>The subscribe handle.</returns>
        int Subscribe([CanBeNull] object state, [NotNull] object point, [NotNull] object parameters, [NotNull] object arguments);

        /// <summary>
        /// Unsubscribes the subscription of the specified subscribe handle.
        /// </summary>
        void Unsubscribe(int handle);

        /// <summary>
        /// Occurs when a subscribed point changes.
        /// </summary>
        event EventHandler<PointChangedEventArgs> PointChanged;
    } // IPointSubscriber
}
