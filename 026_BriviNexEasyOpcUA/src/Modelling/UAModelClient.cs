#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.EasyOpc.UA.LiveMapping;
using BriviNex.EasyOpc.UA.LiveMapping.Extensions;
using BriviNex.EasyOpc.UA.OperationModel;
using BriviNex.BaseLib.Testing;

#endregion

namespace BriviNex.EasyOpc.UA.Modelling
{
    /// <summary>
    /// Client object for OPC-UA conventional modelling of information.
    /// </summary>
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class UAModelClient
    {
        #region Constructors and Destructor

        /// <summary>
        ///  Initializes a new instance of the <see cref="UAModelClient"/> class with default
        ///  client and information model.
        ///  The client is new instance of <see cref="EasyUAClient"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public UAModelClient()
            : this(null, new EasyUAClient())
        {
        }


        /// <summary>
        ///  Initializes a new instance of the <see cref="UAModelClient"/> class with the specified model
        ///  and client.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="client">The client.</param>
        public UAModelClient(
            [CanBeNull] UAModel model,
            [NotNull] EasyUAClient client
            )
        {
            // Fields are created before the mapper because its deferred-map callback reads both
            // dictionaries and locks.
            Contract.Requires<ArgumentNullException>(client != null, "client");

            _mappingContextDictionary = new Dictionary<UANodeArguments, UAMappingContext>();
            _nodeDictionary = new Dictionary<UANodeArguments, object>();
            _serializeMappingContexts = new Object();
            _serializeNodes = new Object();

            // Client must be set before the mapper is built, because the mapper is constructed
            // from this property.
            Client = client;
            Model = model;

            UAClientMapper mapper = null;
            try
            {
                // If anything after construction throws, the half-wired mapper is disposed so its
                // hooks on Client do not outlive a failed constructor.
                mapper = new UAClientMapper(Client);
                // The deferred callback and the failure handler are attached before Mapper is
                // published, so no mapping can run without them.
                mapper.DeferredMapNodeFunction = MapperDeferredMapNode;
                mapper.UpdateFailure += MapperOnUpdateFailure;
                this.Mapper = mapper;
            }
            catch (System.Exception)
            {
                if (mapper != null)
                {
                    mapper.Dispose();
                }
                throw;
            }
        }

        #endregion

        #region Private Properties

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [NotNull]
        private static EasyUAClient DefaultClient
        {
            get
            {
                return new EasyUAClient();
            }
        }

        #endregion

        #region Public Operations

        /// <summary>
        /// Creates the <see cref="UAModelClient"/> object that uses the server model.
        /// </summary>
        /// <returns>Created client object.</returns>
        [NotNull]
        public static UAModelClient CreateWithServerModel()
        {
            // Builds the client with a model that resolves node types from the server.
            return new UAModelClient(new UAServerModelProvider());
        }

        #endregion ////////////////////////////////
        #region Private Operations
        
        [NotNull]
        private static object CreateNode(
            [NotNull] System.Type nodeType
            )
        {
            // Requires a public parameterless constructor on nodeType; otherwise Activator throws
            // and nothing is cached for the node.
            return System.Activator.CreateInstance(nodeType);
        }

        [NotNull]
        private static UANodeArguments GetNodeArguments(
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor
            )
        {
            // The cache key is only the endpoint and node pair, never the requested type.
            return new UANodeArguments(endpointDescriptor, nodeDescriptor);
        }

        #endregion ////////////////////////////////
        #region Public Properties

        /// <summary>
        /// Gets or sets the client object that is used for OPC operations.
        /// </summary>
        [NotNull]
        [Description("The client object that is used for OPC operations.")]
        public EasyUAClient Client
        {
            get
            {
                return _client;
            }
            private set
            {
                _client = value;
            }
        }

        /// <summary>
        /// Gets or sets the model. A null reference means there is no model.
        /// </summary>
        [CanBeNull]
        [Description("The OPC-UA information model. A null reference for no model.")]
        [DefaultValue(null)]
        public UAModel Model { get; private set; }

        #endregion ////////////////////////////////
        #region Public Methods

        /// <summary>
        /// Adds the node to the dictionary.
        /// </summary>
        /// <param name="endpointDescriptor">The endpoint descriptor.</param>
        /// <param name="nodeDescriptor">The node descriptor.</param>
        /// <param name="node">The node.</param>
        /// <exception cref="System.ArgumentNullException">Is thrown always when given a null reference
        ///   as an argument.
        /// </exception>
        public void AddNode(
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] object node
            )
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            // A null descriptor is rejected because it cannot identify a node to key the cache.
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull), "Node descriptor is a null descriptor.");
            Contract.Requires<ArgumentNullException>(node != null, "node");

            var nodeArguments = GetNodeArguments(endpointDescriptor, nodeDescriptor);

            // A node added here is returned by later GetNode calls as is, with no mapping done for
            // it.
            lock (_serializeNodes)
            {
                // Duplicates throw instead of replacing, so an object already handed out by
                // GetNode stays the one cached for its key.
                if (_nodeDictionary.ContainsKey(nodeArguments))
                {
                    throw new UAModelClientException(Resource1.UAModelClient_AddNode_Duplicate);
                }
                _nodeDictionary.AddNew(nodeArguments, node);
            }
        }

        /// <summary>
        /// Get the node for OPC, using data from the model.
        /// </summary>
        /// <param name="endpointDescriptor">The descriptor defining the server to which to connect.</param>
        /// <param name="nodeDescriptor">The descriptor of the node in the information model.</param>
        /// <returns>The node created.</returns>
        /// <exception cref="ArgumentNullException">Is thrown always when given a null reference
        ///  as an argument.</exception>
        /// <exception cref="InvalidOperationException">Is thrown when the model is not set.</exception>
        [NotNull]
        public object GetNode(
                [NotNull] UAEndpointDescriptor endpointDescriptor,
                [NotNull] UANodeDescriptor nodeDescriptor
            )
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull), "Node descriptor is a null descriptor.");
            // Without a model the requested type would stay object, so this overload would only
            // ever create a bare object.
            Contract.Requires<InvalidOperationException>(this.Model != null, Resource1.UAModelClient_GetNode_NullModel);

            // Asks for object so that the type comes entirely from the model.
            return GetNode(endpointDescriptor, nodeDescriptor, typeof(object));
        }

        /// <summary>
        /// Gets the node for OPC, using data from the model.
        /// </summary>
        /// <param name="endpointDescriptor">The descriptor defining the server to which to connect.</param>
        /// <param name="nodeDescriptor">The descriptor of the node in the information model.</param>
        /// <param name="nodeType">The underlying type.</param>
        /// <returns>The node created.</returns>
        /// <exception cref="ArgumentNullException">Is thrown always when given a null reference
        ///  as an argument.</exception>
        [NotNull]
        public object GetNode(
                [NotNull] UAEndpointDescriptor endpointDescriptor,
                [NotNull] UANodeDescriptor nodeDescriptor,
                [NotNull] System.Type nodeType
            )
        {
            // Contracts
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull), "Node descriptor is a null descriptor.");
            Contract.Requires<ArgumentNullException>(nodeType != null, "nodeType");
            // end Contracts

            var nodeArguments = GetNodeArguments(endpointDescriptor, nodeDescriptor);
            object node;
            // The lock is held across MapNode. Mapper.Map can call MapperDeferredMapNode, which
            // re-enters GetNode on the same thread. Monitor locks are reentrant, so this does not
            // deadlock there. The lock order is always nodes first, then mapping contexts.
            lock (_serializeNodes)
            {
                // A cached node is returned whatever nodeType is passed now, so a later call with
                // another type gets the first object.
                if (_nodeDictionary.TryGetValue(nodeArguments, out node))
                {
                    return node;
                }
                else
                {
                    // The node is cached only after mapping succeeds. If MapNode throws, nothing
                    // is stored for the key, although a mapping context created on the way stays
                    // cached.
                    node = MapNode(endpointDescriptor, nodeDescriptor, nodeType);
                    _nodeDictionary.AddNew(nodeArguments, node);
                    return node;
                }
            }
        }

        /// <summary>
        /// Gets the node for OPC, using data from the model.
        /// </summary>
        /// <param name="endpointDescriptor">The descriptor defining the server to which to connect.</param>
        /// <param name="nodeDescriptor">The descriptor of the node in the information model.</param>
        /// <returns>The node created.</returns>
        /// <exception cref="ArgumentNullException">Is thrown always when given a null reference
        ///  as an argument.</exception>
        [NotNull]
        public T GetNode<T>(
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor
            )
            where T : class
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull), "Node descriptor is a null descriptor.");

            var node = GetNode(endpointDescriptor, nodeDescriptor, typeof(T));
            // The model's type replaces T in MakeNode, so this cast throws InvalidCastException
            // when the model type does not derive from T.
            return (T) node;
        }

        /// <summary>
        /// Reads data from OPC tags mapped to the node to its properties, accoring to the associated context for that node.
        /// </summary>
        /// <param name="node">The node with data to write to.</param>
        public void ReadNode([NotNull] object node)
        {
            Contract.Requires<ArgumentNullException>(node != null, "node");

            // Which tags are read is decided by the context the mapper recorded for this object
            // during Map, so the object should come from GetNode.
            this.Mapper.ReadTarget(node, false);
        }

        /// <summary>
        /// Reads data from selected OPC tags mapped to the node to its properties, accoring to the associated context for that node.
        /// </summary>
        /// <param name="node">The node with data to write to.</param>
        /// <param name="modellingTag">The modelling tag for the properties to read. Only those properties that have their
        /// modelling tags corresponding to this modelling tag will be read.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "modelling")]
        public void ReadNode([NotNull] object node, [NotNull] string modellingTag)
        {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            // An empty tag is rejected; the string and predicate overloads are the ways to select
            // a subset.
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(modellingTag), "The modelling tag must not be null or an empty string.");

            this.Mapper.ReadTarget(node, modellingTag, false);
        }

        /// <summary>
        /// Reads data from selected OPC tags mapped to the node to its properties, accoring to the associated context for that node.
        /// </summary>
        /// <param name="node">The node with data to write to.</param>
        /// <param name="modellingTagsPredicate">A predicate that is applied to all the modelling tags of the properties. Only those properties
        /// that satisfy the predicate will be read.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "modelling")]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        public void ReadNode([NotNull] object node, [NotNull] Predicate<IEnumerable<string>> modellingTagsPredicate)
        {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            Contract.Requires<ArgumentNullException>(modellingTagsPredicate != null, "modellingTagsPredicate");

            this.Mapper.ReadTarget(node, modellingTagsPredicate, false);
        }

        /// <summary>
        /// Subscribes to updates from OPC tags mapped to the node to its properties,
        /// according to the associated context for that node.
        /// </summary>
        /// <param name="active">If true, the subscription shall be activated; otherwise, it will be created inactive
        /// and with an update rate of zero.</param>
        /// <param name="node">The node with data to write to.</param>
        public void SubscribeNode(bool active, [NotNull] object node)
        {
            Contract.Requires<ArgumentNullException>(node != null, "node");

            // With active false, the subscription is created inactive with an update rate of zero,
            // as described above.
            this.Mapper.SubscribeTarget(active, node, false);
        }

        /// <summary>
        /// Subscribes to updates from OPC tags mapped to selected properties of the node,
        /// according to the associated context for that node.
        /// </summary>
        /// <param name="active">If true, the subscription shall be activated; otherwise, it will be created inactive
        /// and with an update rate of zero.</param>
        /// <param name="node">The node with data to write to.</param>
        /// <param name="modellingTag">The modelling tag for the properties to read. Only those properties that have their
        /// modelling tags corresponding to this modelling tag will be read.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "modelling")]
        public void SubscribeNode(bool active, [NotNull] object node, [NotNull] string modellingTag)
        {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(modellingTag), "The modelling tag must not be null or an empty string.");

            this.Mapper.SubscribeTarget(active, node, modellingTag, false);
        }

        /// <summary>
        /// Subscribes to updates from OPC tags mapped to selected properties of the node,
        /// according to the associated context for that node.
        /// </summary>
        /// <param name="active">If true, the subscription shall be activated; otherwise, it will be created inactive
        /// and with an update rate of zero.</param>
        /// <param name="node">The node with data to write to.</param>
        /// <param name="modellingTagsPredicate">A predicate that is applied to all the modelling tags of the properties. Only those properties
        /// that satisfy the predicate will be included in the subscription..
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "modelling")]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        public void SubscribeNode(bool active, [NotNull] object node, [NotNull] Predicate<IEnumerable<string>> modellingTagsPredicate)
        {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            Contract.Requires<ArgumentNullException>(modellingTagsPredicate != null, "modellingTagsPredicate");

            this.Mapper.SubscribeTarget(active, node, modellingTagsPredicate, false);
        }

        /// <summary>
        /// Writes data from the attributes of the node to the node's target opc tags, according to the associated context for that node.
        /// </summary>
        /// <param name="node">The node with data to write to.</param>
        public void WriteNode([NotNull] object node)
        {
            Contract.Requires<ArgumentNullException>(node != null, "node");

            // Writes go through the same per-node mapping context as reads and subscriptions.
            this.Mapper.WriteTarget(node, false);
        }

        /// <summary>
        /// Writes data from selected properties of the node to the target opc tags mapped to that node's properties,
        /// according to the associated context for that node.
        /// </summary>
        /// <param name="node">The node with data to write to.</param>
        /// <param name="modellingTag">The modelling tag for the properties to (attempt to) write to. Only those properties that have their
        /// modelling tags corresponding to this modelling tag will be written to.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "modelling")]
        public void WriteNode([NotNull] object node, [NotNull] string modellingTag)
        {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(modellingTag), "The modelling tag must not be null or an empty string.");

            this.Mapper.WriteTarget(node, modellingTag, false);
        }

        /// <summary>
        /// Writes data from selected properties of the node to the target opc tags mapped to that node's properties,
        /// according to the associated context for that node.
        /// </summary>
        /// <param name="node">The node with data to write to.</param>
        /// <param name="modellingTagsPredicate">A predicate that is applied to all the modelling tags of the target properties.
        /// Only those properties that satisfy the predicate will be (attempted to) write to.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "modelling")]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        public void WriteNode([NotNull] object node, [NotNull] Predicate<IEnumerable<string>> modellingTagsPredicate)
        {
            Contract.Requires<ArgumentNullException>(node != null, "node");
            Contract.Requires<ArgumentNullException>(modellingTagsPredicate != null, "modellingTagsPredicate");

            this.Mapper.WriteTarget(node, modellingTagsPredicate, false);
        }

        #endregion ////////////////////////////////
        #region Events

        /// <summary>
        /// Raised whenever the model cannot be accessed (getting or setting a value).
        /// </summary>
        [Description("Raised whenever the model cannot be accessed (getting or setting a value).")]
        [field: NonSerialized]
        public event EventHandler<UAModelAccessFailureEventArgs> ModelAccessFailure;

        /// <summary>
        /// Raised to to resolve the monitoring, read and subscription parameters for the node.
        /// </summary>
        [Description("Raised to to resolve the monitoring, read and subscription parameters for the node.")]
        [field: NonSerialized]
        public event EventHandler<UAResolveNodeParametersEventArgs> ResolveNodeParameters;

        /// <summary>
        /// Arguments are checked by the contracts below, so the analysis warning is suppressed.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected void MapperOnUpdateFailure([NotNull] object sender, [NotNull] MappingUpdateFailureEventArgs mappingUpdateFailureEventArgs)
        {
            Contract.Requires<ArgumentNullException>(sender != null, "sender");
            Contract.Requires<ArgumentNullException>(mappingUpdateFailureEventArgs != null, "mappingUpdateFailureEventArgs");

            // This cast assumes every mapping source comes from this client's mapper. Any other
            // source type throws InvalidCastException here, inside the mapper's failure path.
            var mappingSource = (UAClientDataMappingSource) mappingUpdateFailureEventArgs.MappingSource;
            var e = new UAModelAccessFailureEventArgs(
                mappingUpdateFailureEventArgs.Exception,
                mappingSource.EndpointDescriptor,
                mappingSource.NodeDescriptor,
                mappingSource.AttributeId
                );

            // Handlers run on whatever thread the mapper reports the failure from.
            RaiseModelAccessFailure(e);
        }

        #endregion

        #region Serialization Support

        protected bool ShouldSerializeClient()
        {
            return !Object.ReferenceEquals(this.Client, DefaultClient);
        }

        #endregion

        #region Implementation

        // The mapper that performs the mapping (used for both real mapping as well as for live mapping).
        [NotNull]
        private UAClientMapper Mapper { get; set; }


        /// <summary>
        /// Keeps exactly one context per endpoint and node pair. The first context seen is
        /// recorded, and any later different one for the same pair throws.
        /// </summary>
        private void AssertMappingContext(
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] UAMappingContext mappingContext
            )
        {
            var nodeArguments = new UANodeArguments(endpointDescriptor, nodeDescriptor);
            // Called from inside GetNode's node lock via the deferred callback, keeping the
            // nodes-then-contexts lock order.
            lock (_serializeMappingContexts)
            {
                UAMappingContext mappingContextInDictionary;
                if (_mappingContextDictionary.TryGetValue(nodeArguments, out mappingContextInDictionary))
                {
                    // Compared with != on the context type, so a distinct context with the same
                    // values for this pair throws.
                    if (mappingContextInDictionary != mappingContext)
                    {
                        throw new UAModelClientException(Resource1.UAModelClient_AssertMappingContext_Failure);
                    }
                    return;
                }
                _mappingContextDictionary.AddNew(nodeArguments, mappingContext);
            }
        }

        [NotNull]
        private UAMappingContext GetMappingContext([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
        {
            var nodeArguments = new UANodeArguments(endpointDescriptor, nodeDescriptor);
            // The ResolveNodeParameters event is raised while this lock is held, so a handler that
            // calls back into node or context lookup on another thread would block.
            lock (_serializeMappingContexts)
            {
                UAMappingContext mappingContext;
                if (_mappingContextDictionary.TryGetValue(nodeArguments, out mappingContext))
                {
                    return mappingContext;
                }
                // The context is built once per pair and reused, so ResolveNodeParameters fires
                // only on the first request for each endpoint and node.
                mappingContext = MakeMappingContext(endpointDescriptor, nodeDescriptor);
                _mappingContextDictionary.AddNew(nodeArguments, mappingContext);
                return mappingContext;
            }
        }

        [NotNull]
        private UAMappingContext MakeMappingContext([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
        {
            var eventArguments = new UAResolveNodeParametersEventArgs(endpointDescriptor, nodeDescriptor);
            // Handlers fill the read, monitoring and subscription parameters on the event
            // arguments. With no handler, the values copied below are whatever the arguments were
            // created with.
            RaiseResolveNodeParameters(eventArguments);

            // Initialize a new context
            var mappingContext = new UAMappingContext();

            // Provide the actual address specification
            mappingContext.EndpointDescriptor = endpointDescriptor;
            mappingContext.NodeDescriptor = nodeDescriptor;
            
            // Use the parameters
            mappingContext.ReadParameters = eventArguments.ReadParameters;
            mappingContext.MonitoringParameters = eventArguments.MonitoringParameters;
            mappingContext.SubscriptionParameters = eventArguments.SubscriptionParameters;

            return mappingContext;
        }

        [NotNull]
        private object MakeNode(
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] System.Type nodeType
            )
        {
            // Resolve and replace the type if we have a model
            if (this.Model != null)
            {
                // The model's type always replaces the caller's nodeType; the caller's type is
                // used only when there is no model.
                var resolvedType = this.Model.GetNodeType(endpointDescriptor, nodeDescriptor);
                nodeType = resolvedType;
            }

            // Prepare a node (or a holder, so it's not typed) of the given type
            return CreateNode(nodeType);
        }


        [NotNull]
        private object MapNode(
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] System.Type nodeType
            )
        {
            // Prepare the node or holder
            var node = MakeNode(endpointDescriptor, nodeDescriptor, nodeType);

            // Prepare mapping context
            var mappingContext = GetMappingContext(endpointDescriptor, nodeDescriptor);

            // Perform the real initial mapping
            this.Mapper.Map(node, mappingContext);

            return node;
        }


        [NotNull]
        private object MapperDeferredMapNode([NotNull] UAMappingContext mappingContext, [NotNull] System.Type nodeType)
        {
            // Checks that the mapper's context is the one cached for this pair, or records it,
            // before the child node is fetched or created.
            AssertMappingContext(mappingContext.EndpointDescriptor, mappingContext.NodeDescriptor, mappingContext);
            return GetNode(mappingContext.EndpointDescriptor, mappingContext.NodeDescriptor, nodeType);
        }


        private void RaiseModelAccessFailure([NotNull] UAModelAccessFailureEventArgs e)
        {
            // Copying the delegate first means a handler removed on another thread after this
            // check cannot turn the invocation into a null call.
            var localCopy = ModelAccessFailure;
            if (localCopy != null) localCopy(this, e);
        }


        private void RaiseResolveNodeParameters([NotNull] UAResolveNodeParametersEventArgs e)
        {
            // Same local copy as above; the handler may change the argument object, which
            // MakeMappingContext reads afterwards.
            var localCopy = ResolveNodeParameters;
            if (localCopy != null) localCopy(this, e);
        }

        #endregion ////////////////////////////////
        #region Private Fields

        #region Client

        [ContractPublicPropertyName("Client")]
        private EasyUAClient _client;

        #endregion

        /// <summary>
        /// Guarded by _serializeMappingContexts. Entries are added but never removed, so one
        /// context lives per endpoint and node pair for the client's lifetime.
        /// </summary>
        [NotNull]
        private readonly Dictionary<UANodeArguments, UAMappingContext>
            _mappingContextDictionary;

        /// <summary>
        /// Guarded by _serializeNodes. Entries are never removed, so each cached node lives as long
        /// as this client.
        /// </summary>
        [NotNull]
        private readonly Dictionary<UANodeArguments, object>
            _nodeDictionary;

        [NotNull]
        private readonly object _serializeMappingContexts;

        [NotNull]
        private readonly object _serializeNodes;


        #endregion

    }
}
