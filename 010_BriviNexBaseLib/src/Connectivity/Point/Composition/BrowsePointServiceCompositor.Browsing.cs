using System.Collections.Generic;
using System.Linq;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Browsing.Extensions;

namespace BriviNex.BaseLib.Connectivity.Point.Composition
{
    // The browse members of the compositor: the composed services' browseables under one root.
    public partial class BrowsePointServiceCompositor
    {
        /// <summary>
        /// Creates a browseable hierarchy in which the root node is extended with the browseables of the composed
        /// services (each rooted at its service node).
        /// </summary>
        /// <param name="rootNode">The root node.</param>
        public IBrowseable CreateBrowseable(object rootNode)
        {
            IBrowseable result = new EmptyBrowseable();
            foreach (IBrowseable browseable in BrowseableDictionary.Values.ToList())
                result = result.Extend(rootNode, browseable);
            return result;
        }

        /// <summary>
        /// Creates the point from the specified node path, whose first node is the composed service that the
        /// rest of the path belongs to.
        /// </summary>
        /// <param name="nodePath">The node path.</param>
        /// <returns>The point, or <c>null</c> if the path does not denote one.</returns>
        public object PointFromNodePath(IEnumerable<object> nodePath)
        {
            List<object> nodeList = nodePath.ToList();
            IBrowsePointService service = (nodeList.Count == 0) ? null : nodeList[0] as IBrowsePointService;
            if ((service == null) || !BrowseableDictionary.ContainsKey(service))
                return null;
            return service.PointFromNodePath(nodeList.Skip(1));
        }
    } // BrowsePointServiceCompositor
}
