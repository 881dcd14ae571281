using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Composition;
using BriviNex.BaseLib.Connectivity.Point.Composition;
namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Common part of the interface to a point write service.
    /// </summary>
    /// <remarks>
    /// The service is stateless, such that instances of this interface can be called simultaneously from various threads.
    /// However, the it does not make sense for multiple instances of this interface to write the same point.
    /// Writing should be treated as a singular client action, rather than a service.
    /// You must call the <see cref="IOperatePointService.Operate"/> method to perform the
    /// task of this service.
    /// </remarks>
    [CLSCompliant(true), ComVisible(false)]
    [ContractClass(typeof(WritePointServiceContract)),
     InterfaceCompositor(typeof(WritePointServiceCompositor))]
    public interface IWritePointService : IOperatePointService
    {
        /// <summary>
        /// Gets type of <see cref="Parameters.ArgumentsType">Arguments</see>
        /// object required to write a given <paramref name="point"/>.
        /// </summary>
        /// <param name="point">
        /// A point determining the type of <see cref="Parameters.ArgumentsType">Arguments</see> object.
        /// </param>
        /// <returns>
        /// Type of <see cref="Parameters.ArgumentsType">Arguments</see> object for the given point.
        /// </returns>
        /// <remarks>
        /// The actual object that is passed as input into the write operation depends on the
        /// particular technology and particular service (write service). In other words, different kinds of
        /// services (write) may accept different argument objects for the same point. In addition to
        /// that, different kinds of points supported in the scope of the given service may accept different
        /// arguments objects.
        /// This method allows getting the actual type of the (argument) object that the given service will
        /// accept for the given kind of point.
        /// </remarks>
        [NotNull]
        Type GetArgumentsType([NotNull] object point);

        /// <summary>
        /// Gets type of an object that the <see cref="Operate"/> method will return on its output when
        /// this service is used to write a value to a particular address space element.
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
        /// particular technology and particular service (write service). In other words, different kinds of
        /// services (write, write) may accept the same constant point that determines the
        /// <see cref="GetParametersType"/>. The returned object will also depend on the
        /// particular nature of the point: each kind of address space point may determine a different type of the return object.
        /// </remarks>
        [NotNull]
        Type GetParametersType([NotNull] object point);

        /// <summary>
        /// Creates an writer executing this write point service.
        /// </summary>
        /// <returns>
        /// A <see cref="IPointWriter"/> instance that can be used to perform a write operation.
        /// </returns>
        [NotNull]
        IPointWriter CreateWriter();

        /// <summary>
        /// Evaluates result of the write operation.
        /// </summary>
        /// <param name="point">
        /// Point that was to be written.
        /// </param>
        /// <param name="arguments">
        /// Arguments that were used for writing the point.
        /// </param>
        /// <returns><c>true</c> if the write operation succeeded for the given point and arguments, otherwise <c>false</c>.</returns>
        /// <remarks>
        /// Typically, the result of an operation can be evaluated by checking the <c>Success</c> property of the
        /// output object (see Remarks in the <see cref="Operate"/> method).
        /// </remarks>
        bool Succeeded([NotNull] object point, [NotNull] object arguments);
    }
}
