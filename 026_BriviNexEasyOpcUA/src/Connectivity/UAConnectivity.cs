using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Drawing.Design;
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
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Browsing;
using BriviNex.EasyOpc.UA.Extensions;

namespace BriviNex.EasyOpc.UA.Connectivity
{
    /// <summary>
    /// Encapsulates connectivity to OPC UA servers.
    /// </summary>
    [CLSCompliant(true)]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [DisplayName("OPC Unified Architecture")]
    [ToolboxItem("BriviNex.EasyOpc.UA.Toolbox.UAConnectivityToolboxItem, BriviNex.EasyOpcUAToolbox, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Description("Provides point connectivity to OPC Unified Architecture servers.")]
    [Facet("BriviNex.EasyOpc.UA.Forms.Connectivity.UABrowsePointServiceNodePresentation, BriviNex.EasyOpcUAForms, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
        "BriviNex.BaseLib.Forms.Browsing.INodePresentation, BriviNex.BaseLibForms, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
        "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    [ComVisible(false)]
    [DesignerCategory("Component")]
    [ToolboxBitmap(typeof(UAConnectivity))]
    public class UAConnectivity :
        ConnectivityBase, IBrowsePointService, IReadPointService, ISubscribePointService, ISupportInitialize, IWritePointService, IOperatePointService
    {
        /// <summary>
        /// Base class for the inner services that belong to a <see cref="UAConnectivity"/> instance.
        /// </summary>
        private abstract class InnerService
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="InnerService"/> class.
            /// </summary>
            /// <param name="connectivity"></param>
            protected InnerService([NotNull] UAConnectivity connectivity)
            {
                Connectivity = connectivity;
            }

            /// <summary>
            /// Gets the connectivity that owns this service.
            /// </summary>
            [NotNull]
            protected UAConnectivity Connectivity { get; private set; }
        }

        /// <summary>
        /// Encapsulates the instance-only inner behavior of the <see cref="CreateParametersService"/> class.
        /// </summary>
        private class CreateParametersService : InnerService, ICreateParametersService
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="CreateParametersService"/> class.
            /// </summary>
            /// <param name="connectivity"></param>
            public CreateParametersService([NotNull] UAConnectivity connectivity) : base(connectivity)
            {
            }

            /// <summary>
            /// Gets the collection of types supported by the service.
            /// </summary>
            public IEnumerable<Type> Types
            {
                get
                {
                    // A new array is returned on each read, so callers cannot change the set of
                    // supported types.
                    return new[]
                    {
                        typeof (UAAttributePointReadParameters),
                        typeof (UAAttributePointSubscribeParameters),
                        typeof (UAAttributePointWriteParameters),
                    };
                }
            }

            /// <summary>
            /// Creates a parameters object of the specified type.
            /// </summary>
            /// <param name="type"> The type of the parameters object to create. </param>
            /// <returns> New <i>OPC-UA</i> connectivity parameters object. </returns>
            public object CreateObject(Type type)
            {
                Contract.Requires<ArgumentNullException>(type != null, "type");
                ICloneable objectTemplate;
                // Only the three attribute parameter types are accepted; any other type, including
                // a subclass of one of them, throws ArgumentException.
                if (type == typeof(UAAttributePointReadParameters))
                    objectTemplate = Connectivity.AttributeReadParametersTemplate;
                else if (type == typeof(UAAttributePointSubscribeParameters))
                    objectTemplate = Connectivity.AttributeSubscribeParametersTemplate;
                else if (type == typeof(UAAttributePointWriteParameters))
                    objectTemplate = Connectivity.AttributeWriteParametersTemplate;
                else
                {
                    const string format = "OPC-UA connectivity create parameters service cannot create parameters of type \"{0}\".";
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, format, type));
                }
                // The template is cloned so each new binding gets its own parameters and later
                // edits to the binding do not change the template.
                return objectTemplate.Clone();
            }
        }

        /// <summary>
        /// Encapsulates the instance-only inner behavior of the <see cref="CreatePointService"/> class.
        /// </summary>
        private class CreatePointService : InnerService, ICreatePointService
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="CreatePointService"/> class.
            /// </summary>
            /// <param name="connectivity"></param>
            public CreatePointService([NotNull] UAConnectivity connectivity) : base(connectivity)
            {
            }

            /// <summary>
            /// Gets the collection of types supported by the service.
            /// </summary>
            [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
            [Description("Types of points that can be created.")]
            [Editor("System.ComponentModel.Design.CollectionEditor, System.Design",
                typeof(UITypeEditor))]
            public IEnumerable<Type> Types
            {
                get { return new[] {typeof (UAAttributePoint),}; }
            }

            /// <summary>
            /// Creates a point of the specified type.
            /// </summary>
            /// <param name="type"> The type of the point to create. </param>
            /// <returns> New <i>OPC-UA</i> connectivity point. </returns>
            public object CreateObject(Type type)
            {
                Contract.Requires<ArgumentNullException>(type != null, "type");

                object point;
                // The type must match exactly; a subclass of UAAttributePoint is rejected.
                if (type == typeof(UAAttributePoint))
                    point = new UAAttributePoint();
                else
                {
                    const string format = "OPC-UA connectivity create point service cannot create a point of type \"{0}\".";
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, format, type));
                }
                return point;
            }
        }

        /// <summary>
        /// Contains the default requested sampling interval used in the subscribe parameters template.
        /// </summary>
        public const int DefaultTemplateRequestedSamplingInterval = 1000;

        /// <summary>
        /// Contains default value for the <see cref="AttributeReadParametersTemplate"/> property.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        private static readonly UAAttributePointReadParameters DefaultAttributeReadParametersTemplate =
            new UAAttributePointReadParameters();

        /// <summary>
        /// Contains default value for the <see cref="AttributeSubscribeParametersTemplate"/> property.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        private static readonly UAAttributePointSubscribeParameters DefaultAttributeSubscribeParametersTemplate =
            new UAAttributePointSubscribeParameters
            {
                MonitoringParameters = {SamplingInterval = DefaultTemplateRequestedSamplingInterval,},
            };

        /// <summary>
        /// Contains default value for the <see cref="AttributeWriteParametersTemplate"/> property.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        private static readonly UAAttributePointWriteParameters DefaultAttributeWriteParametersTemplate =
            new UAAttributePointWriteParameters();

        /// <summary>
        /// A variable holding the <see cref="NetworkManagementClient" /> instance.
        /// </summary>
        [NotNull]
        private readonly INetworkManagementClient _networkManagementClient =
            NetworkManagementClient.SharedInstance;

        /// <summary>
        /// A variable holding the <see cref="AttributeReadParametersTemplate" /> property.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UAAttributePointReadParameters _attributeReadParametersTemplate;

        /// <summary>
        /// A variable holding the <see cref="AttributeSubscribeParametersTemplate" /> property.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UAAttributePointSubscribeParameters _attributeSubscribeParametersTemplate;

        /// <summary>
        /// Active <i>EasyUAClient</i> component.
        /// </summary>
        [CanBeNull]
        private IEasyUAClient _client;

        /// <summary>
        /// Value which <see cref="ShouldSerializeClient"/> method uses to determine whether the property value has
        /// been changed from default one.
        /// </summary>
        private bool _clientModified;

        /// <summary>
        /// A variable holding the <see cref="AttributeWriteParametersTemplate" /> property.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UAAttributePointWriteParameters _attributeWriteParametersTemplate;

        /// <summary>
        /// The shared synchronization object instance.
        /// </summary>
        [NotNull]
        private readonly object _serialize = new object();

        /// <summary>
        /// The instance of the <see cref="CreateParametersService" /> class.
        /// </summary>
        [NotNull]
        private CreateParametersService _createParametersService;

        /// <summary>
        /// The instance of the <see cref="CreatePointService" /> class.
        /// </summary>
        [NotNull]
        private CreatePointService _createPointService;

        /// <summary>
        /// Indicates whether the object is disposed.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="UAConnectivity" /> class.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public UAConnectivity()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAConnectivity" /> class.
        /// </summary>
        /// <param name="container">An <see cref="IContainer" /> that represents the container for the component.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public UAConnectivity([NotNull] IContainer container)
            : base(container)
        {
            Contract.Requires<ArgumentNullException>(container != null, "container");
        }

        /// <summary>
        /// Construction method.
        /// </summary>
        protected override void Construct()
        {
            base.Construct();

            // The inner services are created before the templates are reset; they read the
            // templates only when CreateObject is called.
            _createParametersService = new CreateParametersService(this);
            _createPointService = new CreatePointService(this);

            // Each template starts as its own copy of the static default, so the NotNull rule on
            // the template fields holds once construction is done.
            ResetAttributeReadParametersTemplate();
            ResetAttributeSubscribeParametersTemplate();
            ResetAttributeWriteParametersTemplate();
        }

        /// <summary>
        /// Releases all resources used by this object.
        /// </summary>
        /// <param name="disposing">
        /// if set to <c>true</c>, code can access other objects before the object is destroyed.
        /// It is set to false when being called from the destructor.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Dispose of the default client component, if it was created by this connectivity.
                    lock (_serialize)
                    {
                        if (_client != null)
                            if (!_clientModified)
                                ((EasyUAClient)_client).Dispose();
                    }
                }
                // Setting the flag after the owned client is disposed makes repeated Dispose calls
                // skip that work while still reaching the base class each time.
                _disposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets or sets the <i>EasyUAClient</i> component to use with this connectivity.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_EasyUAClient")]
        [Description("The EasyUAClient component to use for this connectivity. A default client component will be used if none specified.")]
        [ValidValues("BriviNex.EasyOpcUAFactory.EasyUAClientInstances, BriviNex.EasyOpcUAFactory, " +
            "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(EasyUAClient))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [NotNull]
        public IEasyUAClient Client
        {
            get
            {
                // The client is created lazily under the lock so that concurrent first reads get
                // the same instance rather than two clients.
                lock (_serialize)
                {
                    if (_client == null)
                    {
                        _client = new EasyUAClient();
                    }
                }
                return _client;
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                lock (_serialize)
                {
                    // Assigning the instance already held returns early, so _clientModified is not
                    // raised by a no-op assignment and an owned default client stays owned.
                    if (ReferenceEquals(value, _client))
                        return;
                    _client = value;
                    // From here on the client counts as supplied from outside: it is persisted by
                    // the designer and is not disposed by this connectivity.
                    _clientModified = true;
                }
            }
        }

        /// <summary>
        /// Resets the <see cref="Client"/> property to its default value.
        /// </summary>
        private void ResetClient()
        {
            lock (_serialize)
            {
                // Clearing the field lets the next read of Client create a fresh default client,
                // and clearing the flag stops the property from being persisted.
                _client = null;
                _clientModified = false;
            }
        }

        /// <summary>
        /// Determines whether the <see cref="Client"/> property should be persisted.
        /// </summary>
        /// <returns>Boolean value indicating whether the property should be persisted.</returns>
        private bool ShouldSerializeClient()
        {
            // Only an explicitly assigned client is written out by the designer; the lazily
            // created default never is.
            return _clientModified;
        }

        /// <summary>
        /// Gets or sets the template for OPC attribute read parameters in newly added bindings.
        /// </summary>
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Templates")]
        [Description("Template for OPC attribute read parameters in newly added bindings.")]
        [ValidValues(typeof (UAAttributePointReadParameters))]
        [InvalidValue(null, typeof (ArgumentNullException))]
        [PropertyBehavior(true)]
        public UAAttributePointReadParameters AttributeReadParametersTemplate
        {
            get { return _attributeReadParametersTemplate; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _attributeReadParametersTemplate = value;
            }
        }

        /// <summary>
        /// Resets the <see cref="AttributeReadParametersTemplate" /> property to its default value.
        /// </summary>
        protected void ResetAttributeReadParametersTemplate()
        {
            // A copy of the static default is stored, so editing the template in the designer
            // never changes the shared default used by other instances.
            AttributeReadParametersTemplate =
                new UAAttributePointReadParameters(DefaultAttributeReadParametersTemplate);
        }

        /// <summary>
        /// Determines whether the <see cref="AttributeReadParametersTemplate" /> property should be persisted.
        /// </summary>
        /// <returns>Boolean value indicating whether the property should be persisted.</returns>
        protected bool ShouldSerializeAttributeReadParametersTemplate()
        {
            // The template is persisted only when the type's inequality operator reports it as
            // different from the default.
            return (AttributeReadParametersTemplate != DefaultAttributeReadParametersTemplate);
        }

        /// <summary>
        /// Gets or sets the template for OPC attribute subscribe parameters in newly added bindings.
        /// </summary>
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Templates")]
        [Description("Template for OPC attribute subscribe parameters in newly added bindings.")]
        [ValidValues(typeof (UAAttributePointSubscribeParameters))]
        [InvalidValue(null, typeof (ArgumentNullException))]
        [PropertyBehavior(true)]
        public UAAttributePointSubscribeParameters AttributeSubscribeParametersTemplate
        {
            get { return _attributeSubscribeParametersTemplate; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _attributeSubscribeParametersTemplate = value;
            }
        }

        /// <summary>
        /// Resets the <see cref="AttributeSubscribeParametersTemplate" /> property to its default value.
        /// </summary>
        protected void ResetAttributeSubscribeParametersTemplate()
        {
            // A copy of the static default is stored, so edits to this template, such as its
            // sampling interval, do not leak into the shared default.
            AttributeSubscribeParametersTemplate =
                new UAAttributePointSubscribeParameters(DefaultAttributeSubscribeParametersTemplate);
        }

        /// <summary>
        /// Determines whether the <see cref="AttributeSubscribeParametersTemplate" /> property should be persisted.
        /// </summary>
        /// <returns>Boolean value indicating whether the property should be persisted.</returns>
        protected bool ShouldSerializeAttributeSubscribeParametersTemplate()
        {
            // The template is persisted only when the type's inequality operator reports it as
            // different from the default, for example when the sampling interval is no longer
            // 1000.
            return (AttributeSubscribeParametersTemplate != DefaultAttributeSubscribeParametersTemplate);
        }

        /// <summary>
        /// Gets or sets the template for OPC attribute write parameters in newly added bindings.
        /// </summary>
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Templates")]
        [Description("Template for OPC attribute write parameters in newly added bindings.")]
        [ValidValues(typeof (UAAttributePointWriteParameters))]
        [InvalidValue(null, typeof (ArgumentNullException))]
        [PropertyBehavior(true)]
        public UAAttributePointWriteParameters AttributeWriteParametersTemplate
        {
            get { return _attributeWriteParametersTemplate; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _attributeWriteParametersTemplate = value;
            }
        }

        /// <summary>
        /// Resets the <see cref="AttributeWriteParametersTemplate" /> property to its default value.
        /// </summary>
        protected void ResetAttributeWriteParametersTemplate()
        {
            // A copy of the static default is stored, so edits to this template cannot alter the
            // shared default seen by other instances.
            AttributeWriteParametersTemplate =
                new UAAttributePointWriteParameters(DefaultAttributeWriteParametersTemplate);
        }

        /// <summary>
        /// Determines whether the <see cref="AttributeWriteParametersTemplate" /> property should be persisted.
        /// </summary>
        /// <returns>Boolean value indicating whether the property should be persisted.</returns>
        protected bool ShouldSerializeAttributeWriteParametersTemplate()
        {
            // The template is persisted only when the type's inequality operator reports it as
            // different from the default.
            return (AttributeWriteParametersTemplate != DefaultAttributeWriteParametersTemplate);
        }

        /// <summary>
        /// Creates a point reader that uses the licensed client.
        /// </summary>
        /// <returns> New point reader. </returns>
        [NotNull]
        public UAPointReader CreateReader()
        {
            return new UAPointReader(GetLicensedClient());
        }

        /// <summary>
        /// Creates a point subscriber that uses the licensed client.
        /// </summary>
        /// <returns> New point subscriber. </returns>
        [NotNull]
        public UAPointSubscriber CreateSubscriber()
        {
            return new UAPointSubscriber(GetLicensedClient());
        }

        /// <summary>
        /// Creates a point writer that uses the licensed client.
        /// </summary>
        /// <returns> New point writer. </returns>
        [NotNull]
        public UAPointWriter CreateWriter()
        {
            return new UAPointWriter(GetLicensedClient());
        }

        /// <summary>
        /// Determines the browse node path that leads to the specified point.
        /// </summary>
        /// <param name="point"> The point. </param>
        /// <returns> The sequence of browse nodes. </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull]
        public IEnumerable<object> NodePathFromPoint([CanBeNull] UAPoint point)
        {
            var nodePath = new List<object>();
            UAEndpointDescriptor endpointDescriptor = (point == null) ? null : point.EndpointDescriptor;
            // A null point or one with no endpoint maps to a path holding just the local host
            // node, so browsing opens on the local machine.
            if ((endpointDescriptor == null) || endpointDescriptor.IsNull)
            {
                nodePath.Add(HostBrowseNode.Local);
                return nodePath;
            }
            // A null host name is turned into an empty string before the host node is built.
            nodePath.Add(new HostBrowseNode(endpointDescriptor.Host ?? ""));
            nodePath.Add(new UAEndpointBrowseNode(endpointDescriptor));

            var attributePoint = point as UAAttributePoint;
            if (attributePoint != null)
            {
                UANodeDescriptor nodeDescriptor = attributePoint.NodeDescriptor;
                // A point with an endpoint but no node stops the path at the endpoint level.
                if (nodeDescriptor.IsNull)
                    return nodePath;

                UABrowsePath browsePath = nodeDescriptor.BrowsePath;
                // With a browse path each step becomes a node of its own; for a path of three
                // steps the result is host, endpoint and three node entries.
                if (!browsePath.IsNull)
                    nodePath.AddRange(UANodeDescriptor.MakePathDescriptors(browsePath)
                        .Select(descriptor => new UANodeBrowseNode(endpointDescriptor, descriptor)));
                else
                    nodePath.Add(new UANodeBrowseNode(endpointDescriptor, nodeDescriptor));

                // The Value attribute is left out of the path because PointFromNodePath takes
                // Value when no attribute node is found, so the round trip gives the same
                // attribute back.
                if (attributePoint.AttributeId != UAAttributeId.Value)
                    nodePath.Add(new EnumMemberBrowseNode<UAAttributeId>(attributePoint.AttributeId));
                return nodePath;
            }

            const string format = "OPC-UA connectivity browse point service cannot create node path type for a point of type \"{0}\".";
            // The point cannot be null here, since a null point already returned early above.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, format, point.GetType()));
        }

        /// <summary>
        /// Determines the point that corresponds to the specified browse node path.
        /// </summary>
        /// <param name="nodePath"> The sequence of browse nodes. </param>
        /// <returns> The point, or <c>null</c> if the path contains no node. </returns>
        [CanBeNull]
        public UAPoint PointFromNodePath([NotNull] IEnumerable<object> nodePath)
        {
            Contract.Requires<ArgumentNullException>(nodePath != null, "nodePath");

            // The last node entry in the path decides the point; earlier node entries such as the
            // parent folders of a browse path are ignored.
            var nodeNode = nodePath.LastOrDefault(IsNodeNode) as IUANodeBrowseNode;
            // A path holding only host or endpoint nodes does not name a point, so null is
            // returned.
            if (nodeNode == null)
                return null;

            var attributeNode = nodePath.LastOrDefault(IsAttributeNode) as EnumMemberBrowseNode<UAAttributeId>;
            // With no attribute node in the path the Value attribute is used, matching the way
            // NodePathFromPoint leaves Value out.
            UAAttributeId attributeId = (attributeNode != null) ? attributeNode.Value : UAAttributeId.Value;
            // A point built from a path always gets the default index range list, since browse
            // paths do not hold index ranges.
            return new UAAttributePoint(nodeNode.EndpointDescriptor, nodeNode.NodeDescriptor, attributeId,
                UAAttributePoint.DefaultIndexRangeList);
        }

        /// <summary>
        /// Creates a browseable object for the specified root node.
        /// </summary>
        /// <param name="rootNode"> The root node. </param>
        /// <returns> The browseable object. </returns>
        public IBrowseable CreateBrowseable(object rootNode)
        {
            IEasyUAClient client = GetLicensedClient();

            // One node browseable serves both endpoint and node entries, so browsing below an
            // endpoint and below a node gives the same kind of children.
            IBrowseable nodeBrowseable = new UANodeBrowseable(client, DefaultBranchPredicate, DefaultLeafPredicate);
            // Endpoint leaves are turned into branches so that an endpoint can be expanded into
            // its nodes.
            IBrowseable endpointBrowseable = new UAEndpointBrowseable(client)
                .LeavesToBranches(new List<Type> {typeof (IUAEndpointBrowseNode)}, false, true);
            // Host leaves are turned into branches so that a host can be expanded into its
            // endpoints.
            IBrowseable hostBrowseable = new UAHostBrowseable(_networkManagementClient, true)
                .LeavesToBranches(new List<Type> {typeof (HostBrowseNode)}, false, true);

            // Each association picks the browseable that lists the children of that node type:
            // domains give hosts, hosts give endpoints, and endpoints and nodes give nodes.
            return new CompositeBrowseable()
                .Associate(typeof (IUAEndpointBrowseNode), nodeBrowseable)
                .Associate(typeof (IUANodeBrowseNode), nodeBrowseable)
                .Associate(typeof (HostBrowseNode), endpointBrowseable)
                .Associate(typeof (NetworkDomainBrowseNode), hostBrowseable)
                .Extend(rootNode, hostBrowseable);
        }

        /// <summary>
        /// Determines whether the specified node represents a point.
        /// </summary>
        /// <param name="node"> The node. </param>
        /// <returns> <c>true</c> if the node represents a point; otherwise, <c>false</c>. </returns>
        public bool IsPointNode(object node)
        {
            // Both node entries and attribute entries can be chosen as points; host and endpoint
            // entries cannot.
            return IsNodeNode(node) || IsAttributeNode(node);
        }

        IEnumerable<object> IBrowsePointService.NodePathFromPoint(object point)
        {
            // The cast throws InvalidCastException when the point is not a UAPoint.
            return NodePathFromPoint((UAPoint)point);
        }

        object IBrowsePointService.PointFromNodePath(IEnumerable<object> nodePath)
        {
            return PointFromNodePath(nodePath);
        }

        bool IOperatePointService.Supports(object point)
        {
            return point is UAPoint;
        }

        IPointReader IReadPointService.CreateReader()
        {
            return CreateReader();
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type IReadPointService.GetArgumentsType(object point)
        {
            // Only attribute points are handled; any other point throws, and a null point throws
            // NullReferenceException when its type is read for the message.
            if (point is UAAttributePoint)
                return typeof (UAAttributePointReadArguments);
            const string format = "OPC-UA connectivity read point service cannot provide arguments type for a point of type \"{0}\".";
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, format, point.GetType()));
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type IReadPointService.GetParametersType(object point)
        {
            if (point is UAAttributePoint)
                return typeof (UAAttributePointReadParameters);
            const string format = "OPC-UA connectivity read point service cannot provide parameters type for a point of type \"{0}\".";
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, format, point.GetType()));
        }

        bool IReadPointService.Succeeded(object point, object arguments)
        {
            // The arguments must be a ResultArguments; the operation counts as successful only
            // when it carries no exception.
            return ((ResultArguments)arguments).Exception == null;
        }

        IPointSubscriber ISubscribePointService.CreateSubscriber()
        {
            return CreateSubscriber();
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type ISubscribePointService.GetArgumentsType(object point)
        {
            if (point is UAAttributePoint)
                return typeof (UAAttributePointSubscribeArguments);
            const string format = "OPC-UA connectivity subscribe point service cannot provide arguments type for a point of type \"{0}\".";
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, format, point.GetType()));
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type ISubscribePointService.GetParametersType(object point)
        {
            if (point is UAAttributePoint)
                return typeof (UAAttributePointSubscribeParameters);
            const string format = "OPC-UA connectivity subscribe point service cannot provide parameters type for a point of type \"{0}\".";
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, format, point.GetType()));
        }

        bool ISubscribePointService.Succeeded(object point, object arguments)
        {
            // The arguments must be a ResultArguments; the subscription counts as successful only
            // when it carries no exception.
            return ((ResultArguments)arguments).Exception == null;
        }

        /// <summary>
        /// Signals the object that initialization is starting.
        /// </summary>
        public void BeginInit()
        {
            // Templates go back to their defaults before the designer applies stored values, so
            // any value not stored comes out as its default.
            ResetAttributeReadParametersTemplate();
            ResetAttributeSubscribeParametersTemplate();
            ResetAttributeWriteParametersTemplate();
        }

        /// <summary>
        /// Signals the object that initialization is complete.
        /// </summary>
        public void EndInit()
        {
        }

        IPointWriter IWritePointService.CreateWriter()
        {
            return CreateWriter();
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type IWritePointService.GetArgumentsType(object point)
        {
            if (point is UAAttributePoint)
                return typeof (UAAttributePointWriteArguments);
            const string format = "OPC-UA connectivity write point service cannot provide arguments type for a point of type \"{0}\".";
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, format, point.GetType()));
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type IWritePointService.GetParametersType(object point)
        {
            if (point is UAAttributePoint)
                return typeof (UAAttributePointWriteParameters);
            const string format = "OPC-UA connectivity write point service cannot provide parameters type for a point of type \"{0}\".";
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, format, point.GetType()));
        }

        bool IWritePointService.Succeeded(object point, object arguments)
        {
            // The arguments must be a ResultArguments; the write counts as successful only when it
            // carries no exception.
            return ((ResultArguments)arguments).Exception == null;
        }

        /// <summary>
        /// Returns an object that represents a service provided by the <see cref="UAConnectivity"/> or
        /// by its <see cref="ConnectivityBase.Container"/>.
        /// </summary>
        /// <param name="serviceType"> Type of service. </param>
        /// <returns> An object that represents a service provided by the component or its container. </returns>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public override object GetService(Type serviceType)
        {
            // The connectivity itself implements these four services, so it returns itself for
            // them.
            if (serviceType == typeof(IBrowsePointService) ||
                serviceType == typeof(IReadPointService) ||
                serviceType == typeof(ISubscribePointService) ||
                serviceType == typeof(IWritePointService)
                )
                return this;
            if (serviceType == typeof(ICreateParametersService))
                return _createParametersService;
            if (serviceType == typeof(ICreatePointService))
                return _createPointService;
            // Any other service type is passed on to the base class and its container.
            return base.GetService(serviceType);
        }

        /// <summary>
        /// Gets the associated <see cref="IEasyUAClient" />, ensuring the right licenses are present.
        /// </summary>
        /// <returns></returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        protected IEasyUAClient GetLicensedClient()
        {
            // Ensure the license
            EasyOpcCapabilities.Current.ValidateLicenseOption("Connectivity", "An OPC-UA connectivity license is not granted. Obtain and install proper license to resolve this error.");
            // Both licence options are checked before the client is read, so a missing licence
            // throws before a default client is lazily created.
            EasyOpcCapabilities.Current.ValidateLicenseOption("LiveBinding", "An OPC-UA live binding license is not granted. Obtain and install proper license to resolve this error.");

            // Reading the property rather than the field makes sure a default client exists when
            // none was assigned.
            return Client;
        }

        /// <summary>
        /// Determines whether the specified node is a branch node.
        /// </summary>
        /// <param name="nodeElement"> Node element. </param>
        /// <returns>
        /// <c>true</c> if the specified node element is a branch node; otherwise, <c>false</c>.
        /// </returns>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        private static bool DefaultBranchPredicate([NotNull] UANodeElement nodeElement)
        {
            // Property nodes are never expanded as branches, which keeps them out of the browse
            // tree's folder structure.
            return !nodeElement.IsProperty();
        }

        /// <summary>
        /// Determines whether the specified node is a leaf node.
        /// </summary>
        /// <param name="nodeElement"> Node element. </param>
        /// <returns>
        /// <c>true</c> if the specified node element is a leaf node; otherwise, <c>false</c>.
        /// </returns>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        private static bool DefaultLeafPredicate([NotNull] UANodeElement nodeElement)
        {
            return nodeElement.NodeClass == UANodeClass.Variable;
        }

        /// <summary>
        /// Determines whether the specified node is an attribute node.
        /// </summary>
        /// <param name="node"> The node. </param>
        /// <returns>
        /// <c>true</c> if the specified node is an attribute node; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsAttributeNode([NotNull] object node)
        {
            return node is EnumMemberBrowseNode<UAAttributeId>;
        }

        /// <summary>
        /// Determines whether the specified node is a node node.
        /// </summary>
        /// <param name="node"> The node. </param>
        /// <returns>
        /// <c>true</c> if the specified node is a node node; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsNodeNode([NotNull] object node)
        {
            return node is IUANodeBrowseNode;
        }
    }
}
