using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Composition;
using BriviNex.BaseLib.Connectivity.Point.Composition;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// The interface to a point read service.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    [ContractClass(typeof(ReadPointServiceContract)),
     InterfaceCompositor(typeof(ReadPointServiceCompositor))]
    public interface IReadPointService : IOperatePointService
    {
        /// <summary>
        /// Gets the type of the arguments object required to read the given point.
        /// </summary>
        [NotNull]
        Type GetArgumentsType([NotNull] object point);

        /// <summary>
        /// Gets the type of the parameters object used to read the given point.
        /// </summary>
        [NotNull]
        Type GetParametersType([NotNull] object point);

        /// <summary>
        /// Creates a reader executing this service.
        /// </summary>
        [NotNull]
        IPointReader CreateReader();

        /// <summary>
        /// Evaluates the result of the read operation.
        /// </summary>
        bool Succeeded([NotNull] object point, [NotNull] object arguments);
    } // IReadPointService
}
