using System;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;

using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;


namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
    /// <summary>
    /// Class that provides hierarchic browsing of the OPC-A&E subcondition names of a single condition.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class AESubconditionBrowseable : IBrowseable
    {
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

            // Subconditions exist only under a condition node; any other parent yields no leaves
            // and no exceptions.
            var aeConditionBrowseNode = parentNode as AEConditionBrowseNode;
            if (aeConditionBrowseNode == null)
                return;

            AEConditionElement conditionElement = aeConditionBrowseNode.ConditionElement;
            if (conditionElement == null)
                return;

            // The list is built from data already held in the condition element, so no server call
            // is made and no exception can be reported. Each leaf carries the server, category,
            // source descriptor and condition name, so it can identify its subcondition on its
            // own.
            leaves =
                conditionElement.SubconditionNames.Select(
                name =>
                    new AESubconditionBrowseNode(
                        aeConditionBrowseNode.ServerDescriptor,
                        aeConditionBrowseNode.CategoryId,
                        aeConditionBrowseNode.NodeDescriptor,
                        conditionElement.Name,
                        name)).ToList();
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
            // Creating nodes is not supported, so every call throws once the arguments pass.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                "Node of type '{0}' cannot be created by this OPC-A&E subcondition browseable.", type), "type");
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
            exceptions = Enumerable.Empty<Exception>();
            // The check is against the element type AEConditionElement, not the browse node. For
            // any other parent, including an AEConditionBrowseNode, the method answers true.
            var conditionElement = parentNode as AEConditionElement;
            if (conditionElement != null)
            {
                // A condition with an empty list of subcondition names is reported as not
                // expandable.
                parentHasChildren = (conditionElement.SubconditionNames.Length != 0);
            }
            else
            {
                parentHasChildren = true;
            }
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
            // Subconditions are the bottom of the tree, so no node is ever a branch here.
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

            var aeSubconditionBrowseNode = node as AESubconditionBrowseNode;
            return (aeSubconditionBrowseNode != null);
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

            var aeSubconditionBrowseNode = node as AESubconditionBrowseNode;
            return (aeSubconditionBrowseNode != null);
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

            var aeSubconditionBrowseNodeA = nodeA as AESubconditionBrowseNode;
            var aeSubconditionBrowseNodeB = nodeB as AESubconditionBrowseNode;
            // Only the subcondition name is compared; the server, source and condition are
            // ignored, so equal names under different conditions match.
            return ((aeSubconditionBrowseNodeA != null) && (aeSubconditionBrowseNodeB != null)) &&
                aeSubconditionBrowseNodeA.Name == aeSubconditionBrowseNodeB.Name;
        }
    }
}
