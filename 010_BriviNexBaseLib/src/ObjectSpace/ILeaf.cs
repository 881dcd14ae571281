using System;
using System.Runtime.InteropServices;

namespace BriviNex.BaseLib.ObjectSpace
{
    /// <summary>
    /// A node (front-end part) that cannot contain other nodes.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    public interface ILeaf : INode
    {
    } // ILeaf
} // BriviNex.BaseLib.ObjectSpace
