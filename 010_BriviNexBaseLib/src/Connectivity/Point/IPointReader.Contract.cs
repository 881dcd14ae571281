using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Provides contract for the <see cref="IPointReader"/> interface.
    /// </summary>
    [ContractClassFor(typeof(IPointReader))]
    internal abstract class IPointReaderContract : IPointReader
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
        /// Asynchronously reads the specified point.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="arguments">The arguments.</param>
        public void Read(object point, object parameters, object arguments)
        {
            // All three inputs must be non-null before any implementation starts the read.
            ContractUtils.RequiresNotNull(point, "point");
            ContractUtils.RequiresNotNull(parameters, "parameters");
            // The read is asynchronous and no result is ensured, so completion must be observed
            // some other way.
            ContractUtils.RequiresNotNull(arguments, "arguments");
            // Nothing to ensure
        }
    }
}
