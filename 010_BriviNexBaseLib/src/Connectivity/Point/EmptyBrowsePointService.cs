using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Empty implementation of the point browsing service. Does not support browsing, and does not support any points.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class EmptyBrowsePointService : IBrowsePointService
    {
        /// <summary>
        /// Determines whether the specified point can be handled by the service.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>
        /// True if the specified point can be handled by the service; false otherwise.
        /// </returns>
        /// <remarks>
        /// This implementation always fails, as it does not support <b>any</b> points.
        /// </remarks>
        public bool Supports(object point)
        {
            // Returns false for every input, null included, so a compositor never routes a point
            // to this service.
            return false;
        }

        /// <summary>
        /// Creates a browseable hierarchy.
        /// </summary>
        /// <returns>The seeker object.</returns>
        public IBrowseable CreateBrowseable(object rootNode)
        {
            // Ignores rootNode and returns a fresh empty browseable on each call, never null,
            // which keeps the non-null result contract.
            return new EmptyBrowseable();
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
            // No node is ever a point node here, whatever is passed.
            return false;
        }

        /// <summary>
        /// Obtains the node path from the specified point.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>
        /// List of nodes starting with the server root node and finishing with the point itself.
        /// </returns>
        public IEnumerable<object> NodePathFromPoint(object point)
        {
            // An empty path rather than null, so callers can concatenate or enumerate the result
            // safely.
            return Enumerable.Empty<object>();
        }

        /// <summary>
        /// Creates the relevant point from the specified node path.
        /// </summary>
        /// <param name="nodePath">The node path.</param>
        /// <returns>
        /// Point object.
        /// </returns>
        public object PointFromNodePath(IEnumerable<object> nodePath)
        {
            // A point could not be found.
            return null;
        }

        /// <summary>
        /// Releases the resources used by the service; an empty service holds none.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
