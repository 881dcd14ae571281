using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using BriviNex.EasyOpc.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Browsing
{
    /// <summary>
    /// <see cref="IBrowseable" /> implementation exposing the property elements of an OPC-DA node.
    /// </summary>
    public class DAPropertyBrowseable : IBrowseable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DAPropertyBrowseable([NotNull] IEasyDAClient easyDAClient)
        {
            if (easyDAClient == null) throw new ArgumentNullException(nameof(easyDAClient));
            Contract.EndContractBlock();

            EasyDAClient = easyDAClient;
        }

        /// <summary>
        /// IEasyDAClient instance bound to this object.
        /// </summary>
        [NotNull]
        public IEasyDAClient EasyDAClient { get; private set; }

        /// <summary>
        /// Only node browse nodes have properties here; a server node yields null and thus no
        /// leaves.
        /// </summary>
        [CanBeNull]
        private static DANodeDescriptor GetParentNodeDescriptor([NotNull] object parentNode)
        {
            var node = parentNode as IDANodeBrowseNode;
            if (node != null)
                return node.NodeDescriptor;

            return null;
        }

        [CanBeNull]
        private static DANodeElement GetParentNodeElement([NotNull] object parentNode)
        {
            var node = parentNode as IDANodeBrowseNode;
            if (node != null)
                return node.NodeElement;

            return null;
        }

        [CanBeNull]
        private static ServerDescriptor GetServerDescriptor([NotNull] object parentNode)
        {
            var node = parentNode as IDANodeBrowseNode;
            if (node != null)
                return node.ServerDescriptor;

            return null;
        }

        /// <summary>
        /// Returns an empty list, as properties have no branches.
        /// </summary>
        /// <param name="parentNode">Node to browse.</param>
        /// <param name="nodeFilter">Additional filter.</param>
        /// <param name="branches">List of returned branch objects.</param>
        /// <param name="exceptions">Exceptions for elements that have encountered a problem. Empty, if everything is OK.</param>
        public void BrowseBranches(object parentNode, object nodeFilter, out IEnumerable<object> branches, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            branches = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// Returns a list of Leaves - that is, the properties of the given item node.
        /// </summary>
        /// <param name="parentNode">Node to browse.</param>
        /// <param name="nodeFilter">Additional filter.</param>
        /// <param name="leaves">List of returned leaf objects.</param>
        /// <param name="exceptions">Exceptions for elements that have encountered a problem. The problem is specified by the exception object. Empty, if everything is OK.</param>
        public void BrowseLeaves(object parentNode, object nodeFilter, out IEnumerable<object> leaves, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            leaves = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();

            var serverDescriptor = GetServerDescriptor(parentNode);
            if (serverDescriptor == null)
                return;
            var nodeDescriptor = GetParentNodeDescriptor(parentNode);
            if (nodeDescriptor == null)
                return;

            // A missing element is not a reason to skip; only a known element that is not an item
            // stops the property browse.
            var nodeElement = GetParentNodeElement(parentNode);
            if (nodeElement != null && !nodeElement.IsItem)
                return;

            DAPropertyElementCollection elements;
            try
            {
                elements = EasyDAClient.BrowseProperties(serverDescriptor, nodeDescriptor);
            }
            catch (OpcException exception)
            {
                exceptions = new List<Exception>
                    {
                        new BrowseException(Resource1.ProblemBrowsingOpcDAProperties, exception),
                    };
                return;
            }
            // Each property node keeps the parent node descriptor, so it stays tied to the item it
            // was read from.
            leaves = elements.Select(propertyElement => new DAPropertyBrowseNode(serverDescriptor, nodeDescriptor, propertyElement)).ToList();
        }

        /// <summary>
        /// Returns whether the given node has children.
        /// </summary>
        /// <param name="parentNode">Node to browse.</param>
        /// <param name="parentHasChildren">Receives <c>True</c> if node has children, <c>False</c> otherwise.</param>
        /// <param name="exceptions">Exceptions for elements that have encountered a problem. Empty, if everything is OK.</param>
        public void HasChildren(object parentNode, out bool parentHasChildren, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            // Always reports children without asking the server; an empty property list only shows
            // up when leaves are browsed.
            parentHasChildren = true;
            exceptions = Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// Properties cannot be created; after the null checks this always throws.
        /// </summary>
        public void CreateNode(object parentNode, Type type, string name, out object node, out Exception exception)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            if (type == null) throw new ArgumentNullException(nameof(type));
            if (name == null) throw new ArgumentNullException(nameof(name));
            Contract.EndContractBlock();

            throw new ArgumentException(
                string.Format(System.Globalization.CultureInfo.CurrentCulture, "Node of type '{0}' cannot be created by this OPC-DA property browseable.", type), nameof(type));
        }

        public IEnumerable<Type> GetAddableBranchTypes(object parentNode)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            return Enumerable.Empty<Type>();
        }

        public IEnumerable<Type> GetAddableLeafTypes(object parentNode)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            return Enumerable.Empty<Type>();
        }

        /// <summary>
        /// Request invalidation of any internal caches that the browseable might have for the given node.
        /// </summary>
        /// <param name="parentNode">Node to invalidate cache.</param>
        public void InvalidateCache(object parentNode)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();
        }

        /// <summary>
        /// Returns whether the given node is a Branch node. Always <c>False</c> for properties.
        /// </summary>
        /// <param name="parentNode">Node to examine.</param>
        /// <param name="node">Node to examine.</param>
        public bool IsBranch(object parentNode, object node)
        {
            if (node == null) throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            return false;
        }

        /// <summary>
        /// Returns whether the given node is a Leaf node, that is - a property node.
        /// </summary>
        /// <param name="parentNode">Node to examine.</param>
        /// <param name="node">Node to examine.</param>
        public bool IsLeaf(object parentNode, object node)
        {
            if (node == null) throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            // Every property browse node is a leaf, regardless of the parent passed in.
            return node is IDAPropertyBrowseNode;
        }

        /// <summary>
        /// Returns whether the given node is selectable.
        /// </summary>
        /// <param name="parentNode">Node to examine.</param>
        /// <param name="node">Node to examine.</param>
        public bool IsSelectable(object parentNode, object node)
        {
            if (node == null) throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            return node is IDAPropertyBrowseNode;
        }

        /// <summary>
        /// Returns whether the nodes represent the same information (match), e.g. in terms of property descriptors, but not necessarily being the same (such as additional metadata).
        /// </summary>
        /// <param name="parentNode">Node to examine.</param>
        /// <param name="nodeA">First node to examine.</param>
        /// <param name="nodeB">Second node to examine.</param>
        public bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            if (nodeA == null) throw new ArgumentNullException(nameof(nodeA));
            if (nodeB == null) throw new ArgumentNullException(nameof(nodeB));
            Contract.EndContractBlock();

            var typedNodeA = nodeA as IDAPropertyBrowseNode;
            var typedNodeB = nodeB as IDAPropertyBrowseNode;
            if (typedNodeA == null || typedNodeB == null)
                return false;
            // Descriptors are compared with the == operator, so the outcome depends on how the
            // descriptor type defines it.
            return typedNodeA.PropertyDescriptor == typedNodeB.PropertyDescriptor;
        }
    }
}
