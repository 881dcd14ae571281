using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Provides contract for the <see cref="IOperatePointService"/> interface.
    /// </summary>
    [ContractClassFor(typeof(IOperatePointService))]
    internal abstract class IOperatePointServiceContract : IOperatePointService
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
        public bool Supports(object point)
        {
            // Supports requires a non-null point; compositors that forward to it must hold the
            // same rule.
            ContractUtils.RequiresNotNull(point, "point");
            return default(bool);
        }
    }
}
