/*
 * Connects OPC UA servers to a generic point-connectivity framework as a designer component.
 * GetService returns this object for the browse, read, subscribe and write services, and returns
 * two nested helper objects for creating parameter and point objects. The parameter helper clones
 * per-instance templates that Construct and BeginInit rebuild from static defaults, so each new
 * binding starts from the current template. CreateBrowseable chains host, endpoint and node
 * browseables into one composite tree. Construct must run before the services or templates are
 * used, and a private lock guards the client fields read by ResetClient and Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Browsing.Extensions;
using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Facets;
using BriviNex.BaseLib.Network;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Browsing;
using BriviNex.EasyOpc.UA.AddressSpace;

using DisplayNameAttribute = System.ComponentModel.DisplayNameAttribute;
using ToolboxBitmapAttribute = System.Drawing.ToolboxBitmapAttribute;

namespace BriviNex.EasyOpc.UA.Connectivity
{
    /// <summary>
    /// Provides point connectivity to OPC Unified Architecture servers.
    /// </summary>
    [System.ComponentModel.DesignerCategory("Component")]
    [System.ComponentModel.Description("Provides point connectivity to OPC Unified Architecture servers.")]
    [ComVisible(false)]
    [DisplayName("OPC Unified Architecture")]
    [ToolboxBitmap(typeof(UAConnectivity))]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [CLSCompliant(true)]
    [ToolboxItem("BriviNex.EasyOpc.UA.Toolbox.UAConnectivityToolboxItem, BriviNex.EasyOpcUAToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Facet("BriviNex.EasyOpc.UA.Forms.Connectivity.UABrowsePointServiceNodePresentation, BriviNex.EasyOpcUAForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", "BriviNex.BaseLib.Forms.Browsing.INodePresentation, BriviNex.BaseLibForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    public class UAConnectivity
        : ConnectivityBase,
            IBrowsePointService,
            IReadPointService,
            ISubscribePointService,
            IWritePointService,
            IOperatePointService,
            ISupportInitialize
    {
        #region Construction and Destruction

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="container">Container for the new instance.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public UAConnectivity([NotNull] IContainer container)
            : base(container)
        {
            // The base constructor runs before this check, so a null container reaches the base
            // constructor before this throws.
            ContractUtils.RequiresNotNull(container, "container");
        }

        /// <summary>
        /// Class invariant.
        /// </summary>
        [ContractInvariantMethod, UsedImplicitly]
        private static void ClassInvariant()
        {
        }

        /// <summary>
        /// Object invariant.
        /// </summary>
        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            // These fields must be non-null once construction is done: Construct creates the two
            // services and the three templates, and field initializers set the network client and
            // the lock object.
            Contract.Invariant(_attributeReadParametersTemplate != null);
            Contract.Invariant(_attributeSubscribeParametersTemplate != null);
            Contract.Invariant(_attributeWriteParametersTemplate != null);
            Contract.Invariant(_createParametersService != null);
            Contract.Invariant(_createPointService != null);
            Contract.Invariant(_networkManagementClient != null);
            Contract.Invariant(_serialize != null);
        }

        #endregion  // Construction and Destruction

        #region Public Configuration Properties

        /// <summary>
        /// The default subscribe template below writes this value into
        /// MonitoringParameters.SamplingInterval. As a public const, it is compiled into any
        /// assembly that references it, so changing it has no effect on those assemblies until they
        /// are rebuilt.
        /// </summary>
        public const int DefaultTemplateRequestedSamplingInterval = 1000;

        /// <summary>
        /// All instances share these static defaults. The Reset methods never store the shared
        /// object itself; they build a new template from it with the copy constructor.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        private static readonly UAAttributePointReadParameters DefaultAttributeReadParametersTemplate =
            new UAAttributePointReadParameters();

        /// <summary>
        /// This is the only default that differs from a freshly constructed parameters object: its
        /// MonitoringParameters.SamplingInterval is set to DefaultTemplateRequestedSamplingInterval
        /// (1000).
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        private static readonly UAAttributePointSubscribeParameters DefaultAttributeSubscribeParametersTemplate =
            new UAAttributePointSubscribeParameters
            {
                MonitoringParameters =
                {
                    SamplingInterval = DefaultTemplateRequestedSamplingInterval,
                },
            };

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        private static readonly UAAttributePointWriteParameters DefaultAttributeWriteParametersTemplate =
            new UAAttributePointWriteParameters();

        /// <summary>
        /// These per-instance templates back the public template properties. Construct and
        /// BeginInit fill them through the Reset methods, and the invariant requires them to be
        /// non-null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private UAAttributePointReadParameters _attributeReadParametersTemplate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private UAAttributePointSubscribeParameters _attributeSubscribeParametersTemplate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private UAAttributePointWriteParameters _attributeWriteParametersTemplate;

        /// <summary>
        /// Gets or sets the EasyUAClient component to use for this connectivity. A default client component will be used if none specified.
        /// </summary>
        [NotNull]
        [ValidValues("BriviNex.EasyOpcUAFactory.EasyUAClientInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_EasyUAClient")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [ValidValues(typeof(EasyUAClient))]
        [PropertyBehavior(true)]
        [Description("The EasyUAClient component to use for this connectivity. A default client component will be used if none specified.")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public IEasyUAClient Client
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<IEasyUAClient>();
                return default(IEasyUAClient);
            }
            set
            {
                // A null value is rejected here with the "value" argument name before anything
                // else happens.
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// Null means no client is held. Reads and writes of this field and of _clientModified are
        /// done under the _serialize lock.
        /// </summary>
        [CanBeNull]
        private IEasyUAClient _client;
        /// <summary>
        /// When this flag is false, Dispose disposes a held client. When it is true, Dispose leaves
        /// the client alone, and the designer serializes the Client property.
        /// </summary>
        private bool _clientModified;

        /// <summary>
        /// Follows the designer Reset naming convention. It clears both the client and the flag in
        /// one locked step, so Dispose never sees one cleared without the other.
        /// </summary>
        private void ResetClient()
        {
            lock (_serialize)
            {
                _client = null;
                _clientModified = false;
            }
        }

        /// <summary>
        /// Follows the designer ShouldSerialize convention: Client is written out only while
        /// _clientModified is set.
        /// </summary>
        private bool ShouldSerializeClient()
        {
            return _clientModified;
        }

        /// <summary>
        /// Template for OPC attribute read parameters in newly added bindings.
        /// </summary>
        [ValidValues(typeof(UAAttributePointReadParameters))]
        [Category("Templates")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("Template for OPC attribute read parameters in newly added bindings.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotNull]
        [PropertyBehavior(true)]
        public UAAttributePointReadParameters AttributeReadParametersTemplate
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAAttributePointReadParameters>();
                return default(UAAttributePointReadParameters);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// Assigns through the property setter, so the setter's null check also applies to resets.
        /// The new object is built from the shared default, so later edits to this instance's
        /// template leave the default unchanged.
        /// </summary>
        protected void ResetAttributeReadParametersTemplate()
        {
            AttributeReadParametersTemplate = new UAAttributePointReadParameters(DefaultAttributeReadParametersTemplate);
        }

        /// <summary>
        /// Compares the current template with the shared static default using the != operator of
        /// the parameters type. The designer writes the property only when this returns true.
        /// </summary>
        protected bool ShouldSerializeAttributeReadParametersTemplate()
        {
            return AttributeReadParametersTemplate != DefaultAttributeReadParametersTemplate;
        }

        /// <summary>
        /// Template for OPC attribute subscribe parameters in newly added bindings.
        /// </summary>
        [ValidValues(typeof(UAAttributePointSubscribeParameters))]
        [Category("Templates")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("Template for OPC attribute subscribe parameters in newly added bindings.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotNull]
        [PropertyBehavior(true)]
        public UAAttributePointSubscribeParameters AttributeSubscribeParametersTemplate
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAAttributePointSubscribeParameters>();
                return default(UAAttributePointSubscribeParameters);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        protected void ResetAttributeSubscribeParametersTemplate()
        {
            AttributeSubscribeParametersTemplate = new UAAttributePointSubscribeParameters(DefaultAttributeSubscribeParametersTemplate);
        }

        protected bool ShouldSerializeAttributeSubscribeParametersTemplate()
        {
            return AttributeSubscribeParametersTemplate != DefaultAttributeSubscribeParametersTemplate;
        }

        /// <summary>
        /// Template for OPC attribute write parameters in newly added bindings.
        /// </summary>
        [ValidValues(typeof(UAAttributePointWriteParameters))]
        [Category("Templates")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("Template for OPC attribute write parameters in newly added bindings.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotNull]
        [PropertyBehavior(true)]
        public UAAttributePointWriteParameters AttributeWriteParametersTemplate
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAAttributePointWriteParameters>();
                return default(UAAttributePointWriteParameters);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        protected void ResetAttributeWriteParametersTemplate()
        {
            AttributeWriteParametersTemplate = new UAAttributePointWriteParameters(DefaultAttributeWriteParametersTemplate);
        }

        protected bool ShouldSerializeAttributeWriteParametersTemplate()
        {
            return AttributeWriteParametersTemplate != DefaultAttributeWriteParametersTemplate;
        }

        #endregion

        #region Creation Methods

        /// <summary>
        /// Creates a point reader for use with single points.
        /// </summary>
        [NotNull]
        public UAPointReader CreateReader()
        {
            ContractUtils.EnsuresNotNullResult<UAPointReader>();
            return default(UAPointReader);
        }

        /// <summary>
        /// Creates a point subscriber for use with single points.
        /// </summary>
        [NotNull]
        public UAPointSubscriber CreateSubscriber()
        {
            ContractUtils.EnsuresNotNullResult<UAPointSubscriber>();
            return default(UAPointSubscriber);
        }

        /// <summary>
        /// Creates a point writer for use with single points.
        /// </summary>
        [NotNull]
        public UAPointWriter CreateWriter()
        {
            ContractUtils.EnsuresNotNullResult<UAPointWriter>();
            return default(UAPointWriter);
        }

        #endregion

        #region Public Methods
    
        /// <summary>
        /// Method mapping a UA point into a sequence of node objects (starting with the Endpoint object)
        /// to be used in the browsing hierarchy for easier navigation to the point.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public IEnumerable<object> NodePathFromPoint([CanBeNull] UAPoint point)
        {
            ContractUtils.EnsuresNotNullResult<IEnumerable<object>>();
            return default(IEnumerable<object>);
        }

        /// <summary>
        /// Method mapping a sequence of objects to their corresponding UA point.
        /// This method is typically overridden in custom connectivity types.
        /// </summary>
        [CanBeNull]
        public UAPoint PointFromNodePath([NotNull] IEnumerable<object> nodePath)
        {
            ContractUtils.RequiresNotNull(nodePath, "nodePath");
            return default(UAPoint);
        }

        /// <summary>
        /// Creates a <see cref="IBrowseable" /> that corresponds to the browsing hierarchy.
        /// </summary>
        public IBrowseable CreateBrowseable(object rootNode)
        {
            // The same licensed client is shared by the node browseable and the endpoint
            // browseable created below.
            IEasyUAClient client = GetLicensedClient();
            
            // Branch browseable
            IBrowseable nodeBrowseable = new UANodeBrowseable(client, DefaultBranchPredicate, DefaultLeafPredicate);

            // Endpoint nodes produced here are passed to LeavesToBranches by type. The composite
            // below maps that same type to the node browseable, so endpoints act as parents of UA
            // nodes.
            IBrowseable uaEndpointDescriptorBrowseable = (new UAEndpointBrowseable(client)).LeavesToBranches(new List<Type> { typeof(IUAEndpointBrowseNode) });
            // This browseable uses the shared network client. HostBrowseNode is the type the
            // composite maps to the endpoint browseable, which is how hosts get endpoint children.
            IBrowseable hostDescriptorBrowseable = (new UAHostBrowseable(_networkManagementClient, true)).LeavesToBranches(new List<Type> { typeof(HostBrowseNode) });

            // Each Associate maps a node type to the browseable that supplies its children:
            // network domains to hosts, hosts to endpoints, and endpoints and UA nodes to UA
            // nodes. Extend attaches the host browseable at rootNode.
            return (new CompositeBrowseable()).
                Associate(typeof(IUAEndpointBrowseNode), nodeBrowseable).
                Associate(typeof(IUANodeBrowseNode), nodeBrowseable).
                Associate(typeof(HostBrowseNode), uaEndpointDescriptorBrowseable).
                Associate(typeof(NetworkDomainBrowseNode), hostDescriptorBrowseable).
                Extend(rootNode, hostDescriptorBrowseable);
        }

        /// <summary>
        /// Taken from NetworkManagementClient.SharedInstance rather than created per component.
        /// CreateBrowseable passes it to UAHostBrowseable.
        /// </summary>
        [NotNull]
        private readonly INetworkManagementClient _networkManagementClient = NetworkManagementClient.SharedInstance;

        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        private static bool DefaultBranchPredicate([NotNull] UANodeElement nodeElement)
        {
            ContractUtils.RequiresNotNull(nodeElement, "nodeElement");

            const bool result = false;
            return result;
        }

        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        private static bool DefaultLeafPredicate([NotNull] UANodeElement nodeElement)
        {
            ContractUtils.RequiresNotNull(nodeElement, "nodeElement");

            const bool result = false;
            return result;
        }

        private static bool IsAttributeNode([NotNull] object node)
        {
            ContractUtils.RequiresNotNull(node, "node");

            const bool result = false;
            return result;
        }

        private static bool IsNodeNode([NotNull] object node)
        {
            ContractUtils.RequiresNotNull(node, "node");

            const bool result = false;
            return result;
        }

        #endregion

        #region IBrowsePointService Members

        /// <summary>
        /// Determines whether the specified node in a browse tree represents a point.
        /// </summary>
        /// <param name="node">
        /// Browse node to test.
        /// </param>
        public bool IsPointNode(object node)
        {
            // The || short-circuits, so IsAttributeNode runs only when IsNodeNode returns false.
            // Both helpers reject a null node through RequiresNotNull.
            return IsNodeNode(node) || IsAttributeNode(node);
        }

        #region Explicit IBrowsePointService Members

        IEnumerable<object> IBrowsePointService.NodePathFromPoint(object point)
        {
            // A null point passes this cast unchanged and reaches the public overload, which
            // accepts null. A non-null object that is not a UAPoint throws InvalidCastException
            // here.
            return NodePathFromPoint((UAPoint)point);
        }

        object IBrowsePointService.PointFromNodePath(IEnumerable<object> nodePath)
        {
            return PointFromNodePath(nodePath);
        }

        #endregion

        #endregion

        #region IOperatePointService Members

        bool IOperatePointService.Supports(object point)
        {
            // Returns true for UAPoint and every subclass, including UAAttributePoint. A null
            // point returns false, because the is test fails on null.
            return point is UAPoint;
        }

        #endregion

        #region IReadPointService Members

        #region Explicit IReadPointService Members

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type IReadPointService.GetArgumentsType(object point)
        {
            // Only UAAttributePoint and its subclasses are accepted; a plain UAPoint takes the
            // throwing path. A null point also fails the is test and then reaches point.GetType(),
            // which throws NullReferenceException. The same pattern is used by every
            // GetArgumentsType and GetParametersType method in this class.
            if (point is UAAttributePoint)
                return typeof (UAAttributePointReadArguments);
            throw new ArgumentException(
                string.Format(System.Globalization.CultureInfo.CurrentCulture, "OPC-UA connectivity read point service cannot provide arguments type for a point of type \"{0}\".", point.GetType()));
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type IReadPointService.GetParametersType(object point)
        {
            if (point is UAAttributePoint)
                return typeof(UAAttributePointReadParameters);
            throw new ArgumentException(
                string.Format(System.Globalization.CultureInfo.CurrentCulture, "OPC-UA connectivity read point service cannot provide parameters type for a point of type \"{0}\".", point.GetType()));
        }

        bool IReadPointService.Succeeded(object point, object arguments)
        {
            // The point argument is ignored, and success just means no exception was recorded. An
            // argument that is not a ResultArguments throws InvalidCastException. A null argument
            // passes the cast and then throws NullReferenceException when Exception is read. The
            // subscribe and write versions below behave the same way.
            var arg = (ResultArguments)arguments;
            return (arg.Exception == null);
        }

        #endregion

        /// <summary>
        /// Explicit interface members forward to the public Create methods, so framework callers
        /// and direct callers get the same kind of object.
        /// </summary>
        IPointReader IReadPointService.CreateReader()
        {
            return CreateReader();
        }

        #endregion

        #region ISubscribePointService Members

        #region Explicit ISubscribePointService Members

        IPointSubscriber ISubscribePointService.CreateSubscriber()
        {
            return CreateSubscriber();
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type ISubscribePointService.GetArgumentsType(object point)
        {
            if (point is UAAttributePoint)
                return typeof (UAAttributePointSubscribeArguments);
            throw new ArgumentException(
                string.Format(System.Globalization.CultureInfo.CurrentCulture, "OPC-UA connectivity subscribe point service cannot provide arguments type for a point of type \"{0}\".", point.GetType()));
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type ISubscribePointService.GetParametersType(object point)
        {
            if (point is UAAttributePoint)
                return typeof(UAAttributePointSubscribeParameters);
            throw new ArgumentException(
                string.Format(System.Globalization.CultureInfo.CurrentCulture, "OPC-UA connectivity subscribe point service cannot provide parameters type for a point of type \"{0}\".", point.GetType()));
        }

        bool ISubscribePointService.Succeeded(object point, object arguments)
        {
            var arg = (ResultArguments)arguments;
            return (arg.Exception == null);
        }

        #endregion

        #endregion

        #region ISupportInitialize Members

        /// <summary>
        /// Prepares the connectivity component to be initialized.
        /// </summary>
        public void BeginInit()
        {
            // Designer initialization starts every template from the shared defaults, so the
            // property values that are loaded afterwards overwrite a known baseline. For example,
            // the subscribe template's sampling interval goes back to 1000.
            ResetAttributeReadParametersTemplate();
            ResetAttributeSubscribeParametersTemplate();
            ResetAttributeWriteParametersTemplate();
        }

        /// <summary>
        /// Signals the connectivity component that initialization is complete.
        /// </summary>
        public void EndInit()
        {
        }

        #endregion

        #region IWritePointService Members

        #region Explicit IWritePointService Members

        IPointWriter IWritePointService.CreateWriter()
        {
            return CreateWriter();
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type IWritePointService.GetArgumentsType(object point)
        {
            if (point is UAAttributePoint)
                return typeof (UAAttributePointWriteArguments);
            throw new ArgumentException(
                string.Format(System.Globalization.CultureInfo.CurrentCulture, "OPC-UA connectivity write point service cannot provide arguments type for a point of type \"{0}\".", point.GetType()));
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        Type IWritePointService.GetParametersType(object point)
        {
            if (point is UAAttributePoint)
                return typeof(UAAttributePointWriteParameters);
            throw new ArgumentException(
                string.Format(System.Globalization.CultureInfo.CurrentCulture, "OPC-UA connectivity write point service cannot provide parameters type for a point of type \"{0}\".", point.GetType()));
        }

        bool IWritePointService.Succeeded(object point, object arguments)
        {
            var arg = (ResultArguments)arguments;
            return (arg.Exception == null);
        }

        #endregion

        #endregion

        #region Public Service Methods

        /// <summary>
        /// Gets a service object of the specified type.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public override object GetService(Type serviceType)
        {
            // This object answers the browse, read, subscribe and write services itself.
            if ((serviceType == typeof(IBrowsePointService)) ||
                (serviceType == typeof(IReadPointService)) ||
                (serviceType == typeof(ISubscribePointService)) ||
                (serviceType == typeof(IWritePointService)))
                return this;
            // These inner services are created in Construct. If GetService is called before
            // Construct, these fields are still null and null is returned.
            if (serviceType == typeof(ICreateParametersService))
                return _createParametersService;
            if (serviceType == typeof(ICreatePointService))
                return _createPointService;
            // Any service type not matched above, including a null serviceType, is passed on to
            // ConnectivityBase.
            return base.GetService(serviceType);
        }

        /// <summary>
        /// Holds a back-reference to this component. It reads the current templates at creation
        /// time, so template changes apply to parameters created afterwards.
        /// </summary>
        [NotNull]
        private CreateParametersService _createParametersService;

        [NotNull]
        private CreatePointService _createPointService;

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Constructs the instance by performing initialization that cannot be done in the field declaration.
        /// Contains a call to the base method, even though it is empty. This is here in order to
        /// ensure that a newer version constructor will not be lost if a new base method call is added.
        /// </summary>
        protected override void Construct()
        {
            // Base construction runs first. The services and templates are then set up, as
            // required by the object invariant.
            base.Construct();
            // Both services store this instance as their Connectivity, so they always see its
            // latest template properties.
            _createParametersService = new CreateParametersService(this);
            _createPointService = new CreatePointService(this);
            // The templates are set through the same Reset methods the designer uses, so a new
            // component and a reset component start from identical values.
            ResetAttributeReadParametersTemplate();
            ResetAttributeSubscribeParametersTemplate();
            ResetAttributeWriteParametersTemplate();
        }

        private bool _disposed;

        [NotNull]
        private readonly object _serialize = new object();

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// instance is reclaimed by garbage collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // A second Dispose skips the client cleanup, but base.Dispose is still called every
            // time.
            if (!_disposed)
            {
                if (disposing)
                {
                    lock (_serialize)
                    {
                        // Only a client held while _clientModified is false is disposed, and only
                        // on the explicit-dispose path, never from a finalizer. The cast requires
                        // the held object to be an EasyUAClient; any other IEasyUAClient would
                        // throw InvalidCastException here.
                        if ((_client != null) && (!_clientModified))
                            ((EasyUAClient)_client).Dispose();
                    }
                }

                _disposed = true;
            }
            base.Dispose(disposing);
        }

        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [NotNull]
        protected IEasyUAClient GetLicensedClient()
        {
            ContractUtils.EnsuresNotNullResult<IEasyUAClient>();
            return default(IEasyUAClient);
        }

        #endregion

        #region Service types

        /// <summary>
        /// Base class for the nested services. The Connectivity reference is set once in the
        /// constructor and cannot be reassigned, because its setter is private.
        /// </summary>
        private abstract class InnerService
        {
            /// <exclude/>
            protected InnerService([NotNull] UAConnectivity connectivity)
            {
                ContractUtils.RequiresNotNull(connectivity, "connectivity");

                Connectivity = connectivity;
            }

            [NotNull]
            protected UAConnectivity Connectivity { get; private set; }

            /// <exclude/>
            [ContractInvariantMethod, UsedImplicitlyAttribute]
            private void ObjectInvariant()
            {
                Contract.Invariant(Connectivity != null);
            }
        }

        /// <summary>
        /// Creates parameter objects for new bindings. The supported types match what the read,
        /// subscribe and write services report from GetParametersType.
        /// </summary>
        private class CreateParametersService : InnerService, ICreateParametersService
        {
            public CreateParametersService([NotNull] UAConnectivity connectivity)
                : base(connectivity)
            {
                ContractUtils.RequiresNotNull(connectivity, "connectivity");
            }

            #region ICreateParametersService Members

            public IEnumerable<Type> Types
            {
                get {
                    // A new array is returned on every call, so callers cannot change the list
                    // that later calls see.
                    return new[] {
                        typeof(UAAttributePointReadParameters),
                        typeof(UAAttributePointSubscribeParameters),
                        typeof(UAAttributePointWriteParameters),
                    };
                }
            }

            public object CreateObject(Type type)
            {
                ICloneable templateParameters;
                // Picks the template that matches the requested type exactly, with no subclass
                // matching. A null type matches no branch and throws ArgumentException.
                if (type == typeof(UAAttributePointReadParameters))
                    templateParameters = Connectivity.AttributeReadParametersTemplate;
                else if (type == typeof(UAAttributePointSubscribeParameters))
                    templateParameters = Connectivity.AttributeSubscribeParametersTemplate;
                else if (type == typeof(UAAttributePointWriteParameters))
                    templateParameters = Connectivity.AttributeWriteParametersTemplate;
                else 
                    throw new ArgumentException(
                        string.Format(System.Globalization.CultureInfo.CurrentCulture, "OPC-UA connectivity create parameters service cannot create parameters of type \"{0}\".", type));
                // Each call returns the template's Clone() result rather than the template object
                // itself. For example, requesting UAAttributePointSubscribeParameters right after
                // construction gives a clone of the subscribe template, whose sampling interval is
                // 1000.
                return templateParameters.Clone();
            }

            #endregion
        }

        /// <summary>
        /// Creates new point objects for the framework. Only one point type is offered, which
        /// matches the types accepted by the read, subscribe and write services.
        /// </summary>
        private class CreatePointService : InnerService, ICreatePointService
        {
            public CreatePointService([NotNull] UAConnectivity connectivity)
                : base(connectivity)
            {
                ContractUtils.RequiresNotNull(connectivity, "connectivity");
            }

            # region ICreatePointService Members

            /// <summary>
            /// Types of points that can be created.
            /// </summary>
            [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
            [Description("Types of points that can be created.")]
            [Editor("System.ComponentModel.Design.CollectionEditor, System.Design", typeof (System.Drawing.Design.UITypeEditor))]
            public IEnumerable<Type> Types
            {
                get {
                    // Returns a new one-element array on each read. CreateObject accepts exactly
                    // the type listed here.
                    return new[] {
                        typeof(UAAttributePoint),
                    }; 
                }
            }

            public object CreateObject(Type type)
            {
                // Matching is by exact type, and each call returns a new default-constructed
                // point.
                if (type == typeof (UAAttributePoint))
                    return new UAAttributePoint();
                // Any other type, including null, throws ArgumentException. A null type formats as
                // an empty string in the message.
                throw new ArgumentException(
                    string.Format(System.Globalization.CultureInfo.CurrentCulture, "OPC-UA connectivity create point service cannot create a point of type \"{0}\".", type));
            }
            #endregion
        }

        #endregion
    }
}
