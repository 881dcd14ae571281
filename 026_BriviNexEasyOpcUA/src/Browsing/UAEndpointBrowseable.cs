using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.EasyOpc.UA.Discovery;

namespace BriviNex.EasyOpc.UA.Browsing
{
    /// <summary>
    /// Browses the OPC-UA server endpoints of a host: under a <see cref="HostBrowseNode"/>, the servers that the
    /// discovery on that host finds, as <see cref="UAEndpointBrowseNode"/> leaves. An endpoint can also be entered
    /// by its URL.
    /// </summary>
    [CLSCompliant(true)]
    public class UAEndpointBrowseable : IBrowseable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UAEndpointBrowseable"/> class.
        /// </summary>
        /// <param name="easyUAClient">The client that performs the discovery.</param>
        public UAEndpointBrowseable([NotNull] IEasyUAClient easyUAClient)
        {
            if (ReferenceEquals(easyUAClient, null)) throw new ArgumentNullException("easyUAClient");
            EasyUAClient = easyUAClient;
        }

        /// <summary>
        /// The client that performs the discovery.
        /// </summary>
        [NotNull]
        public IEasyUAClient EasyUAClient { get; private set; }

        /// <summary>
        /// Endpoints have no branches under a host.
        /// </summary>
        public void BrowseBranches(object parentNode, object nodeFilter, out IEnumerable<object> branches,
            out IEnumerable<Exception> exceptions)
        {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            branches = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// The endpoints of the servers that the discovery finds on the host of the parent node.
        /// </summary>
        public void BrowseLeaves(object parentNode, object nodeFilter, out IEnumerable<object> leaves,
            out IEnumerable<Exception> exceptions)
        {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            leaves = Enumerable.Empty<object>();
            exceptions = Enumerable.Empty<Exception>();

            // Only a named host can be asked for its servers.
            var hostBrowseNode = parentNode as HostBrowseNode;
            if ((hostBrowseNode == null) || hostBrowseNode.IsAny)
                return;

            UAApplicationElementCollection applicationElements;
            try
            {
                applicationElements = EasyUAClient.DiscoverServers(hostBrowseNode.HostName);
            }
            catch (UAException exception)
            {
                exceptions = new List<Exception>
                {
                    new BrowseException(string.Format(CultureInfo.CurrentCulture,
                        "Problem discovering OPC-UA servers on host \"{0}\".", hostBrowseNode.HostName), exception)
                };
                return;
            }

            leaves = applicationElements
                .Where(applicationElement => applicationElement.IsValidServer)
                .Select(applicationElement => new UAEndpointBrowseNode(applicationElement))
                .ToList();
        }

        /// <summary>
        /// Creates an endpoint node from the endpoint URL given as the name.
        /// </summary>
        public void CreateNode(object parentNode, Type type, string name, out object node, out Exception exception)
        {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            Contract.Requires<ArgumentNullException>(type != null, "type");
            Contract.Requires<ArgumentNullException>(name != null, "name");

            if (type != typeof(UAEndpointBrowseNode))
                throw new ArgumentException(
                    String.Format(CultureInfo.CurrentCulture,
                        "Node of type '{0}' cannot be created by this OPC-UA endpoint browseable.", type), "type");
            if (name.Length == 0)
            {
                node = null;
                exception = new BrowseException("The OPC-UA endpoint URL cannot be empty.");
                return;
            }
            node = new UAEndpointBrowseNode(new UAEndpointDescriptor(name));
            exception = null;
        }

        /// <summary>
        /// No branches can be added.
        /// </summary>
        public IEnumerable<Type> GetAddableBranchTypes(object parentNode)
        {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            return Enumerable.Empty<Type>();
        }

        /// <summary>
        /// Endpoints can be added under a host.
        /// </summary>
        public IEnumerable<Type> GetAddableLeafTypes(object parentNode)
        {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            return (parentNode is HostBrowseNode) ? new[] { typeof(UAEndpointBrowseNode) } : Enumerable.Empty<Type>();
        }

        /// <summary>
        /// A host may have endpoints; other nodes have none here.
        /// </summary>
        public void HasChildren(object parentNode, out bool parentHasChildren, out IEnumerable<Exception> exceptions)
        {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
            parentHasChildren = parentNode is HostBrowseNode;
            exceptions = Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// Nothing is cached.
        /// </summary>
        public void InvalidateCache(object parentNode)
        {
            Contract.Requires<ArgumentNullException>(parentNode != null, "parentNode");
        }

        /// <summary>
        /// Endpoints are not branches here.
        /// </summary>
        public bool IsBranch(object parentNode, object node)
        {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            return false;
        }

        /// <summary>
        /// Endpoints are leaves.
        /// </summary>
        public bool IsLeaf(object parentNode, object node)
        {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            return node is IUAEndpointBrowseNode;
        }

        /// <summary>
        /// Endpoints can be selected.
        /// </summary>
        public bool IsSelectable(object parentNode, object node)
        {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            return node is IUAEndpointBrowseNode;
        }

        /// <summary>
        /// Two endpoint nodes match when their endpoint descriptors are equal.
        /// </summary>
        public bool MatchNode(object parentNode, object nodeA, object nodeB)
        {
            Contract.Requires<ArgumentNullException>(nodeA != null, "nodeA");
            Contract.Requires<ArgumentNullException>(nodeB != null, "nodeB");
            var endpointBrowseNodeA = nodeA as IUAEndpointBrowseNode;
            var endpointBrowseNodeB = nodeB as IUAEndpointBrowseNode;
            if ((endpointBrowseNodeA != null) && (endpointBrowseNodeB != null))
                return endpointBrowseNodeA.EndpointDescriptor == endpointBrowseNodeB.EndpointDescriptor;
            return false;
        }
    }
}
