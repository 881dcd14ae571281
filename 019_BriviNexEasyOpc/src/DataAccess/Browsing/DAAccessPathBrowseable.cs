using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.EasyOpc.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Browsing
{
    /// <summary>
    /// <see cref="IBrowseable" /> implementation exposing the access paths of an OPC-DA item, as leaves of its node.
    /// </summary>
    /// <remarks>Only the OPC browse support of EasyOpcClassicForms uses it; it is built there.</remarks>
    public class DAAccessPathBrowseable : IBrowseable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DAAccessPathBrowseable([NotNull] IEasyDAClient easyDAClient)
        {
            if (easyDAClient == null) throw new ArgumentNullException(nameof(easyDAClient));
            EasyDAClient = easyDAClient;
        }

        /// <summary>
        /// IEasyDAClient instance bound to this object.
        /// </summary>
        [NotNull]
        public IEasyDAClient EasyDAClient { get; private set; }

        /// <summary>
        /// Access paths have no branches.
        /// </summary>
        public void BrowseBranches(object parentNode, object nodeFilter, out IEnumerable<object> branches, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            branches = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// Returns the access paths of the given item node.
        /// </summary>
        public void BrowseLeaves(object parentNode, object nodeFilter, out IEnumerable<object> leaves, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            leaves = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();

            var node = parentNode as IDANodeBrowseNode;
            if (node == null)
                return;
            // Only items have access paths; a node whose element is unknown is still asked.
            if (node.NodeElement != null && !node.NodeElement.IsItem)
                return;

            string[] accessPaths;
            try
            {
                accessPaths = EasyDAClient.BrowseAccessPaths(node.ServerDescriptor, node.NodeDescriptor);
            }
            catch (OpcException exception)
            {
                exceptions = new List<Exception> { new BrowseException(exception.Message, exception) };
                return;
            }
            leaves = (accessPaths ?? new string[0])
                .Select(accessPath => (object)new DAAccessPathBrowseNode(node.ServerDescriptor, node.NodeDescriptor, accessPath))
                .ToList();
        }

        /// <summary>
        /// Reports children without asking the server; an empty list shows up when the leaves are browsed.
        /// </summary>
        public void HasChildren(object parentNode, out bool parentHasChildren, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            parentHasChildren = true;
            exceptions = Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// Access paths cannot be created.
        /// </summary>
        public void CreateNode(object parentNode, Type type, string name, out object node, out Exception exception)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            if (type == null) throw new ArgumentNullException(nameof(type));
            if (name == null) throw new ArgumentNullException(nameof(name));
            throw new ArgumentException(
                string.Format(System.Globalization.CultureInfo.CurrentCulture, "Node of type '{0}' cannot be created by this OPC-DA access path browseable.", type), nameof(type));
        }

        public IEnumerable<Type> GetAddableBranchTypes(object parentNode)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            return Enumerable.Empty<Type>();
        }

        public IEnumerable<Type> GetAddableLeafTypes(object parentNode)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
            return Enumerable.Empty<Type>();
        }

        public void InvalidateCache(object parentNode)
        {
            if (parentNode == null) throw new ArgumentNullException(nameof(parentNode));
        }

        public bool IsBranch(object parentNode, object node)
        {
            if (node == null) throw new ArgumentNullException(nameof(node));
            return false;
        }

        public bool IsLeaf(object parentNode, object node)
        {
            if (node == null) throw new ArgumentNullException(nameof(node));
            return node is IDAAccessPathBrowseNode;
        }

        public bool IsSelectable(object parentNode, object node)
        {
            if (node == null) throw new ArgumentNullException(nameof(node));
            return node is IDAAccessPathBrowseNode;
        }

        public bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            if (nodeA == null) throw new ArgumentNullException(nameof(nodeA));
            if (nodeB == null) throw new ArgumentNullException(nameof(nodeB));
            var typedNodeA = nodeA as IDAAccessPathBrowseNode;
            var typedNodeB = nodeB as IDAAccessPathBrowseNode;
            return (typedNodeA != null) && (typedNodeB != null) && (typedNodeA.AccessPath == typedNodeB.AccessPath);
        }
    } // DAAccessPathBrowseable
}
