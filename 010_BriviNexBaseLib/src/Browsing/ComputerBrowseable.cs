using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Network;
using BriviNex.BaseLib.Networking;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Browsing
{
	/// <summary>
	/// An <see cref="IBrowseable"/> of computers (network domains and computers).
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[ComVisible(false)]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	public class ComputerBrowseable : IBrowseable
	{
		/// <summary>
		/// Fixed at construction; the public constructors always choose RemoteAndLoacInFirstLevel,
		/// so the other modes are reachable only through the private constructor.
		/// </summary>
		private readonly DomainMode _mode;

		private enum DomainMode
		{
			AllComputersInOneLevel, DomainAndLocalInFirstLevel, RemoteAndLoacInFirstLevel
		}

		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerBrowseable"/> class.
		/// </summary>
		public ComputerBrowseable()
			: this(BriviNex.BaseLib.Network.NetworkManagementClient.SharedInstance)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerBrowseable"/> class.
		/// </summary>
		public ComputerBrowseable([NotNull] INetworkManagementClient networkManagementClient)
			: this(networkManagementClient, DomainMode.RemoteAndLoacInFirstLevel)
		{
			ContractUtils.RequiresNotNull(networkManagementClient, "networkManagementClient");
		}

		/// <summary>
		/// All construction ends here, so the client is checked and stored in one place.
		/// </summary>
		private ComputerBrowseable(
			[NotNull] INetworkManagementClient networkManagementClient,
			DomainMode mode)
		{
			ContractUtils.RequiresNotNull(networkManagementClient, "networkManagementClient");

			this.NetworkManagementClient = networkManagementClient;
			this._mode = mode;
		}

		/// <summary>
		/// Converts the values to a computer browse node.
		/// </summary>
		/// <param name="serverInfos">The server infos.</param>
		/// <param name="insertLocalComputer">if set to <c>true</c> one additional item is returned representing the local machine.</param>
		/// <returns>An enumerable collection of computer browse nodes.</returns>
		[NotNull]
		private static IEnumerable<object> ConvertToComputerBrowseNode(
			[CanBeNull] IEnumerable<ServerInfo> serverInfos,
			bool insertLocalComputer)
		{
			// Always returns a new list, even when no servers were given and the local machine was
			// not requested.
			ContractUtils.EnsuresNotNullResult<IEnumerable<object>>();

			var branches = new List<object>();

			if (insertLocalComputer)
			{
				// The local computer goes first, before any enumerated servers.
				string localComputerName = NetworkingUtilities.GetLocalComputerName();
				branches.Add(new ComputerBrowseNode(new ComputerElement(localComputerName)));
			}

			// A null server list is accepted and gives no extra entries, which lets the callers on
			// the error path show just the local machine.
			if (serverInfos != null)
			{
				foreach (ServerInfo serverInfo in serverInfos)
				{
					branches.Add(new ComputerBrowseNode(serverInfo));
				}
			}

			return branches;
		}

		/// <summary>
		/// Converts the values to a network domain browse node.
		/// </summary>
		/// <param name="serverInfos">The server infos.</param>
		/// <param name="insertLocalComputer">if set to <c>true</c> one additional item is returned representing the local machine.</param>
		/// <returns>An enumerable collection of network domain browse nodes.</returns>
		[NotNull]
		private static IEnumerable<object> ConvertToNetworkDomainBrowseNode(
			[CanBeNull] IEnumerable<ServerInfo> serverInfos,
			bool insertLocalComputer)
		{
			ContractUtils.EnsuresNotNullResult<IEnumerable<object>>();

			var branches = new List<object>();
			if (insertLocalComputer)
			{
				// The empty domain name marks the top network node; BrowseBranches also creates
				// this root with an empty name.
				NetworkDomainBrowseNode localDomainNode = new NetworkDomainBrowseNode("");
				branches.Add(localDomainNode);
			}

			if (serverInfos != null)
			{
				foreach (ServerInfo serverInfo in serverInfos)
				{
					NetworkDomainBrowseNode node = new NetworkDomainBrowseNode(serverInfo);
					branches.Add(node);
				}
			}

			return branches;
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets the network management client.
		/// </summary>
		/// <value>
		/// The network management client.
		/// </value>
		[NotNull]
		public INetworkManagementClient NetworkManagementClient { get; private set; }
		#endregion

		#region Implementation of IBrowseable

		/// <summary>
		/// Browses branches of the browseable object.
		/// </summary>
		/// <param name="parentNode">The parent node, whose branches should be browsed.</param>
		/// <param name="nodeFilter">The node filter.</param>
		/// <param name="branches">The branches of the parent node.</param>
		/// <param name="exceptions">Possible exceptions that occurred during browsing.</param>
		/// <exception cref="BrowseException">A browsing error has occurred while trying to browse branches or leaves.</exception>
		/// <exception cref="ArgumentException"><paramref name="parentNode"/> and <paramref name="nodeFilter"/>
		/// arguments are not compatible with this browseable object.</exception>
		public void BrowseBranches(
			object parentNode,
			object nodeFilter,
			out IEnumerable<object> branches,
			out IEnumerable<Exception> exceptions)
		{
			// Default results so every early return leaves both out parameters as empty sequences.
			branches = Enumerable.Empty<object>();
			exceptions = Enumerable.Empty<Exception>();

			NetworkDomainBrowseNode networkBrowseNode = parentNode as NetworkDomainBrowseNode;

			// In the default mode the top level always holds a single network root node and never
			// contacts the network.
			if (networkBrowseNode == null && this._mode == DomainMode.RemoteAndLoacInFirstLevel)
			{
				branches = new object[]
				{
					new NetworkDomainBrowseNode(""),
				};
				return;
			}

			// In this mode all computers are leaves at the top level, so there are never any
			// branches.
			if (this._mode == DomainMode.AllComputersInOneLevel)
				return;

			// Domains are enumerated at the top level in domain mode, or under the network root
			// node.
			if ((networkBrowseNode == null && this._mode == DomainMode.DomainAndLocalInFirstLevel) ||
				(networkBrowseNode != null && networkBrowseNode.IsNetwork))
			{
				try
				{
					IEnumerable<ServerInfo> serverInfos = NetworkManagementClient.DomainEnum();
					// ToList forces enumeration inside the try, so a failure while reading the
					// servers is caught here and not later by the caller.
					branches = ConvertToNetworkDomainBrowseNode(serverInfos, false).ToList();
					exceptions = Enumerable.Empty<Exception>();
				}
				catch (NetworkManagementException exception)
				{
					branches = Enumerable.Empty<object>();
					// The failure is reported through the out parameter instead of being thrown,
					// with no branches.
					exceptions = new[] { exception };
				}
			}
		}

		/// <summary>
		/// Browses leaves of the browseable object.
		/// </summary>
		/// <param name="parentNode">The parent node, whose branches should be browsed.</param>
		/// <param name="nodeFilter">The node filter. For the browseable to return all results, null
		/// can be passed as argument.</param>
		/// <param name="leaves">The leaves of the parent node.</param>
		/// <param name="exceptions">Possible exceptions that occurred during browsing.</param>
		/// <exception cref="BrowseException">A browsing error has occurred while trying to browse branches or leaves.</exception>
		/// <exception cref="ArgumentException"><paramref name="parentNode"/> and <paramref name="nodeFilter"/>
		/// arguments are not compatible with this browseable object.</exception>
		public void BrowseLeaves(
			object parentNode,
			object nodeFilter,
			out IEnumerable<object> leaves,
			out IEnumerable<Exception> exceptions)
		{
			NetworkDomainBrowseNode networkBrowseNode = parentNode as NetworkDomainBrowseNode;
			// A parent that is not a domain node, including null, is treated as the top level.
			if (networkBrowseNode == null)
			{
				if (this._mode == DomainMode.AllComputersInOneLevel)
				{
					try
					{
						IEnumerable<ServerInfo> serversInfo = NetworkManagementClient.ServerEnumAllDomains();
						// These results are not copied into a list, unlike the branches, so any
						// deferred work in the client happens after the try block.
						leaves = ConvertToComputerBrowseNode(serversInfo, true);
						exceptions = Enumerable.Empty<Exception>();
					}
					catch (NetworkManagementException exception)
					{
						// When enumeration fails, the local computer is still offered together
						// with the error.
						leaves = ConvertToComputerBrowseNode(null, true);
						exceptions = new[] { exception };
					}

					return;
				}
				// else user want only local machine in first level. 

				leaves = ConvertToComputerBrowseNode(null, true);
				exceptions = Enumerable.Empty<Exception>();

				return;
			}

			// A domain node that is not the network root lists the servers of that domain.
			if (!networkBrowseNode.IsNetwork)
			{
				try
				{
					IEnumerable<ServerInfo> serverInfos =
						NetworkManagementClient.ServerEnum(networkBrowseNode.DomainName);
					leaves = ConvertToComputerBrowseNode(serverInfos, false);
					exceptions = Enumerable.Empty<Exception>();
				}
				catch (NetworkManagementException exception)
				{
					// On failure the result is an empty list with the error, with no local
					// computer added.
					leaves = ConvertToComputerBrowseNode(null, false);
					exceptions = new[] { exception };
				}

				return;
			}


			// The network root node itself has no leaves, only domain branches.
			leaves = Enumerable.Empty<object>();
			exceptions = Enumerable.Empty<Exception>();
		}

		/// <summary>
		/// Creates a new node.
		/// </summary>
		/// <param name="parentNode">The parent node.</param>
		/// <param name="type">Type of the node.</param>
		/// <param name="name">The name of the node.</param>
		/// <param name="node">The newly created node.</param>
		/// <param name="exception">The exception that resulted in the node being incorrect.</param>
		public void CreateNode(
			object parentNode,
			Type type,
			string name,
			out object node,
			out Exception exception)
		{
			if (type == typeof(ComputerBrowseNode))
			{
				// Example: an empty name gives a null node together with a BrowseException instead
				// of throwing.
				if (name.IsEmpty())
				{
					node = null;
					exception = new BrowseException(Resource1.ComputerBrowseable_ComputerNameCannotBeEmpty);
					return;
				}

				node = new ComputerBrowseNode(new ComputerElement(name));
				exception = null;
				return;
			}

			if (type == typeof(NetworkDomainBrowseNode))
			{
				if (name.IsEmpty())
				{
					node = null;
					exception = new BrowseException(Resource1.ComputerBrowseable_NetworkDomainNameCannotBeEmpty);
					return;
				}

				node = new NetworkDomainBrowseNode(name);
				exception = null;
				return;
			}

			// Any type not handled above is a caller error and is thrown, not returned, unlike
			// empty names.
			throw new ArgumentException(
				string.Format(CultureInfo.CurrentCulture, "Node of type '{0}' cannot be created by this computer browseable.", type),
				"type");
		}

		/// <summary>
		/// Gets the types of branches that can be added to parent node.
		/// </summary>
		/// <param name="parentNode">The parent node.</param>
		/// <returns>Types of branches that can be added to parent node.</returns>
		public IEnumerable<Type> GetAddableBranchTypes(object parentNode)
		{
			NetworkDomainBrowseNode networkBrowseNode = parentNode as NetworkDomainBrowseNode;
			// Mirrors the branch rules in BrowseBranches, so domains can only be added where
			// domains are listed.
			if ((networkBrowseNode == null && this._mode == DomainMode.DomainAndLocalInFirstLevel) ||
				 (networkBrowseNode != null && networkBrowseNode.IsNetwork))
				return new[] { typeof(NetworkDomainBrowseNode) };

			return Enumerable.Empty<Type>();
		}

		/// <summary>
		/// Gets the types of leaves that can be added to parent node.
		/// </summary>
		/// <param name="parentNode">The parent node.</param>
		/// <returns>Types of leaves that can be added to parent node.</returns>
		public IEnumerable<Type> GetAddableLeafTypes(object parentNode)
		{
			// Computers can only be added outside domain nodes.
			NetworkDomainBrowseNode networkBrowseNode = parentNode as NetworkDomainBrowseNode;
			if (networkBrowseNode != null)
				return Enumerable.Empty<Type>();
			return new[] { typeof(ComputerBrowseNode) };
		}

		/// <summary>
		/// Indicates whether the specified node has children.
		/// </summary>
		/// <param name="parentNode">The parent node, to which the node belongs.</param>
		/// <param name="parentHasChildren">When the method return value is false,
		/// this <c>out</c> parameter indicates whether the <paramref name="parentNode"/> has children.</param>
		/// <param name="exceptions">Possible exceptions that occurred during the test.</param>
		/// <exception cref="BrowseException">A browsing error has occurred while trying to determine
		/// whether the node has children.</exception>
		public void HasChildren(
			object parentNode,
			out bool parentHasChildren,
			out IEnumerable<Exception> exceptions)
		{
			// WARNING:
			// It might be tempting to actually do the job for network coparison browseagle,
			// but it is complicated, because the request is asynchronous and we don't know how long it takes.
			// Every invocation would need to start new finder process, check its state, etc.
			// Better to make the tree user interface express more flexible state of expanding.
			parentHasChildren = true;
			// Every node is reported as having children, so the tree always shows it as expandable
			// and only finds out when it is browsed.
			exceptions = Enumerable.Empty<Exception>();
		}

		/// <summary>
		/// Invalidates the cache of browseable object.
		/// </summary>
		/// <param name="parentNode">The parent node, for which the cache should be invalidated.</param>
		public void InvalidateCache(object parentNode)
		{
		}

		/// <summary>
		/// Indicates whether the specified node is a branch.
		/// </summary>
		/// <param name="parentNode">The parent node, to which the node belongs.</param>
		/// <param name="node">The node to test.</param>
		/// <returns>A value indicating whether the <paramref name="node"/>
		/// is a branch.</returns>
		public bool IsBranch(object parentNode, object node)
		{
			// Domain nodes, including the network root, are branches and computer nodes are
			// leaves; only computers can be selected.
			return node is NetworkDomainBrowseNode;
		}

		/// <summary>
		/// Indicates whether the specified node is a leaf.
		/// </summary>
		/// <param name="parentNode">The parent node, to which the node belongs.</param>
		/// <param name="node">The node to test.</param>
		/// <returns>A value indicating whether the <paramref name="node"/>
		/// is a leaf.</returns>
		public bool IsLeaf(object parentNode, object node)
		{
			return node is ComputerBrowseNode;
		}

		/// <summary>
		/// Indicates whether the specified node is selectable.
		/// </summary>
		/// <param name="parentNode">The parent node, to which the node belongs.</param>
		/// <param name="node">The node, or null.</param>
		/// <returns>A value indicating whether the <paramref name="node"/>
		/// is selectable for the <see cref="IBrowseHost.Select"/> method.</returns>
		public bool IsSelectable(object parentNode, object node)
		{
			return node is ComputerBrowseNode;
		}

		/// <summary>
		/// Determines whether two nodes match.
		/// </summary>
		/// <param name="parentNode">The parent node, to which both nodes belong.</param>
		/// <param name="nodeA">The first node.</param>
		/// <param name="nodeB">The second node.</param>
		/// <returns>True if nodes match.</returns>
		public bool MatchNode(object parentNode, object nodeA, object nodeB)
		{
			// A computer node never matches a domain node, whichever order they are passed in.
			ComputerBrowseNode a = nodeA as ComputerBrowseNode;
			if (a != null)
			{
				ComputerBrowseNode b = nodeB as ComputerBrowseNode;
				if (b != null)
				{
					return a.Matches(b);
				}
				return false;
			}

			NetworkDomainBrowseNode aa = nodeA as NetworkDomainBrowseNode;
			NetworkDomainBrowseNode bb = nodeB as NetworkDomainBrowseNode;
			if (aa != null && bb != null)
			{
				// Domain names compare without regard to case, using the current culture's rules.
				return string.Equals(aa.DomainName, bb.DomainName, StringComparison.CurrentCultureIgnoreCase);
			}

			return false;
		}

		#endregion

		#region Contracts

		/// <summary>
		/// Represents the invariants of the system.
		/// </summary>
		[ContractInvariantMethod]
		[UsedImplicitly]
		private void ObjectInvariant()
		{
			Contract.Invariant(this.NetworkManagementClient != null);
		}
		#endregion
	}
}
