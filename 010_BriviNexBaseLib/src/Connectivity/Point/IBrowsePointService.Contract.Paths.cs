using System.Collections.Generic;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Connectivity.Point
{
    // The node path members of the contract for the IBrowsePointService interface.
    internal abstract partial class BrowsePointServiceContract
    {
        /// <summary>
        /// Obtains the node path from the specified point.
        /// </summary>
        public IEnumerable<object> NodePathFromPoint(object point)
        {
            // The path may be empty, but never null.
            ContractUtils.EnsuresNotNullResult<IEnumerable<object>>();
            return default(IEnumerable<object>);
        }

        /// <summary>
        /// Creates the point from the specified node path.
        /// </summary>
        public object PointFromNodePath(IEnumerable<object> nodePath)
        {
            ContractUtils.RequiresNotNull(nodePath, "nodePath");
            return default(object);
        }
    } // BrowsePointServiceContract
}
