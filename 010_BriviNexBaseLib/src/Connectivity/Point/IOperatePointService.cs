using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Common part of the point services.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    [ContractClass(typeof(IOperatePointServiceContract))]
    public interface IOperatePointService : IDisposable
    {
        /// <summary>
        /// Determines whether the specified point can be handled by the service.
        /// </summary>
        bool Supports([NotNull] object point);
    } // IOperatePointService
}
