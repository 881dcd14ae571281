using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// Defines an interface of a 'browseable' object, i.e. an object which provides a method of listing its content.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [CLSCompliant(true)]
    [ComVisible(false)]
    [ContractClass(typeof(IBrowseableContract))]
    public interface IBrowseable
    {

        /// <summary>
        /// Returns branches of a given node.
        /// </summary>
        /// <param name="parentNode">The parent node for which to browse the branches.</param>
        /// <param name="nodeFilter">Node filter. Interpretation depends on the browser. Can be null.</param>
        /// <param name="branches">Branches collected during browsing.</param>
        /// <param name="exceptions">All exceptions which were handled during the browse operation, if any.</param>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        void BrowseBranches([NotNull] object parentNode, [CanBeNull] object nodeFilter, [NotNull] out IEnumerable<object> branches, [NotNull] out IEnumerable<Exception> exceptions);

        /// <summary>
        /// Returns leaves of a given node.
        /// </summary>
        /// <param name="parentNode">The parent node for which to browse the branches.</param>
        /// <param name="nodeFilter">Node filter. Interpretation depends on the browser. Can be null.</param>
        /// <param name="leaves">Leaves collected during browsing.</param>
        /// <param name="exceptions">All exceptions which were handled during the browse operation, if any.</param>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        void BrowseLeaves([NotNull] object parentNode, [CanBeNull] object nodeFilter, [NotNull] out IEnumerable<object> leaves, [NotNull] out IEnumerable<Exception> exceptions);

        /// <summary>
        /// Creates a node of a given type and name.
        /// </summary>
        /// <param name="parentNode">The parent node beneath which to create the node.</param>
        /// <param name="type">Type of the node to be created.</param>
        /// <param name="name">Name of the node.</param>
        /// <param name="node">The node created.</param>
        /// <param name="exception">If an exception is handled during the operation, it is returned here. Otherwise, it is set to null (Nothing).</param>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters"), SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
        void CreateNode([NotNull] object parentNode, [NotNull] Type type, [NotNull] string name, [CanBeNull] out object node, [CanBeNull] out Exception exception);

        /// <summary>
        /// Returns node types which can be added (created) beneath the node as branches, or an empty array if none. Order is from most suitable to least suitable.
        /// </summary>
        /// <param name="parentNode">The node to be queried.</param>
        [NotNull]
        IEnumerable<Type> GetAddableBranchTypes([NotNull] object parentNode);

        /// <summary>
        /// Returns node types which can be added (created) beneath the node as leaves, or an empty array if none. Order is from most suitable to least suitable.
        /// </summary>
        /// <param name="parentNode">The node to be queried.</param>
        [NotNull]
        IEnumerable<Type> GetAddableLeafTypes([NotNull] object parentNode);

        /// <summary>
        /// Returns an indication whether the parent node has children (branches or leaves).
        /// </summary>
        /// <param name="parentNode">The parent node to be queried.</param>
        /// <param name="parentHasChildren">On output, the indication is returned here.</param>
        /// <param name="exceptions">All exceptions which were handled during the operation, if any.</param>
        /// <remarks>
        /// No node information is acquired if this method is used in a browser proxy, as it would result in remote call.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        void HasChildren([NotNull] object parentNode, out bool parentHasChildren, [NotNull] out IEnumerable<Exception> exceptions);

        /// <summary>
        /// Invalidates the browse cache for a given parent node.
        /// </summary>
        void InvalidateCache([NotNull] object parentNode);

        /// <summary>
        /// Returns true if a given node is considered a branch; false otherwise. Also returns false if the passed <paramref name="node" /> is otherwise invalid.
        /// </summary>
        /// <param name="parentNode">The parent node to be queried.</param>
        /// <param name="node">The node to be queried.</param>
        bool IsBranch([CanBeNull] object parentNode, [NotNull] object node);

        /// <summary>
        /// Returns true if a given node is considered a leaf; false otherwise. Also returns false if the passed <paramref name="node" /> is otherwise invalid.
        /// </summary>
        /// <param name="parentNode">The parent node to be queried.</param>
        /// <param name="node">The node to be queried.</param>
        bool IsLeaf([CanBeNull] object parentNode, [NotNull] object node);

        /// <summary>
        /// Returns true if a given node is considered 'selectable' in a hierarchical view of a 'browseable'; false otherwise.
        /// </summary>
        /// <param name="parentNode">The parent node to be queried.</param>
        /// <param name="node">The node to be queried.</param>
        bool IsSelectable([CanBeNull] object parentNode, [NotNull] object node);

        /// <summary>
        /// Match two nodes to verify whether they are the same. Allows considering two different node instances as one node.
        /// </summary>
        /// <param name="parentNode">The parent node to be used for matching.</param>
        /// <param name="nodeA">The node A to be tested in matching.</param>
        /// <param name="nodeB">The node B tested in matching.</param>
        bool MatchNode([CanBeNull] object parentNode, [NotNull] object nodeA, [NotNull] object nodeB);
    }

    /// <summary>
    /// Maintains information about the endpoint in the OPC UA browse tree.
    /// </summary>
    [ComVisible(false)]
    [ContractClass(typeof(IEndpointBrowseNodeContract))]
    public interface IEndpointBrowseNode
    {
        /// <summary>
        /// The endpoint descriptor for events raised by the client.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof (ArgumentNullException))]
        EndpointDescriptor EndpointDescriptor { get; }
		
        /// <summary>
        /// Name of the application that owns the endpoint.
        /// </summary>
        [CanBeNull]
        string ApplicationName { get; }
    }

    /// <summary>
    /// Maintains a correspondence between nodes and their identifiers.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    [ContractClass(typeof(INodeIdentificationContract))]
    public interface INodeIdentification
    {
        /// <summary>
        /// Returns the node ID for a given node.
        /// </summary>
        /// <param name="node">A node.</param>
        [NotNull]
        string GetNodeId([NotNull] object node);

        /// <summary>
        /// Returns a value indicating whether string in the first parameter is a valid node ID.
        /// </summary>
        /// <param name="nodeId">First parameter is a node ID to be checked.</param>
        /// <param name="errorMessage">Second parameter returns an error message.</param>
        /// <returns>true if the first parameter is a valid node ID, false otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        bool ValidateNodeId([NotNull] string nodeId, [CanBeNull] out string errorMessage);
    }
}
