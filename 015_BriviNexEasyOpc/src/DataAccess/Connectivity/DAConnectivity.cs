using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Browsing.Extensions;
using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.BaseLib.Facets;
using BriviNex.BaseLib.Network;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.Browsing;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using BriviNex.EasyOpc.DataAccess.Browsing;

namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    /// <summary>OPC-DA point connectivity.</summary>
    // ReSharper disable once InconsistentNaming
    [CLSCompliant(true)]
    [ComVisible(false)]
    [Description("Provides point connectivity to OPC Data Access (COM-based) and OPC XML-DA servers.")]
    [DesignerCategory("Component")]
    [ToolboxBitmap(typeof(DAConnectivity))]
    [ToolboxItem("BriviNex.EasyOpc.Toolbox.DAConnectivityToolboxItem, BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [DisplayName("OPC Data Access")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Facet(
        "BriviNex.EasyOpc.DataAccess.Forms.Connectivity.DABrowsePointServiceNodePresentation, BriviNex.EasyOpcClassicForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
        "BriviNex.BaseLib.Forms.Browsing.INodePresentation, BriviNex.BaseLibForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
        "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    public class DAConnectivity : ConnectivityBase, IBrowsePointService, IReadPointService, ISubscribePointService, ISupportInitialize,
        IWritePointService, IOperatePointService
    {
        /// <summary>Default template for item read parameters.</summary>
        [NotNull]
        // ReSharper disable once InconsistentNaming
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        private static readonly DAItemPointReadParameters DefaultItemReadParametersTemplate =
            new DAItemPointReadParameters();

        /// <summary>Default template for item subscribe parameters.</summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        private static readonly DAItemPointSubscribeParameters DefaultItemSubscribeParametersTemplate =
            new DAItemPointSubscribeParameters()
            {
                RequestedUpdateRate = DefaultTemplateRequestedUpdateRate,
            };

        /// <summary>Default template for item write parameters.</summary>
        [NotNull]
        // ReSharper disable once InconsistentNaming
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        private static readonly DAItemPointWriteParameters DefaultItemWriteParametersTemplate =
            new DAItemPointWriteParameters();

        /// <summary>Requested Update Rate default for item subscribe parameters template.</summary>
        public const int DefaultTemplateRequestedUpdateRate = 1000;


        /// <summary>Inner class for the create parameters service.</summary>
        private class CreateParametersService : InnerService, ICreateParametersService
        {
            /// <summary>Constructor.</summary>
            /// <param name="connectivity">Owner connectivity component.</param>
            public CreateParametersService([NotNull] DAConnectivity connectivity)
                : base(connectivity)
            {
                // Intentionally empty
            }

            /// <summary>Supported types of parameters.</summary>
            public IEnumerable<Type> Types
                => new[]
                {
                    typeof(DAItemPointReadParameters),
                    typeof(DAItemPointSubscribeParameters),
                    typeof(DAItemPointWriteParameters),
                };

            /// <summary>Creates a parameters object of specified type.</summary>
            /// <param name="type">Type of the parameters.</param>
            /// <returns>Created parameters object.</returns>
            public object CreateObject(Type type)
            {
                Contract.Requires<ArgumentNullException>(type != null, "type");
                // Each supported type maps to its own template. The list here must stay in step
                // with the Types property above.
                ICloneable src;
                if (type == typeof(DAItemPointReadParameters))
                    src = Connectivity.ItemReadParametersTemplate;
                else if (type == typeof(DAItemPointSubscribeParameters))
                    src = Connectivity.ItemSubscribeParametersTemplate;
                else if (type == typeof(DAItemPointWriteParameters))
                    src = Connectivity.ItemWriteParametersTemplate;
                else
                {
                    // Any type outside Types is rejected instead of returning null. Callers should
                    // offer only the types listed in Types.
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            "OPC-DA connectivity create parameters service cannot create parameters of type \"{0}\".",
                            type));
                }
                // A clone of the current template is returned, so callers get an independent
                // parameters object. Changing it does not alter the component's template.
                return src.Clone();
            }
        }


        /// <summary>Inner class for the create point service.</summary>
        private class CreatePointService : InnerService, ICreatePointService
        {
            /// <summary>Constructor.</summary>
            /// <param name="connectivity">Owner connectivity component.</param>
            public CreatePointService([NotNull] DAConnectivity connectivity)
                : base(connectivity)
            {
                // Intentionally empty
            }

            /// <summary>Types of points that can be created.</summary>
            [Editor("System.ComponentModel.Design.CollectionEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
            [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
            [Description("Types of points that can be created.")]
            public IEnumerable<Type> Types
                => new[]
                {
                    typeof(DAItemPoint), typeof(DAPropertyPoint),
                };

            /// <summary>Creates a point of specified type.</summary>
            /// <param name="type">Type of the point.</param>
            /// <returns>Created point.</returns>
            public object CreateObject(Type type)
            {
                Contract.Requires<ArgumentNullException>(type != null, "type");
                object obj;
                // Exact type comparison is used, so subclasses of the point types are rejected
                // even though they would pass an "is" test.
                if (type == typeof (DAItemPoint))
                {
                    obj = new DAItemPoint();
                }
                else if (type == typeof (DAPropertyPoint))
                {
                    obj = new DAPropertyPoint();
                }
                else
                {
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            "OPC-DA connectivity create point service cannot create a point of type \"{0}\".",
                            type));
                }
                return obj;
            }
        }

        /// <summary>Abstract base class for "holonized" services.</summary>
        private abstract class InnerService
        {
            /// <summary>Constructor.</summary>
            /// <param name="connectivity">Owner connectivity component.</param>
            protected InnerService([NotNull] DAConnectivity connectivity)
            {
                // The owner reference is kept so the services read the live templates at call
                // time, not a snapshot taken at construction.
                Connectivity = connectivity;
            }

            /// <summary>Owner connectivity component.</summary>
            [NotNull]
            protected DAConnectivity Connectivity { get; private set; }
        }

        /// <summary>Set to true when the object is disposed.</summary>
        private bool _disposed;

        /// <summary>Underlying client component, do not use directly.</summary>
        [CanBeNull]
        private IEasyDAClient _client;

        /// <summary>True when the Client property value has been set explicitly.</summary>
        private bool _clientModified;

        /// <summary>Template for item read parameters.</summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DAItemPointReadParameters _itemReadParametersTemplate;

        /// <summary>Template for item subscribe parameters.</summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DAItemPointSubscribeParameters _itemSubscribeParametersTemplate;

        /// <summary>Template for item write parameters.</summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DAItemPointWriteParameters _itemWriteParametersTemplate;

        /// <summary>The network management client, do not use directly (LLDN).</summary>
        [NotNull]
        private readonly INetworkManagementClient _networkManagementClient =
            NetworkManagementClient.SharedInstance;

        /// <summary>Create parameters service instance.</summary>
        [NotNull]
        private CreateParametersService _createParametersService;

        /// <summary>Create point service instance.</summary>
        [NotNull]
        private CreatePointService _createPointService;

        /// <summary>Object to synchronize access to component fields (LLDN).</summary>
        [NotNull]
        private readonly object _serialize = new object();

        /// <summary>Constructor.</summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public DAConnectivity()
        {
            // Intentionally left empty.
        }

        /// <summary>Constructor.</summary>
        /// <param name="container">The container.</param>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public DAConnectivity([NotNull] IContainer container)
            : base(container)
        {
            Contract.Requires<ArgumentNullException>(container != null);
            // These fields are assigned again here even though they already have initializers. The
            // constructor sets the same shared instance and a new lock object.
            _networkManagementClient = NetworkManagementClient.SharedInstance;
            _serialize = new object();
        }

        /// <summary>The EasyDAClient component to use for connectivity.</summary>
        [PropertyBehavior(true)]
        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [ValidValues(typeof(EasyDAClient))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.EasyDAClientInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("The EasyDAClient component to use for this connectivity. A default client component will be used if none specified.")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_EasyDAClient")]
        public IEasyDAClient Client
        {
            get
            {
                lock (_serialize)
                {
                    // The default client is created lazily under the lock, so concurrent first
                    // reads of Client share one instance. It is created only when nothing has been
                    // assigned or after ResetClient cleared it.
                    if (_client == null)
                        _client = new EasyDAClient();
                }

                // This tells the contract checker that the getter never returns null. The lock
                // above makes sure _client was set.
                Contract.Assume(_client != null);
                return _client;
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                lock (_serialize)
                {
                    // Assigning the same instance again returns early, so it does not mark the
                    // client as modified. Otherwise the designer would start serializing a client
                    // that never changed.
                    if (ReferenceEquals(value, _client))
                        return;

                    // Assignment of a new client is considered as modification
                    _client = value;
                    // Setting this flag moves ownership to the caller: Dispose will no longer
                    // dispose this client, and ShouldSerializeClient starts returning true.
                    _clientModified = true;
                }
            }
        }

        /// <summary>Template for item read parameters in newly created bindings.</summary>
        [PropertyBehavior(true)]
        [NotNull]
        [Category("Templates")]
        [Description("Template for OPC item read parameters in newly added bindings.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ValidValues(typeof(DAItemPointReadParameters))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public DAItemPointReadParameters ItemReadParametersTemplate
        {
            get { return _itemReadParametersTemplate; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                _itemReadParametersTemplate = value;
            }
        }

        /// <summary>Template for item subscribe parameters in newly created bindings.</summary>
        [PropertyBehavior(true)]
        [NotNull]
        [Category("Templates")]
        [Description("Template for OPC item subscribe parameters in newly added bindings.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ValidValues(typeof(DAItemPointSubscribeParameters))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public DAItemPointSubscribeParameters ItemSubscribeParametersTemplate
        {
            get { return _itemSubscribeParametersTemplate; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                _itemSubscribeParametersTemplate = value;
            }
        }

        /// <summary>Template for item write parameters in newly created bindings.</summary>
        [PropertyBehavior(true)]
        [NotNull]
        [Category("Templates")]
        [Description("Template for OPC item write parameters in newly added bindings.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ValidValues(typeof(DAItemPointWriteParameters))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public DAItemPointWriteParameters ItemWriteParametersTemplate
        {
            get { return _itemWriteParametersTemplate; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                _itemWriteParametersTemplate = value;
            }
        }

        /// <summary>Creates the point reader component which can be used independently of connectivity object.</summary>
        /// <returns>New point reader component.</returns>
        [NotNull]
        public DAPointReader CreateReader()
        {
            // Each call creates a new reader that shares this component's client. Disposing the
            // component can therefore affect readers it created when it owns that client.
            return new DAPointReader(GetLicensedClient());
        }

        /// <summary>Creates the point subscriber component which can be used independently of connectivity object.</summary>
        /// <returns>Newly created point subscriber.</returns>
        [NotNull]
        public DAPointSubscriber CreateSubscriber()
        {
            return new DAPointSubscriber(GetLicensedClient());
        }

        /// <summary>Creates the point writer component which can be used independently of connectivity object.</summary>
        /// <returns>Newly created point writer.</returns>
        [NotNull]
        public DAPointWriter CreateWriter()
        {
            return new DAPointWriter(GetLicensedClient());
        }

        /// <summary>Creates a node path describing a node of the outline of points from which this point is obtained.</summary>
        /// <param name="point">Point for which the node path is required.</param>
        /// <returns>Created node path.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull]
        public IEnumerable<object> NodePathFromPoint([CanBeNull] DAPoint point)
        {
            var nodePath = new List<object>();

            // Null point means empty path
            var serverDescriptor = (point == null) ? null : point.ServerDescriptor;
            // A missing point, or one whose server descriptor is null or a null descriptor, yields
            // a one-element path. That element is a computer node with an empty name covering all
            // OPC technologies, so browsing starts at the computer level.
            if ((serverDescriptor == null) || serverDescriptor.IsNull)
            {
                nodePath.Add(new OpcComputerBrowseNode("", OpcTechnologies.All));
                return nodePath;
            }

            // Node - Computer**
            nodePath.Add(new OpcComputerBrowseNode(serverDescriptor));

            // Node - Server**
            nodePath.Add(new ServerBrowseNode(serverDescriptor));

            // Specific point type
            if (point is DAItemPoint)
            {
                var itemPoint = (DAItemPoint) point;
                DAItemDescriptor nodeDescriptor = itemPoint.ItemDescriptor;
                // For a null item descriptor the path stops after the computer and server nodes.
                // The caller then gets a two-element path rather than an exception.
                if (nodeDescriptor.IsNull)
                    // If the node descriptor is a "null descriptor", no path is returned
                    return nodePath;
                var browsePath = nodeDescriptor.BrowsePath;
                // When the browse path is known, one node is added per browse name. For example,
                // browse names A, B, C give computer, server, A, B, C. Each element serves as both
                // the element and its descriptor.
                if (browsePath != null)
                {
                    nodePath.AddRange(
                        from element in DANodeElement.MakePathElements(browsePath.BrowseNames)
                        select new DANodeBrowseNode(serverDescriptor, element, element));
                }
                else
                {
                    // The hierarchical path is not known, path with a single node is provided
                    nodePath.Add(new DANodeBrowseNode(serverDescriptor, nodeDescriptor));
                }
                // Item points return here, so the property branch below never sees them.
                return nodePath;
            }
            if (point is DAPropertyPoint)
            {
                var propertyPoint = (DAPropertyPoint) point;

                // Nodes - items and branches
                DANodeDescriptor nodeDescriptor = propertyPoint.NodeDescriptor;
                // A null node descriptor on a property point also stops at the computer and server
                // nodes, without any property node.
                if (nodeDescriptor.IsNull)
                    // If the node descriptor is a "null descriptor", no path is returned
                    return nodePath;
                var browsePath = nodeDescriptor.BrowsePath;
                if (browsePath != null)
                {
                    nodePath.AddRange(
                        from element in DANodeElement.MakePathElements(browsePath.BrowseNames)
                        select new DANodeBrowseNode(serverDescriptor, element, element));
                }
                else
                {
                    // The hierarchical path is not known, path with a single node is provided
                    nodePath.Add(new DANodeBrowseNode(serverDescriptor, nodeDescriptor));
                }

                // Node - Property*
                var propertyDescriptor = propertyPoint.PropertyDescriptor;
                // A null property descriptor still returns the node path up to the item. Browsing
                // can then at least select the owning node.
                if (propertyDescriptor.IsNull)
                {
                    // If the property descriptor is a "null descriptor", no path component is added
                    return nodePath;
                }
                nodePath.Add(new DAPropertyBrowseNode(serverDescriptor, nodeDescriptor, propertyDescriptor));
                return nodePath;
            }
            // This is reached only for a non-null DAPoint that is neither an item point nor a
            // property point, so point.GetType() cannot be called on null here.
            throw new ArgumentException(
                string.Format(
                    CultureInfo.CurrentCulture,
                    "OPC-DA connectivity browse point service cannot create node path type for a point of type \"{0}\".",
                    point.GetType()));
        }

        /// <summary>Determines whether the specified node is a "point node", that is, the nodes that should be used in node
        /// paths for reading points.</summary>
        /// <param name="node">Node to test.</param>
        /// <returns>True if the node is a point node, false otherwise.</returns>
        private static bool IsItemNode([NotNull] object node)
        {
            var nodeBrowseNode = node as IDANodeBrowseNode;
            if (nodeBrowseNode == null)
                return false;
            var nodeElement = nodeBrowseNode.NodeElement;
            // A node without an element counts as an item node. This matches the single-node paths
            // built by NodePathFromPoint when the browse path is unknown. Hint elements also
            // count, so they can be turned into item points.
            return nodeElement == null || nodeElement.IsItem || nodeElement.IsHint;
        }

        /// <summary>Determines whether the specified node is a property node.</summary>
        /// <param name="node">Node to test.</param>
        /// <returns>True if the node is a property node, false otherwise.</returns>
        private static bool IsPropertyNode([NotNull] object node)
        {
            return node is IDAPropertyBrowseNode;
        }

        /// <summary>Creates a point given a node path pointing directly from outline of points to the point.</summary>
        /// <param name="nodePath">Node path which describes the point.</param>
        /// <returns>Created point, or null if no point can be created from the node path.</returns>
        [CanBeNull]
        public DAPoint PointFromNodePath([NotNull] IEnumerable<object> nodePath)
        {
            Contract.Requires<ArgumentNullException>(nodePath != null);

            // If a property node is found anywhere in the path, create a property point
            var propertyBrowseNode = nodePath.LastOrDefault(IsPropertyNode) as IDAPropertyBrowseNode;
            if (propertyBrowseNode != null)
            {
                return new DAPropertyPoint(
                    propertyBrowseNode.ServerDescriptor,
                    propertyBrowseNode.NodeDescriptor,
                    propertyBrowseNode.PropertyDescriptor);
            }
            // If last item node is found, create an item point
            var itemNode = nodePath.LastOrDefault(IsItemNode) as IDANodeBrowseNode;
            // With no property node and no item node, for example a path holding only a computer
            // and a server, the method returns null.
            if (itemNode != null)
            {
                return new DAItemPoint(
                    itemNode.ServerDescriptor,
                    new DAItemDescriptor(itemNode.NodeDescriptor));
            }
            return null;
        }

        /// <summary>Create a browsable object(s) given a "root" node for browsing.</summary>
        /// <param name="rootNode">Root node for browsing.</param>
        /// <returns>Created browsable object.</returns>
        public IBrowseable CreateBrowseable(object rootNode)
        {
            Contract.Requires<ArgumentNullException>(rootNode != null);
            var client = GetLicensedClient();

            var contentsBrowseable = new DANodeBrowseable(client);
            // Data Access nodes and server nodes are turned into branches so the browser can
            // descend into them. Only DA nodes get the first true flag, which differs from the
            // server and computer browseables.
            IBrowseable contentsBranchBrowseable = contentsBrowseable.LeavesToBranches(
                new List<Type>() {typeof (IDANodeBrowseNode)}, true, true);

            var serverBrowseable = new ServerBrowseable(ServerFamilies.DataAccess, client, null);
            IBrowseable serverBranchBrowseable = serverBrowseable.LeavesToBranches(
                new List<Type>() {typeof (IServerBrowseNode)}, false, true);

            // Wrapping the computer browseable in AddAnyComputerBrowseable adds a way to enter a
            // computer that is not found during network enumeration.
            IBrowseable addAnyBrowseable = new AddAnyComputerBrowseable(
                new ComputerBrowseable(_networkManagementClient));
            IBrowseable computersBranchesBrowseable = addAnyBrowseable.LeavesToBranches(
                new List<Type>() {typeof (ComputerBrowseNode)}, false, true);

            // The property browseable and the contents browseable are both associated with
            // IDANodeBrowseNode. A DA node can therefore expand into both properties and child
            // nodes. The chain runs from domain to computer to server to DA node to property, and
            // rootNode is extended with the computer browseable.
            IBrowseable resultBrowseable =
                new CompositeBrowseable()
                    .Associate(typeof (IDANodeBrowseNode), new DAPropertyBrowseable(client))
                    .Associate(typeof (IServerBrowseNode), contentsBranchBrowseable)
                    .Associate(typeof (IDANodeBrowseNode), contentsBranchBrowseable)
                    .Associate(typeof (ComputerBrowseNode), serverBranchBrowseable)
                    .Associate(typeof (NetworkDomainBrowseNode), computersBranchesBrowseable)
                    .Extend(rootNode, computersBranchesBrowseable);
            return resultBrowseable;
        }

        /// <summary>Determines whether the specified node is a "point node", that is, the nodes that should be used in node
        /// paths for reading and subscribing points.</summary>
        /// <param name="node">Node to test.</param>
        /// <returns>True if the node is a point node, false otherwise.</returns>
        public bool IsPointNode(object node)
        {
            Contract.Requires<ArgumentNullException>(node != null);
            return IsItemNode(node) || IsPropertyNode(node);
        }

        /// <summary>This method explicitly implements the IBrowsePointService.NodePathFromPoint method from the
        /// IBrowsePointService interface, and is merely a wrapper for the similarly named method in this class.</summary>
        /// <param name="point">Point for which the node path is required.</param>
        /// <returns>Created node path.</returns>
        IEnumerable<object> IBrowsePointService.NodePathFromPoint(object point)
        {
            // The cast throws InvalidCastException for objects that are not DAPoint. A null point
            // passes through and produces the empty-computer path.
            return NodePathFromPoint((DAPoint)point);
        }

        /// <summary>This method explicitly implements the IBrowsePointService.PointFromNodePath method from the
        /// IBrowsePointService interface, and is merely a wrapper for the similarly named method in this class.</summary>
        /// <param name="nodePath">Node path which describes the point.</param>
        /// <returns>Created point, or null if no point can be created from the node path.</returns>
        object IBrowsePointService.PointFromNodePath(IEnumerable<object> nodePath)
        {
            Contract.Requires<ArgumentNullException>(nodePath != null);
            // Every element must be non-null because IsItemNode and IsPropertyNode require a
            // non-null node.
            Contract.Requires<ArgumentNullException>(Contract.ForAll(nodePath, o => o != null));
            return PointFromNodePath(nodePath);
        }

        /// <summary>Indicates whether a specified point is supported for operations.</summary>
        /// <param name="point">The point object to check.</param>
        /// <returns>true if specified point is supported for operations; false otherwise.</returns>
        bool IOperatePointService.Supports(object point)
        {
            Contract.Requires<ArgumentNullException>(point != null);
            return point is DAPoint;
        }

        /// <summary>This method explicitly implements the IReadPointService.CreateReader method from the
        /// IReadPointService interface, and is merely a wrapper for the similarly named method in this class.</summary>
        /// <returns>Created point reader.</returns>
        IPointReader IReadPointService.CreateReader()
        {
            return CreateReader();
        }

        /// <summary>Returns an enum value representing the type of arguments for a specified point.</summary>
        /// <param name="point">Point for which the type of arguments should be returned.</param>
        /// <returns>Type of arguments of a point.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type IReadPointService.GetArgumentsType(object point)
        {
            Contract.Requires<ArgumentNullException>(point != null);
            if (point is DAItemPoint)
                return typeof(DAItemPointReadArguments);
            if (point is DAPropertyPoint)
                return typeof(DAPropertyPointReadArguments);
            throw new ArgumentException(
                string.Format(
                    CultureInfo.CurrentCulture,
                    "OPC-DA connectivity read point service cannot provide arguments type for a point of type \"{0}\".",
                    point.GetType()));
        }

        /// <summary>Returns an enum value representing the type of parameters for a specified point.</summary>
        /// <param name="point">Point for which the type of parameters should be returned.</param>
        /// <returns>Type of parameters of a point.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type IReadPointService.GetParametersType(object point)
        {
            Contract.Requires<ArgumentNullException>(point != null);
            if (point is DAItemPoint)
                return typeof(DAItemPointReadParameters);
            // Property points take no parameters object, so typeof(object) is returned. The same
            // convention is used for subscribe and write below.
            if (point is DAPropertyPoint)
                return typeof(object);
            throw new ArgumentException(
                string.Format(
                    CultureInfo.CurrentCulture,
                    "OPC-DA connectivity read point service cannot provide parameters type for a point of type \"{0}\".",
                    point.GetType()));
        }

        /// <summary>Determines whether a specific arguments instance represents a successful completion.</summary>
        /// <param name="point">Point for which the arguments were obtained.</param>
        /// <param name="arguments">Arguments to check.</param>
        /// <returns><c>true</c> if the arguments represent a successful operation, <c>false</c> otherwise.</returns>
        bool IReadPointService.Succeeded(object point, object arguments)
        {
            Contract.Requires<ArgumentNullException>(point != null);
            Contract.Requires<ArgumentNullException>(arguments != null);
            // Success means the result carries no exception. Arguments that do not derive from
            // ResultArguments raise InvalidCastException.
            return ((ResultArguments) arguments).Exception == null;
        }

        /// <summary>This method explicitly implements the ISubscribePointService.CreateSubscriber method from the
        /// ISubscribePointService interface, and is merely a wrapper for the similarly named method in this class.</summary>
        /// <returns>Created point subscriber.</returns>
        IPointSubscriber ISubscribePointService.CreateSubscriber()
        {
            return CreateSubscriber();
        }

        /// <summary>Returns an enum value representing the type of arguments for a specified point.</summary>
        /// <param name="point">Point for which the type of arguments should be returned.</param>
        /// <returns>Type of arguments of a point.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type ISubscribePointService.GetArgumentsType(object point)
        {
            Contract.Requires<ArgumentNullException>(point != null);
            if (point is DAItemPoint)
                return typeof(DAItemPointSubscribeArguments);
            // Property points have no subscribe arguments type, so typeof(object) stands in. The
            // same holds for write arguments.
            if (point is DAPropertyPoint)
                return typeof(object);
            throw new ArgumentException(
                string.Format(
                    CultureInfo.CurrentCulture,
                    "OPC-DA connectivity subscribe point service cannot provide arguments type for a point of type \"{0}\".",
                    point.GetType()));
        }

        /// <summary>Returns an enum value representing the type of parameters for a specified point.</summary>
        /// <param name="point">Point for which the type of parameters should be returned.</param>
        /// <returns>Type of parameters of a point.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type ISubscribePointService.GetParametersType(object point)
        {
            Contract.Requires<ArgumentNullException>(point != null);
            if (point is DAItemPoint)
                return typeof(DAItemPointSubscribeParameters);
            if (point is DAPropertyPoint)
                return typeof(object);
            throw new ArgumentException(
                string.Format(
                    CultureInfo.CurrentCulture,
                    "OPC-DA connectivity subscribe point service cannot provide parameters type for a point of type \"{0}\".",
                    point.GetType()));
        }

        /// <summary>Determines whether a specific arguments instance represents a successful completion.</summary>
        /// <param name="point">Point for which the arguments were obtained.</param>
        /// <param name="arguments">Arguments to check.</param>
        /// <returns><c>true</c> if the arguments represent a successful operation, <c>false</c> otherwise.</returns>
        bool ISubscribePointService.Succeeded(object point, object arguments)
        {
            Contract.Requires<ArgumentNullException>(point != null);
            Contract.Requires<ArgumentNullException>(arguments != null);
            return ((ResultArguments) arguments).Exception == null;
        }

        /// <summary>Signals the object that initialization is starting.</summary>
        public void BeginInit()
        {
            // Initialize
            ResetItemReadParametersTemplate();
            // BeginInit resets the templates before designer-serialized values are applied. Only
            // properties the designer serialized then differ from the defaults.
            ResetItemSubscribeParametersTemplate();
            ResetItemWriteParametersTemplate();
        }

        /// <summary>Signals the object that initialization is completed.</summary>
        public void EndInit()
        {
            // Intentionally left empty
        }

        /// <summary>This method explicitly implements the IWritePointService.CreateWriter method from the
        /// IWritePointService interface, and is merely a wrapper for the similarly named method in this class.</summary>
        /// <returns>Created point writer.</returns>
        IPointWriter IWritePointService.CreateWriter()
        {
            return CreateWriter();
        }

        /// <summary>Returns an enum value representing the type of arguments for a specified point.</summary>
        /// <param name="point">Point for which the type of arguments should be returned.</param>
        /// <returns>Type of arguments of a point.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type IWritePointService.GetArgumentsType(object point)
        {
            Contract.Requires<ArgumentNullException>(point != null);
            if (point is DAItemPoint)
                return typeof(DAItemPointWriteArguments);
            if (point is DAPropertyPoint)
                return typeof(object);
            throw new ArgumentException(
                string.Format(
                    CultureInfo.CurrentCulture,
                    "OPC-DA connectivity write point service cannot provide arguments type for a point of type \"{0}\".",
                    point.GetType()));
        }

        /// <summary>Returns an enum value representing the type of parameters for a specified point.</summary>
        /// <param name="point">Point for which the type of parameters should be returned.</param>
        /// <returns>Type of parameters of a point.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type IWritePointService.GetParametersType(object point)
        {
            Contract.Requires<ArgumentNullException>(point != null);
            if (point is DAItemPoint)
                return typeof(DAItemPointWriteParameters);
            if (point is DAPropertyPoint)
                return typeof(object);
            throw new ArgumentException(
                string.Format(
                    CultureInfo.CurrentCulture,
                    "OPC-DA connectivity write point service cannot provide parameters type for a point of type \"{0}\".",
                    point.GetType()));
        }

        /// <summary>Determines whether a specific arguments instance represents a successful completion.</summary>
        /// <param name="point">Point for which the arguments were obtained.</param>
        /// <param name="arguments">Arguments to check.</param>
        /// <returns><c>true</c> if the arguments represent a successful operation, <c>false</c> otherwise.</returns>
        bool IWritePointService.Succeeded(object point, object arguments)
        {
            Contract.Requires<ArgumentNullException>(point != null);
            Contract.Requires<ArgumentNullException>(arguments != null);
            return ((ResultArguments) arguments).Exception == null;
        }

        /// <summary>Returns an object that implements service defined by a specified .NET type.</summary>
        /// <param name="serviceType">Type of service requested.</param>
        /// <returns>Service object implementing the specified .NET type, or null if the service is not supported.</returns>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public override object GetService(Type serviceType)
        {
            // The component itself implements the browse, read, subscribe and write interfaces, so
            // it returns itself for them. Creation services go to the inner helper objects, and
            // anything else falls back to the base class.
            if ((serviceType == typeof (IBrowsePointService)) ||
                (serviceType == typeof (IReadPointService)) ||
                (serviceType == typeof (ISubscribePointService)) ||
                (serviceType == typeof (IWritePointService)))
                return this;
            if (serviceType == typeof (ICreateParametersService))
                return _createParametersService;
            if (serviceType == typeof (ICreatePointService))
                return _createPointService;
            return base.GetService(serviceType);
        }

        /// <summary>Initialized the instance (invoked from the constructors).</summary>
        protected override void Construct()
        {
            base.Construct();
            // The inner services and the templates are set up here, not in field initializers, so
            // GetService and the template getters never see null once construction has finished.
            // They depend on base.Construct having run first.
            _createParametersService = new CreateParametersService(this);
            _createPointService = new CreatePointService(this);
            // Each template starts as a copy of the shared static default. Later edits to an
            // instance's template therefore never reach the static defaults or other components.
            ResetItemReadParametersTemplate();
            ResetItemSubscribeParametersTemplate();
            ResetItemWriteParametersTemplate();
        }

        /// <summary>Disposes the object.</summary>
        /// <param name="disposing">True if Dispose() was called. False if the object is being finalized.</param>
        protected override void Dispose(bool disposing)
        {
            // The _disposed flag makes repeated Dispose calls skip the client cleanup. The base
            // Dispose is still called on every call.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Get rid of managed resources
                    lock (_serialize)
                    {
                        // Only a client this component created itself is disposed here.
                        // _clientModified is false only when _client came from the lazy getter,
                        // which always creates an EasyDAClient, so the cast holds. A client
                        // assigned through the Client setter belongs to whoever supplied it and is
                        // left alive.
                        if ((_client != null) && !_clientModified)
                            ((EasyDAClient)_client).Dispose();
                    }
                }

                _disposed = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>Licenses the instance and returns the client that can be used.</summary>
        /// <returns>Client that can be used with a valid license.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [NotNull]
        protected IEasyDAClient GetLicensedClient()
        {
            // Both license options are checked before any client is handed out, and either failing
            // check ends the call. Every reader, subscriber, writer and browseable goes through
            // this method, so none of them bypasses the license.
            EasyOpcCapabilities.Current.ValidateLicenseOption(
                "Connectivity",
                "An OPC-DA connectivity license is not granted. Obtain and install proper license to resolve this error.");
            EasyOpcCapabilities.Current.ValidateLicenseOption(
                "LiveBinding",
                "An OPC-DA live binding license is not granted. Obtain and install proper license to resolve this error.");
            // The license checks come first, so a refused license never triggers the lazy creation
            // of a default client.
            return Client;
        }

        /// <summary>Resets the client to its initial default state. This method is invoked from the designer.</summary>
        private void ResetClient()
        {
            lock (_serialize)
            {
                // Clearing both fields together under the lock makes the next Client read create a
                // fresh default client, which this component then owns and disposes.
                _client = null;
                _clientModified = false;
            }
        }

        /// <summary>Determines whether the client should be serialized. True when it has been modified.</summary>
        private bool ShouldSerializeClient()
        {
            // Only a client assigned explicitly is persisted by the designer. The lazily created
            // default client is not.
            return _clientModified;
        }

        /// <summary>Resets the item read parameters template to its initial default state. This method is invoked also by the designer.</summary>
        protected void ResetItemReadParametersTemplate()
        {
            // A new copy is built from the static default rather than assigning the static
            // instance itself. The component and the designer may change the template's contents,
            // and those changes must not leak into the shared default.
            ItemReadParametersTemplate = new DAItemPointReadParameters(DefaultItemReadParametersTemplate);
        }

        /// <summary>Determines whether the item read parameters template should be serialized.
        /// True when it has been modified.</summary>
        protected bool ShouldSerializeItemReadParametersTemplate()
        {
            // This compares the current template with the static default through the != operator
            // of DAItemPointReadParameters. When that operator compares by reference, the copy
            // made in Reset already counts as different.
            return ItemReadParametersTemplate != DefaultItemReadParametersTemplate;
        }

        /// <summary>Resets the item subscribe parameters template to its initial default state. This method is invoked also by the designer.</summary>
        protected void ResetItemSubscribeParametersTemplate()
        {
            ItemSubscribeParametersTemplate = new DAItemPointSubscribeParameters(DefaultItemSubscribeParametersTemplate);
        }

        /// <summary>Determines whether the item subscribe parameters template should be serialized.
        /// True when it has been modified.</summary>
        protected bool ShouldSerializeItemSubscribeParametersTemplate()
        {
            return ItemSubscribeParametersTemplate != DefaultItemSubscribeParametersTemplate;
        }

        /// <summary>Resets the item write parameters template to its initial default state. This method is invoked also by the designer.</summary>
        protected void ResetItemWriteParametersTemplate()
        {
            ItemWriteParametersTemplate = new DAItemPointWriteParameters(DefaultItemWriteParametersTemplate);
        }

        /// <summary>Determines whether the item write parameters template should be serialized.
        /// True when it has been modified.</summary>
        protected bool ShouldSerializeItemWriteParametersTemplate()
        {
            return ItemWriteParametersTemplate != DefaultItemWriteParametersTemplate;
        }
    }
}
