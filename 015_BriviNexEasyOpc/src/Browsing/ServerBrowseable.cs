using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.EasyOpc.AlarmsAndEvents;
using BriviNex.EasyOpc.DataAccess;

namespace BriviNex.EasyOpc.Browsing
{
    /// <summary>
    /// Browses the OPC servers of given families on a computer: under a <see cref="ComputerBrowseNode"/>, the servers
    /// are the leaves (<see cref="ServerBrowseNode"/>).
    /// </summary>
    public class ServerBrowseable : IBrowseable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverFamilies">The families of the servers to browse.</param>
        /// <param name="easyDAClient">The client that browses the servers (null when there is none).</param>
        /// <param name="easyAEClient">The OPC A&amp;E client (null when there is none).</param>
        public ServerBrowseable(ServerFamilies serverFamilies, [CanBeNull] IEasyDAClient easyDAClient,
            [CanBeNull] IEasyAEClient easyAEClient)
        {
            ServerFamilies = serverFamilies;
            EasyDAClient = easyDAClient;
            EasyAEClient = easyAEClient;
        }

        /// <summary>
        /// The families of the servers to browse.
        /// </summary>
        public ServerFamilies ServerFamilies { get; private set; }

        /// <summary>
        /// The client that browses the servers.
        /// </summary>
        [CanBeNull]
        public IEasyDAClient EasyDAClient { get; private set; }

        /// <summary>
        /// The OPC A&amp;E client.
        /// </summary>
        [CanBeNull]
        public IEasyAEClient EasyAEClient { get; private set; }

        #region IBrowseable interface

        /// <summary>
        /// Servers have no branches below them here.
        /// </summary>
        public void BrowseBranches(object parentNode, object nodeFilter,
            out IEnumerable<object> branches, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            branches = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// Under a computer node, gives the servers of the families asked for.
        /// </summary>
        public void BrowseLeaves(object parentNode, object nodeFilter,
            out IEnumerable<object> leaves, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            leaves = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();

            var computerNode = parentNode as ComputerBrowseNode;
            if ((computerNode == null) || (EasyDAClient == null))
                return;
            var opcComputerNode = computerNode as OpcComputerBrowseNode;
            OpcTechnologies technologies = (opcComputerNode != null) ? opcComputerNode.Technologies : OpcTechnologies.All;

            ServerElementCollection serverElements;
            try
            {
                serverElements = EasyDAClient.BrowseServers(computerNode.ComputerName, technologies);
            }
            catch (OperationModel.OpcException e)
            {
                string format = ServerFamilies.HasFlag(ServerFamilies.DataAccess)
                    ? Resource1.ProblemBrowsingOpcDAServers : Resource1.ProblemBrowsingOpcAEServers;
                exceptions = new List<Exception>
                {
                    new BrowseException(string.Format(CultureInfo.CurrentCulture, format, e.Message), e)
                };
                return;
            }

            // Only the servers that implement one of the families asked for.
            leaves = serverElements
                .Where(serverElement => (serverElement.ServerCategories.Families & ServerFamilies) != 0)
                .Select(serverElement => (object)new ServerBrowseNode(serverElement))
                .ToList();
        }

        /// <summary>
        /// Creates a server node under a computer node from a server class or a server URL.
        /// </summary>
        public void CreateNode(object parentNode, Type type, string name, out object node, out Exception exception)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            if (type == null)
                throw new ArgumentNullException(nameof(type));
            if (name == null)
                throw new ArgumentNullException(nameof(name));
            Contract.EndContractBlock();

            if (type != typeof(ServerBrowseNode))
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    "Node of type '{0}' cannot be created by this OPC server browseable.", type), nameof(type));

            node = null;
            exception = null;
            if (name.Length == 0)
            {
                exception = new ArgumentException(Resource1.ServerBrowseable_ServerClassOrUrlCannotBeEmpty, nameof(name));
                return;
            }

            var computerNode = parentNode as ComputerBrowseNode;
            string machineName = (computerNode != null) ? computerNode.ComputerName : "";
            ServerDescriptor serverDescriptor;
            if (name.Contains("://"))
            {
                // A server URL must name the computer the node is created under.
                serverDescriptor = new ServerDescriptor(name);
                if (!string.Equals(serverDescriptor.MachineName ?? "", machineName, StringComparison.OrdinalIgnoreCase))
                {
                    exception = new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                        Resource1.ServerBrowseable_CreateNode_ServerUrlComputerNameMismatch, name), nameof(name));
                    return;
                }
            }
            else
                serverDescriptor = new ServerDescriptor(machineName, name);
            node = new ServerBrowseNode(serverDescriptor);
        }

        /// <summary>
        /// No branches can be added.
        /// </summary>
        public IEnumerable<Type> GetAddableBranchTypes(object parentNode)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            return Enumerable.Empty<Type>();
        }

        /// <summary>
        /// Server nodes can be added under a computer node.
        /// </summary>
        public IEnumerable<Type> GetAddableLeafTypes(object parentNode)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            return (parentNode is ComputerBrowseNode) ? new[] { typeof(ServerBrowseNode) } : Enumerable.Empty<Type>();
        }

        /// <summary>
        /// A computer node is assumed to have servers, without browsing them.
        /// </summary>
        public void HasChildren(object parentNode, out bool parentHasChildren, out IEnumerable<Exception> exceptions)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();

            parentHasChildren = parentNode is ComputerBrowseNode;
            exceptions = Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// No cache is maintained.
        /// </summary>
        public void InvalidateCache(object parentNode)
        {
            if (parentNode == null)
                throw new ArgumentNullException(nameof(parentNode));
            Contract.EndContractBlock();
        }

        /// <summary>
        /// Gives no branches.
        /// </summary>
        public bool IsBranch(object parentNode, object node)
        {
            if (node == null)
                throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            return false;
        }

        /// <summary>
        /// Server nodes are leaves.
        /// </summary>
        public bool IsLeaf(object parentNode, object node)
        {
            if (node == null)
                throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            return node is ServerBrowseNode;
        }

        /// <summary>
        /// Server nodes can be selected.
        /// </summary>
        public bool IsSelectable(object parentNode, object node)
        {
            if (node == null)
                throw new ArgumentNullException(nameof(node));
            Contract.EndContractBlock();

            return node is ServerBrowseNode;
        }

        /// <summary>
        /// Two server nodes match when they identify the same server.
        /// </summary>
        public bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            if (nodeA == null)
                throw new ArgumentNullException(nameof(nodeA));
            if (nodeB == null)
                throw new ArgumentNullException(nameof(nodeB));
            Contract.EndContractBlock();

            var serverNodeA = nodeA as ServerBrowseNode;
            var serverNodeB = nodeB as ServerBrowseNode;
            return (serverNodeA != null) && (serverNodeB != null) &&
                Equals(serverNodeA.ServerDescriptor, serverNodeB.ServerDescriptor);
        }

        #endregion
    } // ServerBrowseable
}
