using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// A point actor that writes points.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    [ContractClass(typeof(IPointWriterContract))]
    public interface IPointWriter : IPointActor
    {
        /// <summary>
        /// Writes the specified point; the value comes from, and the outcome is stored into,
        /// <paramref name="arguments"/>.
        /// </summary>
        void Write([NotNull] object point, [NotNull] object parameters, [NotNull] object arguments);
    } // IPointWriter
}
