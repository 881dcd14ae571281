using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Composition;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Connectivity.Point.Composition
{
    /// <summary>
    /// Base class for implementing point operation service compositors.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    [CLSCompliant(true), ComVisible(false)]
    public abstract class OperatePointServiceCompositor<TInterface> : DisposableInterfaceCompositorBase<TInterface>, IOperatePointService
        where TInterface : IOperatePointService
    {
        /// <summary>
        /// Determines whether the specified point can be handled by the service.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>
        /// True if the specified point can be handled by the service; false otherwise.
        /// </returns>
        public bool Supports(object point)
        {
            // FindInterface rejects null, so Supports throws on a null point instead of returning
            // false.
            return this.FindInterface(point) != null;
        }

        /// <summary>
        /// Finds the service interface that is sufficient for the specified point, or null.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>
        /// Service interface, or null.
        /// </returns>
        [CanBeNull]
        public TInterface FindInterface([NotNull] object point)
        {
            ContractUtils.RequiresNotNull(point, "point");

            // The first service in Interfaces order that supports the point wins, so registration
            // order decides ties; with no match the result is default, which is null for reference
            // types.
            return this.Interfaces.FirstOrDefault(@interface => @interface.Supports(point));
        }

        /// <summary>
        /// Gets first service interface instance that is sufficient for the specified point, or null.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>
        /// Service interface instance.
        /// </returns>
        [NotNull]
        public TInterface GetInterface([NotNull] object point)
        {
            // Point must be non-null; unlike FindInterface, the result is promised to be non-null.
            ContractUtils.RequiresNotNull(point, "point");
            // The postcondition is checked on exit, so a point no registered service supports
            // fails here rather than returning null.
            ContractUtils.EnsuresNotNullResult<TInterface>();

            return this.FindInterface(point);
        }
    }
}
