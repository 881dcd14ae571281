/*
 * Lists the subconditions of an OPC Alarms & Events condition node as selectable leaves of a
 * browse tree; it has no branches and creates no nodes. BrowseLeaves makes no server call: it
 * reads the subcondition names already held in the parent condition node's element. For each name
 * it builds one subcondition node that carries the parent's server, category, node descriptor and
 * condition name. HasChildren checks the same element to report whether any names exist.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.AlarmsAndEvents;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public class AESubconditionBrowseable : IBrowseable
	{
		#region IBrowseable Members

		public void BrowseBranches(object parentNode, object nodeFilter, out IEnumerable<object> branches, out IEnumerable<Exception> exceptions)
		{
			branches = Enumerable.Empty<object>();
			exceptions = Enumerable.Empty<Exception>();
		}

		public void BrowseLeaves(object parentNode, object nodeFilter, out IEnumerable<object> leaves, out IEnumerable<Exception> exceptions)
		{
			leaves = Enumerable.Empty<object>();
			exceptions = Enumerable.Empty<Exception>();
			var conditionBrowseNode = parentNode as AEConditionBrowseNode;
			// Any parent that is not a condition node gives no leaves and no exceptions.
			if (conditionBrowseNode == null) return;
			var conditionElement = conditionBrowseNode.ConditionElement;
			// A condition node without element information has no names to list, so the result
			// stays empty.
			if (conditionElement == null) return;
			// ToList runs the query once, so each caller enumerates a fixed list. For example, a
			// condition with two subcondition names yields two leaf nodes.
			leaves = (
				from name in conditionElement.SubconditionNames
				select new AESubconditionBrowseNode(conditionBrowseNode.ServerDescriptor, conditionBrowseNode.CategoryId, conditionBrowseNode.NodeDescriptor, conditionElement.Name,name)).ToList();
		}

		public void CreateNode(object parentNode, Type type, string name, out object node, out Exception exception)
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,"Node of type '{0}' cannot be created by this OPC-A&E subcondition browseable.", type), "type");
		}

		public IEnumerable<Type> GetAddableBranchTypes(object parentNode)
		{
			return Enumerable.Empty<Type>();
		}

		public IEnumerable<Type> GetAddableLeafTypes(object parentNode)
		{
			return Enumerable.Empty<Type>();
		}

		public void HasChildren(object parentNode, out bool parentHasChildren, out IEnumerable<Exception> exceptions)
		{
			exceptions = Enumerable.Empty<Exception>();
			var condition = (parentNode as AEConditionBrowseNode)?.ConditionElement;
			if (condition != null)
			{
				parentHasChildren = (condition.SubconditionNames.Length > 0);
			}
			else
			{
				// Without a condition element the answer is not known, so true is reported;
				// BrowseLeaves then returns an empty list for such a parent.
				parentHasChildren = true;
			}
		}

		public void InvalidateCache(object parentNode)
		{
		}

		public bool IsBranch(object parentNode, object node)
		{
			return false;
		}

		public bool IsLeaf(object parentNode, object node)
		{
			return (node is AESubconditionBrowseNode);
		}

		public bool IsSelectable(object parentNode, object node)
		{
			return (node is AESubconditionBrowseNode);
		}

		public bool MatchNode(object parentNode, object nodeA, object nodeB)
		{
			var aNode = nodeA as AESubconditionBrowseNode;
			var bNode = nodeB as AESubconditionBrowseNode;
			// Only Name is compared, so same-named subconditions of different conditions or
			// servers match.
			return ((aNode != null) && (bNode != null) && (aNode.Name == bNode.Name));
		}

		#endregion
	};
}
