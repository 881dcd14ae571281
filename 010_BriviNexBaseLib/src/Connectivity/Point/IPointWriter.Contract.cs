using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Provides contract for the <see cref="IPointWriter"/> interface.
    /// </summary>
    [ContractClassFor(typeof(IPointWriter))]
    internal abstract class IPointWriterContract : IPointWriter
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
        /// Synchronously writes the specified point.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="arguments">The arguments.</param>
        public void Write(object point, object parameters, object arguments)
        {
            // All three inputs must be non-null before any implementation writes the point.
            ContractUtils.RequiresNotNull(point, "point");
            ContractUtils.RequiresNotNull(parameters, "parameters");
            // No postcondition is stated, so a writer may return without confirming the value
            // reached the point.
            ContractUtils.RequiresNotNull(arguments, "arguments");
            // Nothing to ensure
        }
    }
}
