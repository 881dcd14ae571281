using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// Code Contracts class for IBrowseable: the parent node, node types and names must not be null, and the
    /// node sequences returned are never null.
    /// </summary>
    [ContractClassFor(typeof(IBrowseable))]
    internal abstract class IBrowseableContract : IBrowseable
    {
        public void BrowseBranches(object parentNode, object nodeFilter, out IEnumerable<object> branches, out IEnumerable<Exception> exceptions)
        {
            ContractUtils.RequiresNotNull(parentNode, "parentNode");
            Contract.Ensures(Contract.ValueAtReturn(out branches) != null);
            Contract.Ensures(Contract.ValueAtReturn(out exceptions) != null);
            branches = default(IEnumerable<object>);
            exceptions = default(IEnumerable<Exception>);
        }

        public void BrowseLeaves(object parentNode, object nodeFilter, out IEnumerable<object> leaves, out IEnumerable<Exception> exceptions)
        {
            ContractUtils.RequiresNotNull(parentNode, "parentNode");
            Contract.Ensures(Contract.ValueAtReturn(out leaves) != null);
            Contract.Ensures(Contract.ValueAtReturn(out exceptions) != null);
            leaves = default(IEnumerable<object>);
            exceptions = default(IEnumerable<Exception>);
        }

        public void CreateNode(object parentNode, Type type, string name, out object node, out Exception exception)
        {
            ContractUtils.RequiresNotNull(parentNode, "parentNode");
            ContractUtils.RequiresNotNull(type, "type");
            ContractUtils.RequiresNotNull(name, "name");
            node = default(object);
            exception = default(Exception);
        }

        public IEnumerable<Type> GetAddableBranchTypes(object parentNode)
        {
            ContractUtils.RequiresNotNull(parentNode, "parentNode");
            ContractUtils.EnsuresNotNullResult<IEnumerable<Type>>();
            return default(IEnumerable<Type>);
        }

        public IEnumerable<Type> GetAddableLeafTypes(object parentNode)
        {
            ContractUtils.RequiresNotNull(parentNode, "parentNode");
            ContractUtils.EnsuresNotNullResult<IEnumerable<Type>>();
            return default(IEnumerable<Type>);
        }

        public void HasChildren(object parentNode, out bool parentHasChildren, out IEnumerable<Exception> exceptions)
        {
            ContractUtils.RequiresNotNull(parentNode, "parentNode");
            Contract.Ensures(Contract.ValueAtReturn(out exceptions) != null);
            parentHasChildren = default(bool);
            exceptions = default(IEnumerable<Exception>);
        }

        public void InvalidateCache(object parentNode)
        {
            ContractUtils.RequiresNotNull(parentNode, "parentNode");
        }

        public bool IsBranch(object parentNode, object node)
        {
            ContractUtils.RequiresNotNull(node, "node");
            return default(bool);
        }

        public bool IsLeaf(object parentNode, object node)
        {
            ContractUtils.RequiresNotNull(node, "node");
            return default(bool);
        }

        public bool IsSelectable(object parentNode, object node)
        {
            ContractUtils.RequiresNotNull(node, "node");
            return default(bool);
        }

        public bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            ContractUtils.RequiresNotNull(nodeA, "nodeA");
            ContractUtils.RequiresNotNull(nodeB, "nodeB");
            return default(bool);
        }
    } // IBrowseableContract

    /// <summary>
    /// Code Contracts class for INodeIdentification.
    /// </summary>
    [ContractClassFor(typeof(INodeIdentification))]
    internal abstract class INodeIdentificationContract : INodeIdentification
    {
        public string GetNodeId(object node)
        {
            ContractUtils.RequiresNotNull(node, "node");
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        public bool ValidateNodeId(string nodeId, out string errorMessage)
        {
            ContractUtils.RequiresNotNull(nodeId, "nodeId");
            errorMessage = default(string);
            return default(bool);
        }
    } // INodeIdentificationContract
} // BriviNex.BaseLib.Browsing
