using System;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Provides contract for the <see cref="IWritePointService"/> interface.
    /// </summary>
    [ContractClassFor(typeof(IWritePointService))]
    internal abstract class WritePointServiceContract : IWritePointService
    {
        /// <summary>
        /// Releases the resources used by the service.
        /// </summary>
        public abstract void Dispose();

        /// <summary>
        /// Determines whether the specified point can be handled by the service.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>
        /// True if the specified point can be handled by the service; false otherwise.
        /// </returns>
        public abstract bool Supports(object point);

        /// <summary>
        /// Gets the arguments type for the specified point.
        /// </summary>
        /// <param name="point">The point.</param>
        public Type GetArgumentsType(object point)
        {
            // Point must be non-null, and a non-null Type must always come back.
            ContractUtils.RequiresNotNull(point, "point");
            ContractUtils.EnsuresNotNullResult<Type>();
            return default(Type);
        }

        /// <summary>
        /// Gets the parameters type for the specified point.
        /// </summary>
        /// <param name="point">The point.</param>
        public Type GetParametersType(object point)
        {
            // Same rule as for arguments: non-null point in, non-null Type out.
            ContractUtils.RequiresNotNull(point, "point");
            ContractUtils.EnsuresNotNullResult<Type>();
            return default(Type);
        }

        /// <summary>
        /// Creates the point writer.
        /// </summary>
        /// <returns>The point writer.</returns>
        public IPointWriter CreateWriter()
        {
            // A service must always be able to create a writer; a null result breaks this
            // contract.
            ContractUtils.EnsuresNotNullResult<IPointWriter>();
            return default(IPointWriter);
        }

        /// <summary>
        /// Determines whether the point operation was successful, given the specified point and the result arguments.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="arguments">The arguments.</param>
        /// <returns>
        /// True if operation had succeeded, false otherwise.
        /// </returns>
        public bool Succeeded(object point, object arguments)
        {
            // Both the point and the result arguments must be non-null to judge success.
            ContractUtils.RequiresNotNull(point, "point");
            ContractUtils.RequiresNotNull(arguments, "arguments");
            return default(bool);
        }
    }
}
