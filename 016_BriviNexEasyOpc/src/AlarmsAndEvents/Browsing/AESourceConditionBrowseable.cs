using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc;
using BriviNex.EasyOpc.AlarmsAndEvents;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.OperationModel;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
	/// <summary>
	/// Provides browsing of the source condition nodes in an OPC Alarms &amp; Events server.
	/// </summary>
	/// <threadsafety>
	///   <para>
	///   Thread safe.
	///   </para>
	/// </threadsafety>
	public class AESourceConditionBrowseable : IBrowseable
	{
		#region Public Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="AESourceConditionBrowseable"/> class, passing the instance of <see cref="EasyAEClient"/> used for the OPC communication.
		/// </summary>
		/// <param name="easyAEClient"><see cref="EasyAEClient"/> used for the OPC communication.</param>
		public AESourceConditionBrowseable([NotNull] IEasyAEClient easyAEClient)
		{
			ContractUtils.RequiresNotNull(easyAEClient, "easyAEClient");
			EasyAEClient = easyAEClient;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the instance of <see cref="EasyAEClient"/> currently used for the OPC communication.
		/// </summary>
		[NotNull]
		public IEasyAEClient EasyAEClient { get; private set; }

		#endregion

		#region Private Methods

		/// <summary>
		/// Gets the server descriptor to use from given parent node.
		/// </summary>
		/// <param name="parentNode">Node to get the descriptor from.</param>
		[CanBeNull]
		private static ServerDescriptor GetServerDescriptor([NotNull] object parentNode)
		{
			ContractUtils.RequiresNotNull(parentNode, "parentNode");
			return (parentNode as IAEServerBrowseNode)?.ServerDescriptor;
		}

		/// <summary>
		/// Gets the node (event source) descriptor to use from the given parent node.
		/// </summary>
		/// <param name="parentNode">Node to get the descriptor from.</param>
		[CanBeNull]
		private static AENodeDescriptor GetNodeDescriptor([NotNull] object parentNode)
		{
			ContractUtils.RequiresNotNull(parentNode, "parentNode");
			return (parentNode as AENodeBrowseNode)?.NodeDescriptor;
		}

		#endregion

		#region IBrowseable Members

		public void BrowseBranches(object parentNode, object nodeFilter, out IEnumerable<object> branches, out IEnumerable<Exception> exceptions)
		{
			// Conditions are never branches, so branch browsing always yields an empty result.
			branches = Enumerable.Empty<object>();
			exceptions = Enumerable.Empty<Exception>();
		}

		public void BrowseLeaves(object parentNode, object nodeFilter, out IEnumerable<object> leaves, out IEnumerable<Exception> exceptions)
		{
			leaves = Enumerable.Empty<object>();
			exceptions = Enumerable.Empty<Exception>();
			ServerDescriptor serverDescriptor = GetServerDescriptor(parentNode);
			// Browsing sources needs both a server and a node descriptor; a parent lacking either
			// yields no leaves and no exceptions rather than an error.
			if (serverDescriptor is null) return;
			AENodeDescriptor nodeDescriptor = GetNodeDescriptor(parentNode);
			if (nodeDescriptor is null) return;
			try
			{
				AEConditionElementCollection conditions = EasyAEClient.QuerySourceConditions(serverDescriptor,
					nodeDescriptor);
				// ToList materializes the nodes inside the try, so the whole result is built
				// before the method returns and a caller never enumerates a lazy query.
				leaves = conditions.Select((conditionElement) => new AEConditionBrowseNode(serverDescriptor,
					nodeDescriptor, conditionElement)).ToList();
			}
			catch (OpcException exception)
			{
				// Only OpcException is turned into a reported BrowseException; any other exception
				// type still propagates to the caller.
				exceptions = new List<Exception>
				{
					new BrowseException(Resource1.ProblemBrowsingOpcAESourceConditions, exception),
				};
			}
		}

		public void CreateNode(object parentNode, Type type, string name, out object node, out Exception exception)
		{
			// This browseable never creates nodes, so any call fails regardless of the type
			// requested.
			throw new ArgumentException($"Node of type '{type}' cannot be created by this OPC-A&E condition browseable.", "type");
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
			// Always reports children without querying the server, so the tree offers expansion
			// and the actual query happens in BrowseLeaves.
			parentHasChildren = true;
			exceptions = Enumerable.Empty<Exception>();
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
			// Only condition nodes count as leaves; IsBranch always returns false, so this
			// browseable never produces nested levels.
			return node is AEConditionBrowseNode;
		}

		public bool IsSelectable(object parentNode, object node)
		{
			return node is AEConditionBrowseNode;
		}

		public bool MatchNode(object parentNode, object nodeA, object nodeB)
		{
			AEConditionBrowseNode aNode = nodeA as AEConditionBrowseNode;
			AEConditionBrowseNode bNode = nodeB as AEConditionBrowseNode;
			// Conditions are matched by name only, so two conditions with equal names from
			// different sources or servers compare as matching.
			return (aNode is not null) && (bNode is not null) && (aNode.Name == bNode.Name);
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
