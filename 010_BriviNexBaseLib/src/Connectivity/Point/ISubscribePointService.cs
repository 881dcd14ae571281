using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Composition;
using BriviNex.BaseLib.Connectivity.Point.Composition;
namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Common part of the interface to a point subscription service.
    /// </summary>
    /// <remarks>
    /// The service is stateless, such that instances of this interface can be called simultaneously from various threads.
    /// However, the it does not make sense for multiple instances of this interface to subscribe to the same subscription session.
    /// Subscription should be treated as a singular client action, rather than a service.
    /// You must call the <see cref="IOperatePointService.Operate"/> method to perform the
    /// task of this service.
    /// </remarks>
    [CLSCompliant(true), ComVisible(false)]
    [ContractClass(typeof(SubscribePointServiceContract)),
     InterfaceCompositor(typeof(SubscribePointServiceCompositor))]
    public interface ISubscribePointService : IOperatePointService
    {
        /// <overloads>
        /// <summary>
        /// Gets type of <see cref="Parameters.ArgumentsType">Arguments</see>
        /// object required to subscribe or unsubscribe a given <paramref name="point"/>.
        /// </summary>
        /// </overloads>
        /// <summary>
        /// Gets type of <see cref="Parameters.ArgumentsType">Arguments</see>
        /// object required to subscribe or unsubscribe a given <paramref name="point"/>.
        /// </summary>
        /// <param name="point">
        /// A point determining the type of <see cref="Parameters.ArgumentsType">Arguments</see> object.
        /// </param>
        /// <returns>
        /// Type of <see cref="Parameters.ArgumentsType">Arguments</see> object for the given point.
        /// </returns>
        /// <remarks>
        /// The actual object that is passed as input into the subscribe or unsubscribe operation depends on the
        /// particular technology and particular service (subscribe service). In other words, different kinds of
        /// services (subscribe, unsubscribe) may accept different argument objects for the same point. In addition to
        /// that, different kinds of points supported in the scope of the given service may accept different
        /// arguments objects.
        /// This method allows getting the actual type of the (argument) object that the given service will
        /// accept for the given kind of point.
        /// </remarks>
        [NotNull]
        Type GetArgumentsType([NotNull] object point);

        /// <summary>
        /// Gets type of an object that the <see cref="Operate"/> method will return on its output when
        /// this service is used to subscribe point on a particular address space element.
        /// </summary>
        /// <param name="point">
        /// A point determining the type of the <see cref="Parameters.ParametersType">Parameters</see> object to be
        /// returned.
        /// </param>
        /// <returns>
        /// Type of a <see cref="Parameters.ParametersType">Parameters</see> object
        /// representing the return value of the <see cref="Operate"/> method.
        /// </returns>
        /// <remarks>
        /// The actual return object type depends on the
        /// particular technology and particular service (subscribe service). In other words, different kinds of
        /// services (subscribe, unsubscribe) may accept the same constant point that determines the
        /// <see cref="GetParametersType"/>. The returned object will also depend on the
        /// particular nature of the point: each kind of address space point may determine a different type of the return object.
        /// </remarks>
        [NotNull]
        Type GetParametersType([NotNull] object point);

        /// <summary>
        /// Creates an subscriber executing this subscribe point service.
        /// </summary>
        /// <returns>
        /// A <see cref="IPointSubscriber"/> instance that can be used to perform a subscribe operation.
        /// </returns>
        [NotNull]
        IPointSubscriber CreateSubscriber();

        /// <summary>
        /// Evaluates result of the subscribe or unsubscribe operation.
        /// </summary>
        /// <param name="point">
        /// Point that was subscribed or unsubscribed.
        /// </param>
        /// <param name="arguments">
        /// Arguments that were used for subscribing or unsubscribing the point.
        /// </param>
        /// <returns><c>true</c> if the subscribe operation succeeded for the given point and arguments, otherwise <c>false</c>.</returns>
        /// <remarks>
        /// Typically, the result of an operation can be evaluated by checking the <c>Success</c> property of the
        /// output object (see Remarks in the <see cref="Operate"/> method).
        /// However, the fact that the subscribe operation succeeds here does not necessarily mean the
        /// subscription status of the point has become &quot;subscribed&quot;. In other words, it just means
        /// that the server successfully accepted the request to subscribe the item; it does not yet report real
        /// item error condition or item subscription status. The &quot;subscription status&quot;
        /// is determined by <see cref="IPointStatusSubscriber.GetSubscriptionStatus"/> and
        /// <see cref="IPointStatusSubscriber.SubscriptionStatusChanged"/>; the &quot;item error condition&quot;
        /// is determined by <see cref="IPointValueSubscriber.ErrorOccurred"/>.
        /// </remarks>
        bool Succeeded([NotNull] object point, [NotNull] object arguments);
    }
}
