using System;
using System.Runtime.InteropServices;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// An actor that operates points. While frozen, an actor may defer its operations and perform them
    /// together when thawed.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public interface IPointActor
    {
        /// <summary>
        /// Gets a value indicating whether the actor is frozen.
        /// </summary>
        bool IsFrozen { get; }

        /// <summary>
        /// Freezes the actor.
        /// </summary>
        void Freeze();

        /// <summary>
        /// Thaws the actor.
        /// </summary>
        void Thaw();
    } // IPointActor
}
