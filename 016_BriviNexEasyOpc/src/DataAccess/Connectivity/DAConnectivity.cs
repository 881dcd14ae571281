using System;
using System.Collections.Generic;
using System.ComponentModel;
using JetBrains.Annotations;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Browsing.Extensions;
using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Facets;
using BriviNex.BaseLib.Network;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.Browsing;
using BriviNex.EasyOpc.DataAccess.Browsing;
using BriviNex.EasyOpcClassic;
using BriviNex.EasyOpcClassic.DataAccess;


namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    /// <summary>
    /// Provides point connectivity to OPC Data Access (COM-based) and OPC XML-DA servers.
    /// </summary>
    [Description("Provides point connectivity to OPC Data Access (COM-based) and OPC XML-DA servers.")]
    [DisplayName("OPC Data Access")]
    [DesignerCategory("Component")]
    [CLSCompliant(true)]
    [Facet("BriviNex.EasyOpc.DataAccess.Forms.Connectivity.DABrowsePointServiceNodePresentation, BriviNex.EasyOpcClassicForms, " +
    "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
    "BriviNex.BaseLib.Forms.Browsing.INodePresentation, BriviNex.BaseLibForms, " +
    "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
    "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    [ToolboxBitmap(typeof(DAConnectivity))]
    [ToolboxItem("BriviNex.EasyOpc.Toolbox.DAConnectivityToolboxItem, BriviNex.EasyOpcClassicToolbox, " +
    "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComVisible(false)]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class DAConnectivity :
        ConnectivityBase,
        IBrowsePointService, IReadPointService, ISubscribePointService, ISupportInitialize, IWritePointService, IOperatePointService
    {
        [CanBeNull]
        private IEasyDAClient _client;

        private bool _clientModified;

        [NotNull]
        private CreateParametersService _createParametersService;

        [NotNull]
        private CreatePointService _createPointService;

        [NotNull]
        private readonly INetworkManagementClient _networkManagementClient = NetworkManagementClient.SharedInstance;

        [NotNull]
        private readonly object _serialize = new object();

        /// <summary>
        /// Creates a new instance of the <see cref="DAConnectivity"/> control (component).
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public DAConnectivity([NotNull] IContainer container)
            : base(container)
        {
            ContractUtils.RequiresNotNull(container, "container");
        }


        /// <summary>
        /// Indicates whether the node is an OPC item node.
        /// </summary>
        private static bool IsItemNode([NotNull] object node)
        {
            ContractUtils.RequiresNotNull(node, "node");
            return node is IDAQualifiedItemBrowseNode;
        }

        /// <summary>
        /// Indicates whether the node is an OPC property node.
        /// </summary>
        private static bool IsPropertyNode([NotNull] object node)
        {
            ContractUtils.RequiresNotNull(node, "node");
            return node is DAPropertyDescriptor;
        }

        /// <summary>
        /// Checks the class invariants.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private static void ClassInvariant()
        {
        }

        #region Default Property Values
        /// <summary>
        /// The EasyDAClient component to use for this connectivity. A default client component will be used if none specified.
        /// </summary>
        [Description("The EasyDAClient component to use for this connectivity. " +
        "A default client component will be used if none specified.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability",
            "CA2000:Dispose objects before losing scope")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_EasyDAClient")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [ValidValues(typeof(EasyDAClient))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.EasyDAClientInstances, " +
        "BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1" +
        ", Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        [PropertyBehavior(true)]
        public IEasyDAClient Client
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<IEasyDAClient>();
                return GetLicensedClient();
            }
            set
            {
                // Notes: Setting a licensed component (such as this one) would usually complain with an exception
                // "not licensed to use <componentname>" wherever it is set in the code (or the "designer" code).
                // We make an exception with EasyDAClient, because we want it visible for advanced parameters of this helper component.
                ContractUtils.RequiresNotNull(value, "value");
                // ResetClient runs first so that _client and _clientModified are set together
                // under the lock. It sets _clientModified to false, and this setter then sets it
                // to true.
                ResetClient();
                _client = value;
                // While this flag is true, GetLicensedClient returns the assigned client without
                // licensing, Dispose does not dispose it, and ShouldSerializeClient asks the
                // designer to persist it.
                _clientModified = true;
            }
        }


        /// <summary>
        /// Template for OPC item read parameters in newly added bindings.
        /// </summary>
        [Description("Template for OPC item read parameters in newly added bindings.")]
        [Category("Templates")]
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [ValidValues(typeof(DAItemPointReadParameters))]
        // No "RefreshProperties" needed here
        public DAItemPointReadParameters ItemReadParametersTemplate
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<DAItemPointReadParameters>();
                return _itemReadParametersTemplate;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _itemReadParametersTemplate = value;
            }
        }

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        private static readonly DAItemPointReadParameters DefaultItemReadParametersTemplate = new DAItemPointReadParameters();

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DAItemPointReadParameters _itemReadParametersTemplate;

        /// <summary>
        /// Resets the <see cref="ItemReadParametersTemplate"/> to the
        /// default value.
        /// </summary>
        protected void ResetItemReadParametersTemplate()
        {
            // A copy is stored so that edits made through the property grid never change the
            // shared static default used by every instance.
            ItemReadParametersTemplate = new DAItemPointReadParameters(DefaultItemReadParametersTemplate);
        }

        /// <summary>
        /// Determines whether the <see cref="ItemReadParametersTemplate"/>
        /// property should be serialized.
        /// </summary>
        protected bool ShouldSerializeItemReadParametersTemplate()
        {
            // This is a reference comparison. The reset methods always store a copy, never the
            // static default, so after any reset this returns true and the template is serialized.
            return ItemReadParametersTemplate != DefaultItemReadParametersTemplate;
        }


        /// <summary>
        /// Template for OPC item subscribe parameters in newly added bindings.
        /// </summary>
        [Description("Template for OPC item subscribe parameters in newly added bindings.")]
        [Category("Templates")]
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [ValidValues(typeof(DAItemPointSubscribeParameters))]
        // No "RefreshProperties" needed here
        public DAItemPointSubscribeParameters ItemSubscribeParametersTemplate
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<DAItemPointSubscribeParameters>();
                return _itemSubscribeParametersTemplate;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _itemSubscribeParametersTemplate = value;
            }
        }

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        private static readonly DAItemPointSubscribeParameters DefaultItemSubscribeParametersTemplate =
            new DAItemPointSubscribeParameters { RequestedUpdateRate = DefaultTemplateRequestedUpdateRate };
        /// <summary>
        /// A new subscribe template asks for this update rate, for example 1000, unless the user
        /// changes it.
        /// </summary>
        public const int DefaultTemplateRequestedUpdateRate = 1000;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DAItemPointSubscribeParameters _itemSubscribeParametersTemplate;

        /// <summary>
        /// Resets the <see cref="ItemSubscribeParametersTemplate"/> to the
        /// default value.
        /// </summary>
        protected void ResetItemSubscribeParametersTemplate()
        {
            ItemSubscribeParametersTemplate = new DAItemPointSubscribeParameters(DefaultItemSubscribeParametersTemplate);
        }

        /// <summary>
        /// Determines whether the <see cref="ItemSubscribeParametersTemplate"/>
        /// property should be serialized.
        /// </summary>
        protected bool ShouldSerializeItemSubscribeParametersTemplate()
        {
            return ItemSubscribeParametersTemplate != DefaultItemSubscribeParametersTemplate;
        }


        /// <summary>
        /// Template for OPC item write parameters in newly added bindings.
        /// </summary>
        [Description("Template for OPC item write parameters in newly added bindings.")]
        [Category("Templates")]
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [ValidValues(typeof(DAItemPointWriteParameters))]
        // No "RefreshProperties" needed here
        public DAItemPointWriteParameters ItemWriteParametersTemplate
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<DAItemPointWriteParameters>();
                return _itemWriteParametersTemplate;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _itemWriteParametersTemplate = value;
            }
        }

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        private static readonly DAItemPointWriteParameters DefaultItemWriteParametersTemplate = new DAItemPointWriteParameters();

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DAItemPointWriteParameters _itemWriteParametersTemplate;

        /// <summary>
        /// Resets the <see cref="ItemWriteParametersTemplate"/> to the
        /// default value.
        /// </summary>
        protected void ResetItemWriteParametersTemplate()
        {
            ItemWriteParametersTemplate = new DAItemPointWriteParameters(DefaultItemWriteParametersTemplate);
        }

        /// <summary>
        /// Determines whether the <see cref="ItemWriteParametersTemplate"/>
        /// property should be serialized.
        /// </summary>
        protected bool ShouldSerializeItemWriteParametersTemplate()
        {
            return ItemWriteParametersTemplate != DefaultItemWriteParametersTemplate;
        }
        #endregion

        /// <summary>
        /// Creates a new instance of the <see cref="DAPointReader"/> class that is initialized
        /// with the same connectivity parameters (OPC client and server) with which this (parent)
        /// instance is initialized.
        /// </summary>
        [NotNull]
        public DAPointReader CreateReader()
        {
            ContractUtils.EnsuresNotNullResult<DAPointReader>();
            return new DAPointReader(GetLicensedClient());
        }

        /// <summary>
        /// Creates a new instance of the <see cref="DAPointSubscriber"/> class that is initialized
        /// with the same connectivity parameters (OPC client and server) with which this (parent)
        /// instance is initialized.
        /// </summary>
        [NotNull]
        public DAPointSubscriber CreateSubscriber()
        {
            ContractUtils.EnsuresNotNullResult<DAPointSubscriber>();
            return new DAPointSubscriber(GetLicensedClient());
        }

        /// <summary>
        /// Creates a new instance of the <see cref="DAPointWriter"/> class that is initialized
        /// with the same connectivity parameters (OPC client and server) with which this (parent)
        /// instance is initialized.
        /// </summary>
        [NotNull]
        public DAPointWriter CreateWriter()
        {
            ContractUtils.EnsuresNotNullResult<DAPointWriter>();
            return new DAPointWriter(GetLicensedClient());
        }

        /// <summary>
        /// Obtains the path of nodes that lead to the specified point,
        /// within a suitable structure of nodes (for example, the OPC-DA address space).
        /// </summary>
        /// <param name="point">The point. It must be of a type supported by the provider.</param>
        /// <returns>The node path.</returns>
        /// <exception cref="UnsupportedPointException">Point is of an unsupported type.</exception>
        /// <exception cref="ArgumentNullException">Point is a null reference
        /// (<b>Nothing</b> in Visual Basic).</exception>
        /// <exception cref="ArgumentException">Point is not a valid instance.</exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull]
        public IEnumerable<object> NodePathFromPoint([CanBeNull] DAPoint point)
        {
            // Results
            ContractUtils.EnsuresNotNullResult<IEnumerable<object>>();

            if (point is DAItemPoint)
            {
                var itemPathSyntax = ((DAItemPoint)point).GetFullItemPathSyntax();
                var serverDescriptor = ((DAItemPoint)point).ServerDescriptor;
                // Each browsed element is wrapped together with the server descriptor, which makes
                // each node in the path self-describing.
                return DANodeBrowsingUtilities.BrowseItemPath(GetLicensedClient(), itemPathSyntax, serverDescriptor).
                    Select(element => new DANodeBrowseNode(serverDescriptor, (DANodeDescriptor)element, element));
            }
            if (point is DAPropertyPoint)
            {
                var propertyDescriptor = ((DAPropertyPoint)point).PropertyDescriptor;
                var serverDescriptor = ((DAPropertyPoint)point).ServerDescriptor;
                var itemPathSyntax = ((DAPropertyPoint)point).GetNodePathSyntax();

                var nodeElements = GetLicensedClient().ServerBrowser().BrowseItemPath(itemPathSyntax, serverDescriptor);
                // The item path is materialized into a list so that the property descriptor can be
                // appended as the final element. PointFromNodePath reads a property from that
                // final element.
                var result = nodeElements.Select(element => new DANodeBrowseNode(serverDescriptor, (DANodeDescriptor)element, element)).ToList<object>();
                result.Add(propertyDescriptor);
                return result;
            }
            // Null or unsupported points yield an empty path rather than an exception.
            return new object[] { };
        }

        /// <summary>
        /// Obtains a point from a path of nodes (usually resulting from browsing).
        /// </summary>
        /// <param name="nodePath">A sequence of node objects leading to a point node.</param>
        /// <returns>The point.</returns>
        [CanBeNull]
        public DAPoint PointFromNodePath([NotNull] IEnumerable<object> nodePath)
        {
            ContractUtils.RequiresNotNull(nodePath, "nodePath");

            // Last throws InvalidOperationException if the path is empty. A last node that is
            // neither an item nor a property makes this method return null.
            var lastNode = nodePath.Last();

            if (lastNode is IDAQualifiedItemBrowseNode)
            {
                var daQualifiedItemBrowseNode = (IDAQualifiedItemBrowseNode)lastNode;
                return new DAItemPoint(daQualifiedItemBrowseNode.DAQualifiedItemDescriptor);
            }
            if (lastNode is DAPropertyDescriptor)
            {
                var daPropertyBrowseNode = (DAPropertyDescriptor)lastNode;
                var serverDescriptor = DANodeBrowsingUtilities.GetServerDescriptor(nodePath);
                // The last IDANodeBrowseNode in the path is used as the node whose data item
                // supplies the item path for the property. Last throws if the path has none.
                var containingNodeDescriptor = nodePath.OfType<IDANodeBrowseNode>().Last();
                var containingNodeDataItem = GetLicensedClient().ServerBrowser().GetNodeDataItem(serverDescriptor, containingNodeDescriptor);
                var itemPath = containingNodeDataItem.ItemPath;
                return new DAPropertyPoint(serverDescriptor, itemPath, daPropertyBrowseNode.PropertyId);
            }
            return null;
        }


        #region IBrowsePointService Members
        /// <summary>
        /// Creates a browseable that represents the address space that this component
        /// deals with, as nodes.
        /// </summary>
        /// <param name="rootNode">The suggested root node of the browseable. May be null reference
        /// if suggesting no root node.</param>
        /// <returns>New instance of the browseable class (an object implementing IBrowseable interface).</returns>
        /// <exception cref="BriviNex.BaseLib.LicensingException">Component is not properly licensed.</exception>
        public IBrowseable CreateBrowseable(object rootNode)
        {
            var client = GetLicensedClient();

            // Node leaves are turned into branches so that item nodes can be expanded further into
            // their properties.
            var server = new DANodeBrowseable(client).LeavesToBranches(new List<Type> { typeof(IDANodeBrowseNode) }, true, true);

            // Server leaves become branches so that the DA address space can be browsed under each
            // server.
            var serverBrowseable = new ServerBrowseable(ServerFamilies.DataAccess, client, null)
                .LeavesToBranches(new List<Type> { typeof(IServerBrowseNode) }, false, true);

            // Establish common browsing paths.
            IBrowseable browseable;
            // This is the computer level of the browse tree. The wrapper below adds an entry for a
            // computer that is typed in, and turns computer leaves into branches so servers can be
            // listed under them.
            browseable = new ComputerBrowseable(_networkManagementClient);
            browseable = new AddAnyComputerBrowseable(browseable)
                .LeavesToBranches(new List<Type> { typeof(ComputerBrowseNode) }, false, true);

            // Both the property browseable and the node browseable are associated with
            // IDANodeBrowseNode. Expanding an item node therefore yields its properties as well as
            // its child nodes.
            return new CompositeBrowseable()
                .Associate(typeof(IDANodeBrowseNode), new DAPropertyBrowseable(client))

                .Associate(typeof(IServerBrowseNode), server)

                .Associate(typeof(IDANodeBrowseNode), server)

                .Associate(typeof(ComputerBrowseNode), serverBrowseable)

                .Associate(typeof(NetworkDomainBrowseNode), browseable)

                .Extend(rootNode, browseable);
        }
        #endregion

        #region IPointConnectivity Members
        /// <summary>
        /// Indicates whether the specified node object constitutes a point node.
        /// </summary>
        /// <param name="node">The node object to test.</param>
        /// <returns>True if the specified node object constitutes a point node. False otherwise.</returns>
        public bool IsPointNode(object node)
        {
            // Only item nodes and property nodes count as points. Both helpers reject a null node.
            return IsItemNode(node) || IsPropertyNode(node);
        }
        #endregion

        #region IBrowsePointServiceMembers
        IEnumerable<object> IBrowsePointService.NodePathFromPoint(object point)
        {
            // The cast throws InvalidCastException for a non-null object that is not a DAPoint.
            // Null is passed on and gives an empty path.
            return NodePathFromPoint((DAPoint)point);
        }

        object IBrowsePointService.PointFromNodePath(IEnumerable<object> nodePath)
        {
            return PointFromNodePath(nodePath);
        }
        #endregion
        #region IOperatePointService Members
        bool IOperatePointService.Supports(object point)
        {
            // Any DAPoint is accepted here, but the type lookups below support only item points
            // and property points.
            return point is DAPoint;
        }
        #endregion
        #region IReadPointService Members
        IPointReader IReadPointService.CreateReader()
        {
            return CreateReader();
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type IReadPointService.GetArgumentsType(object point)
        {
            if (point is DAItemPoint)
                return typeof(DAItemPointReadArguments);
            if (point is DAPropertyPoint)
                return typeof(DAPropertyPointReadArguments);
            // Only item points and property points are supported. Any other point type ends in an
            // ArgumentException, and a null point fails on GetType.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                "OPC-DA connectivity read point service cannot provide arguments type for a point of type \"{0}\".", point.GetType()));
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type IReadPointService.GetParametersType(object point)
        {
            if (point is DAItemPoint)
                return typeof(DAItemPointReadParameters);
            // Property points take no parameters, so object stands in as the type.
            if (point is DAPropertyPoint)
                return typeof(object);
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                "OPC-DA connectivity read point service cannot provide parameters type for a point of type \"{0}\".", point.GetType()));
        }

        bool IReadPointService.Succeeded(object point, object arguments)
        {
            // This assumes the arguments derive from ResultArguments; success means no exception
            // was recorded.
            return ((ResultArguments)arguments).Exception == null;
        }
        #endregion
        #region ISubscribePointService Members
        IPointSubscriber ISubscribePointService.CreateSubscriber()
        {
            return CreateSubscriber();
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type ISubscribePointService.GetArgumentsType(object point)
        {
            if (point is DAItemPoint)
                return typeof(DAItemPointSubscribeArguments);
            if (point is DAPropertyPoint)
                return typeof(object);
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                "OPC-DA connectivity subscribe point service cannot provide arguments type for a point of type \"{0}\".", point.GetType()));
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type ISubscribePointService.GetParametersType(object point)
        {
            if (point is DAItemPoint)
                return typeof(DAItemPointSubscribeParameters);
            if (point is DAPropertyPoint)
                return typeof(object);
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                "OPC-DA connectivity subscribe point service cannot provide parameters type for a point of type \"{0}\".", point.GetType()));
        }

        bool ISubscribePointService.Succeeded(object point, object arguments)
        {
            return ((ResultArguments)arguments).Exception == null;
        }
        #endregion
        #region ISupportInitialize Members
        /// <summary>
        /// Signals the object that initialization is starting.
        /// </summary>
        public void BeginInit()
        {
            // Templates are put back to their defaults before the designer-generated code applies
            // its serialized values. Values that were not serialized therefore end up at their
            // defaults.
            ResetItemReadParametersTemplate();
            ResetItemSubscribeParametersTemplate();
            ResetItemWriteParametersTemplate();
        }

        /// <summary>
        /// Signals the object that initialization is complete.
        /// </summary>
        public void EndInit()
        {
            // No action needed
        }
        #endregion
        #region IWritePointService Members
        IPointWriter IWritePointService.CreateWriter()
        {
            return CreateWriter();
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type IWritePointService.GetArgumentsType(object point)
        {
            if (point is DAItemPoint)
                return typeof(DAItemPointWriteArguments);
            if (point is DAPropertyPoint)
                return typeof(object);
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                "OPC-DA connectivity write point service cannot provide arguments type for a point of type \"{0}\".", point.GetType()));
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type IWritePointService.GetParametersType(object point)
        {
            if (point is DAItemPoint)
                return typeof(DAItemPointWriteParameters);
            if (point is DAPropertyPoint)
                return typeof(object);
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                "OPC-DA connectivity write point service cannot provide parameters type for a point of type \"{0}\".", point.GetType()));
        }

        bool IWritePointService.Succeeded(object point, object arguments)
        {
            return ((ResultArguments)arguments).Exception == null;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Returns an object that represents a service provided by the <see cref="ConnectivityBase"/>
        /// or by its service container.
        /// </summary>
        /// <param name="serviceType">The type of service to retrieve.</param>
        /// <returns>An <see cref="Object"/> instance that represents a service provided by the
        /// <see cref="ConnectivityBase"/>, or a null reference (<b>Nothing</b> in Visual Basic)
        /// if the service is not available.</returns>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public override Object GetService(Type serviceType)
        {
            // This component implements these point services itself. The create services are inner
            // objects that read templates from this instance.
            if ((serviceType == typeof(IBrowsePointService)) ||
                (serviceType == typeof(IReadPointService)) ||
                (serviceType == typeof(ISubscribePointService)) ||
                (serviceType == typeof(IWritePointService)))
                return this;
            if (serviceType == typeof(ICreateParametersService))
                return _createParametersService;
            if (serviceType == typeof(ICreatePointService))
                return _createPointService;
            // IOperatePointService is not matched above and is resolved by the base class.
            return base.GetService(serviceType);
        }
        #endregion

        /// <summary>
        /// Provides construction functionality.
        /// </summary>
        protected override void Construct()
        {
            // The services and templates are created here rather than in the field initializers.
            // This method fills the non-null fields that ObjectInvariant requires.
            base.Construct();
            // Create managed objects
            _createParametersService = new CreateParametersService(this);
            _createPointService = new CreatePointService(this);
            // These calls must follow the creation of the services. After them, every template
            // field holds a non-null copy of its default.
            ResetItemReadParametersTemplate();
            ResetItemSubscribeParametersTemplate();
            ResetItemWriteParametersTemplate();
        }

        #region Dispose Pattern
        #region Fields
        private bool _disposed;
        #endregion
        #region Protected Methods
        /// <summary>
        /// Disposes managed and unmanaged resources.
        /// </summary>
        /// <param name="disposing">Whether to dispose managed resource or not. True if managed
        /// resource is to be disposed, false otherwise.</param>
        protected override void Dispose(bool disposing)
        {
            // The flag keeps a repeated Dispose call from disposing the client a second time. The
            // base class is still called every time.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Dispose managed resources
                    lock (_serialize)
                    {
                        // Only a client this component created itself is disposed here. A client
                        // assigned through the Client property belongs to its caller and is left
                        // alone, because _clientModified is true for it.
                        if ((_client != null) && (!_clientModified))
                            ((EasyDAClient)_client).Dispose();
                    }
                }

                _disposed = true;
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion

        /// <summary>
        /// Obtains OPC-DA client object that can legally be used.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [NotNull]
        protected IEasyDAClient GetLicensedClient()
        {
            ContractUtils.EnsuresNotNullResult<IEasyDAClient>();

            // The lock keeps two threads from each creating their own default client. The lazy
            // creation also races with ResetClient and Dispose, which take the same lock.
            lock (_serialize)
            {
                if (_client == null)
                    _client = new EasyDAClient();
            }
            if (_clientModified)
                return _client;
            // A client created here is passed through the shared licensing instance before use. A
            // client assigned through Client is returned as it stands, because the check on
            // _clientModified comes first.
            return EasyDAClientLicensing.SharedInstance.GetLicensedClient((EasyDAClient)_client);
        }

        #region "Client" Property Managing
        private void ResetClient()
        {
            lock (_serialize)
            {
                // Clearing both fields lets the next GetLicensedClient create and license a fresh
                // default client.
                _client = null;
                _clientModified = false;
            }
        }

        private bool ShouldSerializeClient()
        {
            // The client is persisted only when it was set explicitly. A default client is
            // recreated on demand.
            return _clientModified;
        }
        #endregion

        /// <summary>
        /// Checks the object invariants.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(_createParametersService != null);
            Contract.Invariant(_createPointService != null);
            Contract.Invariant(_itemReadParametersTemplate != null);
            Contract.Invariant(_itemSubscribeParametersTemplate != null);
            Contract.Invariant(_itemWriteParametersTemplate != null);
            Contract.Invariant(_networkManagementClient != null);
            Contract.Invariant(_serialize != null);
        }

        #region Inner Service Classes
        private abstract class InnerService
        {
            [UsedImplicitly]
            [ContractInvariantMethod]
            private void ObjectInvariant()
            {
                Contract.Invariant(Connectivity != null);
            }

            protected InnerService([NotNull] DAConnectivity connectivity)
            {
                ContractUtils.RequiresNotNull(connectivity, "connectivity");
                // The owning component is kept so that templates are read when an object is
                // created, not when the service is built.
                Connectivity = connectivity;
            }

            [NotNull]
            protected DAConnectivity Connectivity { get; private set; }
        }

        private class CreateParametersService : InnerService, ICreateParametersService
        {
            public CreateParametersService([NotNull] DAConnectivity connectivity)
                : base(connectivity)
            {
                ContractUtils.RequiresNotNull(connectivity, "connectivity");
            }

            public IEnumerable<Type> Types
            {
                get
                {
                    // Parameters are created only for item points. Property points use object as
                    // their parameter type and have no template.
                    return new[] { typeof(DAItemPointReadParameters), typeof(DAItemPointSubscribeParameters), typeof(DAItemPointWriteParameters) };
                }
            }

            public object CreateObject(Type type)
            {
                ICloneable template;

                if (type == typeof(DAItemPointReadParameters))
                {
                    template = Connectivity.ItemReadParametersTemplate;
                }
                else if (type == typeof(DAItemPointSubscribeParameters))
                {
                    template = Connectivity.ItemSubscribeParametersTemplate;
                }
                else if (type == typeof(DAItemPointWriteParameters))
                {
                    template = Connectivity.ItemWriteParametersTemplate;
                }
                else
                {
                    // Only the three template types are accepted; any other type throws
                    // ArgumentException.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                        "OPC-DA connectivity create parameters service cannot create parameters of type \"{0}\".", type));
                }

                // Each new binding gets a clone of the template, so later edits to the binding or
                // to the template never affect the other.
                return template.Clone();
            }
        }

        private class CreatePointService : InnerService, ICreatePointService
        {
            public CreatePointService([NotNull] DAConnectivity connectivity)
                : base(connectivity)
            {
                ContractUtils.RequiresNotNull(connectivity, "connectivity");
            }

            [Editor("System.ComponentModel.Design.CollectionEditor, System.Design",
                typeof(System.Drawing.Design.UITypeEditor))]
            [Description("Types of points that can be created.")]
            [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
            public IEnumerable<Type> Types
            {
                get
                {
                    return new[] { typeof(DAItemPoint), typeof(DAPropertyPoint) };
                }
            }

            public object CreateObject(Type type)
            {
                if (type == typeof(DAItemPoint))
                    return new DAItemPoint();
                if (type == typeof(DAPropertyPoint))
                    return new DAPropertyPoint();
                // Only DAItemPoint and DAPropertyPoint can be created; any other type throws
                // ArgumentException.
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                    "OPC-DA connectivity create point service cannot create a point of type \"{0}\".", type));
            }
        }
        #endregion
    }
}
