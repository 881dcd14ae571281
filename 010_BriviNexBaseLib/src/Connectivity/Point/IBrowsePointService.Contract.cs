using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Provides contract for the <see cref="IBrowsePointService"/> interface.
    /// </summary>
    [ContractClassFor(typeof(IBrowsePointService))]
    internal abstract partial class BrowsePointServiceContract : IBrowsePointService
    {
        /// <summary>
        /// Releases the resources used by the service.
        /// </summary>
        public abstract void Dispose();

        /// <summary>
        /// Determines whether the specified point can be handled by the service.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>
        /// True if the specified point can be handled by the service; false otherwise.
        /// </returns>
        public abstract bool Supports(object point);

        /// <summary>
        /// Creates a browseable hierarchy.
        /// </summary>
        /// <param name="rootNode">The root node.</param>
        /// <returns>
        /// The seeker object.
        /// </returns>
        public IBrowseable CreateBrowseable(object rootNode)
        {
            // Implementations get a non-null root and must return a non-null browseable.
            ContractUtils.RequiresNotNull(rootNode, "rootNode");
            // The compositor chains calls on this result, so a null return would fail there.
            ContractUtils.EnsuresNotNullResult<IBrowseable>();
            return default(IBrowseable);
        }

        /// <summary>
        /// Determines whether the specified node represents a point.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// <b>True</b> if the node is a point node; otherwise, <b>false</b>.
        /// </returns>
        public bool IsPointNode(object node)
        {
            // Only the null check applies; any non-null node may be asked about.
            ContractUtils.RequiresNotNull(node, "node");
            return default(bool);
        }
    }
}
