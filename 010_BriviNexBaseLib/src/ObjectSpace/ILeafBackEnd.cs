using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

namespace BriviNex.BaseLib.ObjectSpace
{
    /// <summary>
    /// The back-end part of a leaf node.
    /// </summary>
    [ComVisible(false)]
    [ContractClass(typeof(IDALeafBackEndContract))]
    [CLSCompliant(true)]
    public interface ILeafBackEnd : INodeBackEnd, IDisposable
    {
    } // ILeafBackEnd
} // BriviNex.BaseLib.ObjectSpace
