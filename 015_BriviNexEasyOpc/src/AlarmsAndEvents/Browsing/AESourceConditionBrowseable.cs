using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.OperationModel;
using BriviNex.BaseLib.Browsing;


namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
    /// <summary>
    /// Class that provides hierarchic browsing of the OPC-A&E source conditions of a single source.
    /// </summary>
    public class AESourceConditionBrowseable : IBrowseable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public AESourceConditionBrowseable([NotNull] IEasyAEClient easyAEClient)
        {
            Contract.Requires<ArgumentNullException>(easyAEClient != null, "easyAEClient");

            EasyAEClient = easyAEClient;
        }

        /// <summary>
        /// EasyOpcAEClient component that actually does the job.
        /// </summary>
        [NotNull]
        public IEasyAEClient EasyAEClient { get; private set; }

        /// <summary>
        /// Only A&amp;E nodes supply a server here; a bare server node gives null, so conditions
        /// are never queried at server level.
        /// </summary>
        [CanBeNull]
        private static ServerDescriptor GetServerDescriptor([NotNull] object parentNode)
        {
            var aeNodeBrowseNode = parentNode as IAENodeBrowseNode;
            if (aeNodeBrowseNode != null)
                return aeNodeBrowseNode.ServerDescriptor;

            return null;
        }

        /// <summary>
        /// Conditions belong to sources only. A node whose element is not a source (an area) gives
        /// null and so no query. A node without an element is trusted to stand for a source and
        /// uses its descriptor.
        /// </summary>
        [CanBeNull]
        private static AENodeDescriptor GetNodeDescriptor([NotNull] object parentNode)
        {
            var aeNodeBrowseNode = parentNode as IAENodeBrowseNode;
            if (aeNodeBrowseNode != null)
            {
                AENodeElement nodeElement = aeNodeBrowseNode.NodeElement;
                if (nodeElement != null)
                    return (nodeElement.IsSource) ? (AENodeDescriptor) nodeElement : null;
                else
                    return aeNodeBrowseNode.NodeDescriptor;
            }

            return null;
        }

        ///<summary>
        ///Obtains child branches of a specified node.
        ///</summary>
        ///<param name="parentNode">Node for which the child branches are required.</param>
        ///<param name="nodeFilter">Node filter.</param>
        ///<param name="branches">Child branches available under the specified node.</param>
        ///<param name="exceptions">Exceptions that may have occurred during the browsing process.</param>
        public void BrowseBranches(object parentNode, object nodeFilter,
            out System.Collections.Generic.IEnumerable<object> branches,
            out System.Collections.Generic.IEnumerable<Exception> exceptions)
        {
            {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            }
            branches = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();
        }

        ///<summary>
        ///Obtains child leaves of a specified node.
        ///</summary>
        ///<param name="parentNode">Node for which the child leaves are required.</param>
        ///<param name="nodeFilter">Node filter.</param>
        ///<param name="leaves">Child leaves available under the specified node.</param>
        ///<param name="exceptions">Exceptions that may have occurred during the browsing process.</param>
        public void BrowseLeaves(object parentNode, object nodeFilter,
            out System.Collections.Generic.IEnumerable<object> leaves,
            out System.Collections.Generic.IEnumerable<Exception> exceptions)
        {
            {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            }
            leaves = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();

            ServerDescriptor serverDescriptor = GetServerDescriptor(parentNode);
            if (serverDescriptor == null)
                return;

            AENodeDescriptor nodeDescriptor = GetNodeDescriptor(parentNode);
            if (nodeDescriptor == null)
                return;

            AEConditionElementCollection conditionElements;
            try
            {
                // The query and the list projection share one try, so an OpcException from either
                // is reported the same way. leaves is assigned only after the list has been fully
                // built.
                conditionElements = EasyAEClient.QuerySourceConditions(serverDescriptor, nodeDescriptor);
                leaves = conditionElements.Select(
                    conditionElement => new AEConditionBrowseNode(serverDescriptor, nodeDescriptor, conditionElement)).ToList();
            }
            catch (OpcException exception)
            {
                // On failure, leaves keeps the empty sequence set at the start.
                exceptions = new System.Collections.Generic.List<Exception>
                {
                    new BrowseException(Resource1.ProblemBrowsingOpcAESourceConditions, exception),
                };
                return;
            }
        }

        /// <summary>
        /// Creates a node of the specified type, assigned the specified name.
        /// </summary>
        /// <param name="parentNode">Node under which the new node will be created.</param>
        /// <param name="type">Type of the new node.</param>
        /// <param name="name">Name of the new node.</param>
        /// <param name="node">Node that has been created.</param>
        /// <param name="exception">Exception that may have occurred during the creation of the node.</param>
        public void CreateNode(object parentNode, System.Type type, string name,
            out object node, out Exception exception)
        {
            {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            Contract.Requires<ArgumentNullException>(type != null, "type");
            Contract.Requires<ArgumentNullException>(name != null, "name");
            }
            // Conditions cannot be created through this browseable, so every call throws.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                "Node of type '{0}' cannot be created by this OPC-A&E condition browseable.", type), "type");
        }

        ///<summary>
        ///Obtains the branch node types that can be added under given parent node.
        ///</summary>
        public System.Collections.Generic.IEnumerable<System.Type> GetAddableBranchTypes(object parentNode)
        {
            {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            }
            return Enumerable.Empty<System.Type>();
        }

        ///<summary>
        ///Obtains the leaf node types that can be added under given parent node.
        ///</summary>
        public System.Collections.Generic.IEnumerable<System.Type> GetAddableLeafTypes(object parentNode)
        {
            {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            }
            return Enumerable.Empty<System.Type>();
        }

        /// <summary>
        /// Determines if given node has children nodes.
        /// </summary>
        /// <param name="parentNode">Node for which the hierarchy information is required.</param>
        /// <param name="parentHasChildren">Does the parent node have children (in other words, is expandable)?</param>
        /// <param name="exceptions">Exceptions that may have occurred during the browsing process.</param>
        public void HasChildren(object parentNode, out bool parentHasChildren,
            out System.Collections.Generic.IEnumerable<Exception> exceptions)
        {
            {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            }
            // Always answers true without a server call, so the real content is known only after
            // BrowseLeaves.
            parentHasChildren = true;
            exceptions = Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// Invalidates anything that may depend on children of a specific parent node.
        /// </summary>
        /// <param name="parentNode">Node for which the child branches are required.</param>
        public void InvalidateCache(object parentNode)
        {
            {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            }
        }

        /// <summary>
        /// Determines if specified node is a branch node (has children) or not.
        /// </summary>
        /// <param name="parentNode">Node that provided the candidate node (is a parent of the candidate).</param>
        /// <param name="node">Node in question.</param>
        public bool IsBranch(object parentNode, object node)
        {
            {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            }
            // Conditions are shown only as leaves here; their subconditions are reached through a
            // separate browseable.
            return false;
        }

        /// <summary>
        /// Determines if specified node is a leaf node (has no children) or not.
        /// </summary>
        /// <param name="parentNode">Node that provided the candidate node (is a parent of the candidate).</param>
        /// <param name="node">Node in question.</param>
        public bool IsLeaf(object parentNode, object node)
        {
            {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            }

            var aeConditionBrowseNode = node as AEConditionBrowseNode;
            return (aeConditionBrowseNode != null);
        }

        /// <summary>
        /// Determines if specified node is selectable (so it can be returned as a result).
        /// </summary>
        /// <param name="parentNode">Node that provided the candidate node (is a parent of the candidate).</param>
        /// <param name="node">Node in question.</param>
        public bool IsSelectable(object parentNode, object node)
        {
            {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            }

            var aeConditionBrowseNode = node as AEConditionBrowseNode;
            return (aeConditionBrowseNode != null);
        }

        /// <summary>
        /// Determines if specified two nodes are representations of the same node.
        /// </summary>
        /// <param name="parentNode">Node that provided the candidate node (is a parent of the candidate).</param>
        /// <param name="nodeA">Node first in question.</param>
        /// <param name="nodeB">Node second in question.</param>
        public bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            {
            Contract.Requires<ArgumentNullException>(nodeA != null, "nodeA");
            Contract.Requires<ArgumentNullException>(nodeB != null, "nodeB");
            }

            var aeConditionBrowseNodeA = nodeA as AEConditionBrowseNode;
            var aeConditionBrowseNodeB = nodeB as AEConditionBrowseNode;
            // Only the condition names are compared, so conditions with the same name on different
            // sources match.
            return ((aeConditionBrowseNodeA != null) && (aeConditionBrowseNodeB != null)) &&
                aeConditionBrowseNodeA.Name == aeConditionBrowseNodeB.Name;
        }
    }
}
