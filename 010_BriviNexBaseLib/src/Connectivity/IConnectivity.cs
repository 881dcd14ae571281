using System;
using System.Runtime.InteropServices;

namespace BriviNex.BaseLib.Connectivity
{
    /// <summary>
    /// A connectivity: a provider of point services (<see cref="Point.IReadPointService"/>,
    /// <see cref="Point.ISubscribePointService"/>, <see cref="Point.IWritePointService"/> ...), obtained by
    /// their interface type through <see cref="IServiceProvider.GetService"/>.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public interface IConnectivity : IServiceProvider
    {
    } // IConnectivity
}
