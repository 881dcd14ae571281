using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Composition;
using BriviNex.BaseLib.Connectivity.Point.Composition;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// The interface to a point browse service.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    [ContractClass(typeof(BrowsePointServiceContract)),
     InterfaceCompositor(typeof(BrowsePointServiceCompositor))]
    public interface IBrowsePointService : IOperatePointService
    {
        /// <summary>
        /// Creates a browseable hierarchy whose root is <paramref name="rootNode"/>.
        /// </summary>
        [NotNull]
        IBrowseable CreateBrowseable([NotNull] object rootNode);

        /// <summary>
        /// Determines whether the specified node represents a point.
        /// </summary>
        bool IsPointNode([NotNull] object node);

        /// <summary>
        /// Obtains the node path (from the root node to the point node) of the specified point.
        /// </summary>
        [NotNull]
        IEnumerable<object> NodePathFromPoint([CanBeNull] object point);

        /// <summary>
        /// Obtains the point represented by the specified node path.
        /// </summary>
        [CanBeNull]
        object PointFromNodePath([NotNull] IEnumerable<object> nodePath);
    } // IBrowsePointService
}
