using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// A point actor that reads points.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    [ContractClass(typeof(IPointReaderContract))]
    public interface IPointReader : IPointActor
    {
        /// <summary>
        /// Reads the specified point; the outcome is stored into <paramref name="arguments"/>.
        /// </summary>
        void Read([NotNull] object point, [NotNull] object parameters, [NotNull] object arguments);
    } // IPointReader
}
