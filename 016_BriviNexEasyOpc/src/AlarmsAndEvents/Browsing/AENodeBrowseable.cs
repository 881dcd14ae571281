using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.OperationModel;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
	/// <summary>
	/// Provides browsing of an OPC Alarms &amp; Events server address space.
	/// </summary>
	/// <threadsafety>
	///   <para>
	///   Thread safe.
	///   </para>
	/// </threadsafety>
	public class AENodeBrowseable : IBrowseable
	{
		#region Construction

		/// <summary>
		/// Creates a new instance of the <see cref="AENodeBrowseable"/> class, passing the instance of <see cref="EasyAEClient"/> used for the OPC communication.
		/// </summary>
		/// <param name="easyAEClient"><see cref="EasyAEClient"/> used for the OPC communication.</param>
		public AENodeBrowseable([NotNull] IEasyAEClient easyAEClient)
		{
			ContractUtils.RequiresNotNull(easyAEClient, nameof(easyAEClient));
			EasyAEClient = easyAEClient;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the instance of <see cref="EasyAEClient"/> currently used for the OPC communication.
		/// </summary>
		[NotNull]
		public IEasyAEClient EasyAEClient { get; private set; }

		#endregion

		#region Implementation

		/// <summary>
		/// Gets the browse parameters to use from given filter nodes.
		/// </summary>
		/// <param name="nodeFilter">Node filter to use.</param>
		/// <param name="browseFilter">AE noed browse filter to use.</param>
		[NotNull]
		private static AEBrowseParameters GetBrowseParameters([CanBeNull] object nodeFilter, AEBrowseFilter browseFilter)
		{
			ContractUtils.EnsuresNotNullResult<AEBrowseParameters>();
			// A missing filter, or a filter of another type, means an empty vendor string, which
			// the filter class documents as meaning no filtering.
			string vendorFilter = (nodeFilter as AENodeBrowseFilter)?.VendorFilter ?? "";
			return new AEBrowseParameters(browseFilter, vendorFilter, AEBrowseDirection.Below);
		}

		/// <summary>
		/// Gets the node descriptor from the given parent node.
		/// </summary>
		/// <param name="parentNode">The node to get the descriptor from.</param>
		/// <returns>
		/// The node descriptor. Will be <c>null</c> when the descriptor could not be obtained from the given node.
		/// </returns>
		[CanBeNull]
		private static AENodeDescriptor GetParentNodeDescriptor([NotNull] object parentNode)
		{
			ContractUtils.RequiresNotNull(parentNode, nameof(parentNode));
			return (parentNode as AENodeBrowseNode)?.NodeDescriptor;
		}

		/// <summary>
		/// Gets the node element from the given parent node.
		/// </summary>
		/// <param name="parentNode">The node to get the node element from.</param>
		/// <returns>
		/// The node element. Will be <c>null</c> when the node element could not be obtained from the parent node.
		/// </returns>
		[CanBeNull]
		private static AENodeElement GetParentNodeElement([NotNull] object parentNode)
		{
			ContractUtils.RequiresNotNull(parentNode, nameof(parentNode));
			return (parentNode as AENodeBrowseNode)?.NodeElement;
		}

		/// <summary>
		/// Gets the server descriptor to use from given parent node.
		/// </summary>
		/// <param name="parentNode">Node to get the descriptor from.</param>
		[CanBeNull]
		private static ServerDescriptor GetServerDescriptor([NotNull] object parentNode)
		{
			ContractUtils.RequiresNotNull(parentNode, nameof(parentNode));
			return (parentNode as IAEServerBrowseNode)?.ServerDescriptor;
		}

		/// <summary>
		/// Determines whether a supplied node has any children nodes.
		/// </summary>
		private static bool HasChildren([NotNull] object parentNode)
		{
			ContractUtils.RequiresNotNull(parentNode, nameof(parentNode));
			return (parentNode is AEServerBrowseNode) || (parentNode is AENodeBrowseNode);
		}

		#endregion

		#region IBrowseable Interface

		public void BrowseBranches(object parentNode, object nodeFilter, out IEnumerable<object> branches,
			out IEnumerable<Exception> exceptions)
		{
			// Default
			branches = Enumerable.Empty<object>(); exceptions = Enumerable.Empty<Exception>();
			// Eliminate the case that there is nothing to scan
			if (!HasChildren(parentNode))
				return;
			// Get server descriptor from the parent node
			ServerDescriptor serverDescriptor = GetServerDescriptor(parentNode);
			if (serverDescriptor is null)
				return;
			// Get node descriptor from the parent node
			AENodeDescriptor nodeDescriptor = GetParentNodeDescriptor(parentNode) ?? new AENodeDescriptor();
			if (nodeDescriptor is null)
				return;
			// Identify filter
			var browseParameters = GetBrowseParameters(nodeFilter, AEBrowseFilter.Area);
			// Browse
			AENodeElementCollection nodeElementCollection;
			try
			{
				nodeElementCollection = EasyAEClient.BrowseNodes(serverDescriptor, nodeDescriptor, browseParameters);
			}
			catch (OpcException exception)
			{
				// The failure is reported through the out parameter, and branches stay empty
				// instead of holding partial results.
				exceptions = new List<Exception>
					{
						new BrowseException(Resource1.ProblemBrowsingOpcAEAreas, exception)
					};
				return;
			}
			// Success
			branches =
				nodeElementCollection.Select(nodeElement => new AENodeBrowseNode(serverDescriptor, (AENodeDescriptor)nodeElement, nodeElement)).ToList();
		}

		public void BrowseLeaves(object parentNode, object nodeFilter, out IEnumerable<object> leaves,
			out IEnumerable<Exception> exceptions)
		{
			// Default
			leaves = Enumerable.Empty<object>();
			exceptions = Enumerable.Empty<Exception>();
			// Eliminate the case that there is nothing to scan
			if (!HasChildren(parentNode))
				return;
			// Get server descriptor from the parent node
			ServerDescriptor serverDescriptor = GetServerDescriptor(parentNode);
			if (serverDescriptor is null)
				return;
			// Get node descriptor from the parent node
			AENodeDescriptor nodeDescriptor = GetParentNodeDescriptor(parentNode) ?? new AENodeDescriptor();
			if (nodeDescriptor is null)
				return;
			// Identify filter
			var browseParameters = GetBrowseParameters(nodeFilter, AEBrowseFilter.Source);
			// Browse
			AENodeElementCollection nodeElementCollection;
			try
			{
				nodeElementCollection = EasyAEClient.BrowseNodes(serverDescriptor, nodeDescriptor, browseParameters);
			}
			catch (OpcException exception)
			{
				// Uses a sources-specific message so the user can tell which of the two browse
				// passes failed.
				exceptions = new List<Exception>
					{
						new BrowseException(Resource1.ProblemBrowsingOpcAESources, exception)
					};
				return;
			}
			// Success
			leaves =
				nodeElementCollection.Select(nodeElement => new AENodeBrowseNode(serverDescriptor, (AENodeDescriptor)nodeElement, nodeElement)).ToList();
		}

		public void CreateNode(object parentNode, Type type, string name, out object node, out Exception exception)
		{
			throw new ArgumentException(
				string.Format(
					System.Globalization.CultureInfo.CurrentCulture,
					"Node of type '{0}' cannot be created by this OPC-A&E node browseable.",
					new object[] { type }), nameof(type));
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
			parentHasChildren = HasChildren(parentNode);
			exceptions = Enumerable.Empty<Exception>();
		}

		public void InvalidateCache(object parentNode)
		{
			// Not needed because each time we call back to server.
		}

		public bool IsBranch(object parentNode, object node)
		{
			AENodeBrowseNode nodeBrowserNode = node as AENodeBrowseNode;
			// A node without an element, such as a root built only from a descriptor, is treated
			// as a branch so that it can still be expanded.
			return (nodeBrowserNode is not null) && ((nodeBrowserNode.NodeElement is null) || (nodeBrowserNode.NodeElement.IsArea));
		}

		public bool IsLeaf(object parentNode, object node)
		{
			AENodeBrowseNode nodeBrowserNode = node as AENodeBrowseNode;
			// A node counts as a leaf only when its element is present and marks it as a source; a
			// node without an element is never a leaf.
			return (nodeBrowserNode is not null) && (nodeBrowserNode.NodeElement is not null) && (nodeBrowserNode.NodeElement.IsSource);
		}

		public bool IsSelectable(object parentNode, object node)
		{
			return node is AENodeBrowseNode;
		}

		public bool MatchNode(object parentNode, object nodeA, object nodeB)
		{
			AENodeBrowseNode aNode = nodeA as AENodeBrowseNode;
			AENodeBrowseNode bNode = nodeB as AENodeBrowseNode;
			// Matching compares node descriptors, unlike the condition browseable which compares
			// names.
			return (aNode is not null) && (bNode is not null) && (aNode.NodeDescriptor.Match(bNode.NodeDescriptor));
		}

		#endregion

		#region Contract Invariants

		/// <summary>
		/// Defines the object invariants.
		/// </summary>
		[ContractInvariantMethod, UsedImplicitly]
		private void ObjectInvariant()
		{
			Contract.Invariant(EasyAEClient is not null, "EasyAEClient != null");
		}

		#endregion
	};
}
