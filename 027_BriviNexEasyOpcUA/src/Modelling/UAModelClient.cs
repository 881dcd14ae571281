using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.Model;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.LiveMapping;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Modelling
{
    #region Auxiliary bindable classes

    //-----------------------------------------------------------------------
    // UA Model Client
    //-----------------------------------------------------------------------

    /// <summary>
    /// UA Model Client.
    /// </summary>
    [BriviNex.BaseLib.Annotations.Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAModelClient
    {
        /// <summary>
        /// Creates the client with the required settings being the defaults.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public UAModelClient()
            : this((UAModel) null, new EasyUAClient())
        {
        }

        #region Private fields

        /// <summary>
        /// Dictionary of mapping contexts by node argument set.
        /// </summary>
        [NotNull]
        private readonly Dictionary<UANodeArguments, UAMappingContext> _mappingContextDictionary =
            new Dictionary<UANodeArguments, UAMappingContext>();

        /// <summary>
        /// Dictionary of nodes of any type by node argument set.
        /// </summary>
        [NotNull]
        private readonly Dictionary<UANodeArguments, object> _nodeDictionary =
            new Dictionary<UANodeArguments, object>();

        /// <summary>
        /// Serialization lock object for mapping contexts.
        /// </summary>
        [NotNull]
        private readonly object _serializeMappingContexts = new object();

        /// <summary>
        /// Serialization lock object for nodes.
        /// </summary>
        [NotNull]
        private readonly object _serializeNodes = new object();

        #endregion

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        /// <param name="modelProvider">Class providing the model of the server to use.</param>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public UAModelClient([NotNull] IUAModelProvider modelProvider)
            : this(new UAModel(modelProvider), DefaultClient)
        {
            // A constructor initializer always runs before the body. The chained constructor
            // therefore receives the provider before this check is reached.
            modelProvider.RequiresNotNull("modelProvider");
        }

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="client">Client all OPC UA operation use.</param>
        public UAModelClient([CanBeNull] UAModel model, [NotNull] EasyUAClient client)
        {
            // The model may be null, meaning no model, but every constructor must leave a non-null
            // Client. The object invariant checks this.
            client.RequiresNotNull("client");

        }

        [Description("The client object that is used for OPC operations.")]
        [NotNull]
        public EasyUAClient Client { get; private set; }

        /// <summary>
        /// A null value means no model. In that case only the GetNode overloads that do not require
        /// a model can be used.
        /// </summary>
        [Description("The OPC-UA information model. A null reference for no model.")]
        [CanBeNull]
        [DefaultValue(null)]
        public UAModel Model { get; private set; }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [NotNull]
        private static EasyUAClient DefaultClient
        {
            get
            {
                // This postcondition promises callers a non-null client, and the not-null
                // invariant on Client relies on that promise.
                ContractUtils.EnsuresNotNullResult<EasyUAClient>();

                return default;
            }
        }

        #region Creating the server model from a local server model

        /// <summary>
        /// Create instance of this class with a default OPC-UA information model for a local simulation server.
        /// </summary>
        [NotNull]
        public static UAModelClient CreateWithServerModel()
        {
            // Callers may rely on a non-null client from this factory.
            ContractUtils.EnsuresNotNullResult<UAModelClient>();

            return default;
        }

        #endregion

        #region Adding and retrieving nodes

        [NotNull]
        private static object CreateNode([NotNull] Type nodeType)
        {
            // The type must be given because the node object is created from it. The result is
            // promised to be non-null.
            nodeType.RequiresNotNull("nodeType");
            ContractUtils.EnsuresNotNullResult<object>();

            return default;
        }

        /// <summary>
        /// Gets node arguments.
        /// </summary>
        /// <param name="endpointDescriptor">The descriptor of the UA server endpoint the node is located on.</param>
        /// <param name="nodeDescriptor">The descriptor of the UA node for which to get the node.</param>
        /// <returns>Node arguments.</returns>
        [NotNull]
        private static UANodeArguments GetNodeArguments([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            #region Code contracts

            endpointDescriptor.RequiresNotNull("endpointDescriptor");
            nodeDescriptor.RequiresNotNull("nodeDescriptor");
            // The null test on the left keeps this precondition from dereferencing a null
            // descriptor, so a null argument is reported by the not-null check above as a
            // null-argument failure. A non-null descriptor whose IsNull is true is rejected here
            // with an ArgumentException. Keep this check after the not-null check.
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull),
                "Node descriptor is a null descriptor.");
            // The result is promised to be non-null. The same endpoint and node pair is meant to
            // give the same key in both dictionaries.
            ContractUtils.EnsuresNotNullResult<object>();

            #endregion

            return default;
        }

        /// <summary>
        /// Adds a node object.
        /// </summary>
        /// <param name="endpointDescriptor">The descriptor of the UA server endpoint the node is located on.</param>
        /// <param name="nodeDescriptor">The descriptor of the UA node for which to add the node.</param>
        /// <param name="node">The object representing the node.</param>
        public void AddNode([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] object node)
        {
            #region Code contracts

            endpointDescriptor.RequiresNotNull("endpointDescriptor");
            nodeDescriptor.RequiresNotNull("nodeDescriptor");
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull),
                "Node descriptor is a null descriptor.");
            // The node object is required. The node descriptor must not be a null descriptor
            // either.
            node.RequiresNotNull("node");

            #endregion

        }

        /// <summary>
        /// Gets a node object that represents a node with specified descriptor.
        /// </summary>
        /// <param name="endpointDescriptor">The descriptor of the UA server endpoint the node is located on.</param>
        /// <param name="nodeDescriptor">The descriptor of the UA node for which to get the node.</param>
        /// <returns>The node object.</returns>
        [NotNull]
        public object GetNode([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
        {
            #region Code contracts

            endpointDescriptor.RequiresNotNull("endpointDescriptor");
            nodeDescriptor.RequiresNotNull("nodeDescriptor");
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull),
                "Node descriptor is a null descriptor.");
            // Only this overload needs a model, because the node type has to be found from it. The
            // parameterless constructor passes a null model, so a client built that way fails here
            // with a state error rather than an argument error. The typed overloads below do not
            // check the model.
            Model.RequiresNotNullState(Resource1.UAModelClient_GetNode_NullModel);
            ContractUtils.EnsuresNotNullResult<object>();

            #endregion

            return default;
        }

        /// <summary>
        /// Gets a node object that represents a node with specified descriptor and node type.
        /// </summary>
        /// <param name="endpointDescriptor">The descriptor of the UA server endpoint the node is located on.</param>
        /// <param name="nodeDescriptor">The descriptor of the UA node for which to get the node.</param>
        /// <param name="nodeType">The type of node object.</param>
        /// <returns>The node object.</returns>
        [NotNull]
        public object GetNode([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] Type nodeType)
        {
            #region Code contracts

            endpointDescriptor.RequiresNotNull("endpointDescriptor");
            nodeDescriptor.RequiresNotNull("nodeDescriptor");
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull),
                "Node descriptor is a null descriptor.");
            nodeType.RequiresNotNull("nodeType");
            // Unlike the overload without a node type, this one does not require a model, because
            // the caller supplies the type.
            ContractUtils.EnsuresNotNullResult<object>();

            #endregion

            return default;
        }

        /// <summary>
        /// Gets a statically typed node object that represents a node with specified descriptor.
        /// </summary>
        /// <typeparam name="T">The class of node object to return.</typeparam>
        /// <param name="endpointDescriptor">The descriptor of the UA server endpoint the node is located on.</param>
        /// <param name="nodeDescriptor">The descriptor of the UA node for which to get the node.</param>
        /// <returns>Statically typed node object.</returns>
        [NotNull]
        public T GetNode<T>([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
            where T : class
        {
            #region Code contracts

            endpointDescriptor.RequiresNotNull("endpointDescriptor");
            nodeDescriptor.RequiresNotNull("nodeDescriptor");
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull),
                "Node descriptor is a null descriptor.");
            // T is limited to reference types, so the non-null result can be given back directly
            // as T.
            ContractUtils.EnsuresNotNullResult<T>();

            #endregion

            return default;
        }

        #endregion

        #region ReadNode method overloads

        /// <summary>
        /// Mark all the values within specified node as not initially read.
        /// This will cause reread of the node value on the next ReadNode method call.
        /// </summary>
        /// <param name="node">The node object.</param>
        public void ReadNode([NotNull] object node)
        {
            #region Code contracts

            // Values are only marked as not yet read. The actual reread happens on the next
            // ReadNode call.
            node.RequiresNotNull("node");

            #endregion

        }

        /// <summary>
        /// Mark all the values within specified node with specified subscription tag as not initially read.
        /// </summary>
        /// <param name="modellingTag">The subscription tag.</param>
        /// <param name="node">The node object.</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "modelling")]
        public void ReadNode([NotNull] object node, [NotNull] string modellingTag)
        {
            #region Code contracts

            node.RequiresNotNull("node");
            // IsNullOrEmpty rejects both null and the empty string. Either case raises
            // ArgumentException, not ArgumentNullException.
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(modellingTag),
                "The modelling tag must not be null or an empty string.");

            #endregion

        }

        /// <summary>
        /// Mark all the values within specified node with subscription tag
        /// that evaluates to true as not initially read.
        /// </summary>
        /// <param name="modellingTagsPredicate">A predicate to check the subscription tags.</param>
        /// <param name="node">The node object.</param>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "modelling")]
        public void ReadNode([NotNull] object node, [NotNull] Predicate<IEnumerable<string>> modellingTagsPredicate)
        {
            #region Code contracts

            node.RequiresNotNull("node");
            // The predicate receives the whole collection of tags attached to a value, not one tag
            // at a time. Only values for which it returns true are marked.
            modellingTagsPredicate.RequiresNotNull("modellingTagsPredicate");

            #endregion

        }

        #endregion

        #region SubscribeNode method overloads

        /// <summary>
        /// Sets state of all values within specified node as subscribed.
        /// </summary>
        /// <param name="active">True to set the state as subscribed.
        /// false to set the state as not subscribed.</param>
        /// <param name="node">The object representing the node.</param>
        public void SubscribeNode(bool active, [NotNull] object node)
        {
            #region Code contracts

            // The flag and the node apply to every value within the node, with no filtering by
            // tag.
            node.RequiresNotNull("node");

            #endregion

        }

        /// <summary>
        /// Sets the state of all values within specified node that have specified subscription tag.
        /// </summary>
        /// <param name="active">True to set the state as subscribed;
        /// false to set the state as not subscribed.</param>
        /// <param name="node">The object representing the node.</param>
        /// <param name="modellingTag">The subscription tag.</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "modelling")]
        public void SubscribeNode(bool active, [NotNull] object node, [NotNull] string modellingTag)
        {
            #region Code contracts

            node.RequiresNotNull("node");
            // A null or empty tag is rejected here with the same ArgumentException, so an empty
            // string cannot be used to select untagged values.
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(modellingTag),
                "The modelling tag must not be null or an empty string.");

            #endregion

        }

        /// <summary>
        /// Sets the state of all members within specified node whose subscription tag causes
        /// specified predicate to be true.
        /// </summary>
        /// <param name="active">True to set the state as subscribed;
        /// false to set the state as not subscribed.</param>
        /// <param name="node">The object representing the node.</param>
        /// <param name="modellingTagsPredicate">A predicate to check the subscription tags.</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "modelling")]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        public void SubscribeNode(bool active, [NotNull] object node, [NotNull] Predicate<IEnumerable<string>> modellingTagsPredicate)
        {
            #region Code contracts

            node.RequiresNotNull("node");
            modellingTagsPredicate.RequiresNotNull("modellingTagsPredicate");

            #endregion

        }

        #endregion

        #region WriteNode method overloads

        /// <summary>
        /// Writes all values within specified node to their respective server side item.
        /// </summary>
        /// <param name="node">The object representing the node.</param>
        public void WriteNode([NotNull] object node)
        {
            #region Code contracts

            // Every value in the node is written, whatever its tag.
            node.RequiresNotNull("node");

            #endregion

        }

        /// <summary>
        /// Writes all values within specified node
        /// that have specified subscription tag
        /// to their respective server side items.
        /// </summary>
        /// <param name="node">The object representing the node.</param>
        /// <param name="modellingTag">The subscription tag.</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "modelling")]
        public void WriteNode([NotNull] object node, [NotNull] string modellingTag)
        {
            #region Code contracts

            node.RequiresNotNull("node");
            // The same tag rule applies to writes. A null or empty tag never reaches the write
            // step.
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(modellingTag),
                "The modelling tag must not be null or an empty string.");

            #endregion

        }

        /// <summary>
        /// Writes all values within specified node whose subscription tag causes
        /// specified predicate to be true to their respective server side items.
        /// </summary>
        /// <param name="node">The object representing the node.</param>
        /// <param name="modellingTagsPredicate">A predicate to check the subscription tags.</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "modelling")]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        public void WriteNode([NotNull] object node, [NotNull] Predicate<IEnumerable<string>> modellingTagsPredicate)
        {
            #region Code contracts

            node.RequiresNotNull("node");
            modellingTagsPredicate.RequiresNotNull("modellingTagsPredicate");

            #endregion

        }

        #endregion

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

        #region Protected event source methods

        /// <summary>
        /// The suppressed warning concerns argument validation in an externally visible method. A
        /// protected method can be reached from derived classes in other assemblies, which is why
        /// the body checks its own arguments.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected void MapperOnUpdateFailure(
            [NotNull] object sender, [NotNull] MappingUpdateFailureEventArgs mappingUpdateFailureEventArgs)
        {
            #region Code contracts

            sender.RequiresNotNull("sender");
            mappingUpdateFailureEventArgs.RequiresNotNull("mappingUpdateFailureEventArgs");

            #endregion
        }

        #endregion

        /// <summary>
        /// Method used by property serialization.
        /// </summary>
        /// <returns>True to serialize this property; false to not serialize it.</returns>
        protected bool ShouldSerializeClient()
        {
            // This follows the designer convention ShouldSerialize plus the property name. Client
            // is persisted only when it is not the default client, so a default-constructed client
            // writes nothing for this property.
            return Client != DefaultClient;
        }

        #region Private implementation

        [NotNull]
        private UAClientMapper Mapper { get; set; }

        /// <summary>
        /// All three arguments are required. The check compares an existing context with the node
        /// it is expected to describe.
        /// </summary>
        private void AssertMappingContext([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor, [NotNull] UAMappingContext mappingContext)
        {
            #region Code contracts

            endpointDescriptor.RequiresNotNull("endpointDescriptor");
            nodeDescriptor.RequiresNotNull("nodeDescriptor");
            mappingContext.RequiresNotNull("mappingContext");

            #endregion
        }

        /// <summary>
        /// Gets the mapping context for specified node.
        /// </summary>
        /// <param name="endpointDescriptor">The descriptor of the UA server endpoint the node is located on.</param>
        /// <param name="nodeDescriptor">The node descriptor to get the mapping context for.</param>
        /// <returns>Mapping context for specified node.</returns>
        [NotNull]
        private UAMappingContext GetMappingContext([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            #region Code contracts

            endpointDescriptor.RequiresNotNull("endpointDescriptor");
            nodeDescriptor.RequiresNotNull("nodeDescriptor");
            // Callers may rely on getting a context back, never null. The dictionary of contexts
            // is keyed by node arguments, which combine the endpoint and the node.
            ContractUtils.EnsuresNotNullResult<UAMappingContext>();

            #endregion

            return default;
        }

        /// <summary>
        /// Makes a mapping context for specified node.
        /// </summary>
        [NotNull]
        private UAMappingContext MakeMappingContext([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            #region Code contracts

            endpointDescriptor.RequiresNotNull("endpointDescriptor");
            nodeDescriptor.RequiresNotNull("nodeDescriptor");
            // The result must not be null, which holds for every node this method is asked to
            // handle.
            ContractUtils.EnsuresNotNullResult<UAMappingContext>();

            #endregion

            return default;
        }

        /// <summary>
        /// Makes a node of specified type for specified endpoint UA node.
        /// </summary>
        /// <param name="endpointDescriptor">The descriptor of the UA server endpoint the node is located on.</param>
        /// <param name="nodeDescriptor">The descriptor of the UA node for which to get the node.</param>
        /// <param name="nodeType">The type of node object.</param>
        [NotNull]
        private object MakeNode([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
                                [NotNull] Type nodeType)
        {
            #region Code contracts

            endpointDescriptor.RequiresNotNull("endpointDescriptor");
            nodeDescriptor.RequiresNotNull("nodeDescriptor");
            // The same descriptor rule as the public overloads applies here, so internal callers
            // cannot pass a null descriptor.
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull),
                "Node descriptor is a null descriptor.");
            nodeType.RequiresNotNull("nodeType");
            ContractUtils.EnsuresNotNullResult<object>();

            #endregion

            return default;
        }

        /// <summary>
        /// Maps a node of specified type for specified endpoint UA node.
        /// </summary>
        /// <param name="endpointDescriptor">The descriptor of the UA server endpoint the node is located on.</param>
        /// <param name="nodeDescriptor">The descriptor of the UA node for which to get the node.</param>
        /// <param name="nodeType">The type of node object.</param>
        [NotNull]
        private object MapNode([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
                               [NotNull] Type nodeType)
        {
            #region Code contracts

            endpointDescriptor.RequiresNotNull("endpointDescriptor");
            nodeDescriptor.RequiresNotNull("nodeDescriptor");
            // Mapping applies the same preconditions as making a node. A null descriptor is
            // rejected before any mapping is attempted.
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull),
                "Node descriptor is a null descriptor.");
            nodeType.RequiresNotNull("nodeType");
            ContractUtils.EnsuresNotNullResult<object>();

            #endregion

            return default;
        }

        [NotNull]
        private object MapperDeferredMapNode([NotNull] UAMappingContext mappingContext, [NotNull] Type nodeType)
        {
            #region Code contracts

            mappingContext.RequiresNotNull("mappingContext");
            // A deferred mapping needs both descriptors already stored in the context. A context
            // built without either of them is rejected before mapping starts.
            Contract.Requires(mappingContext.EndpointDescriptor != null);
            Contract.Requires(mappingContext.NodeDescriptor != null);
            nodeType.RequiresNotNull("nodeType");
            ContractUtils.EnsuresNotNullResult<object>();

            #endregion

            return default;
        }

        #endregion

        #region Instance invariant

        /// <summary>
        /// Under runtime contract checking these conditions are verified at the exit of every
        /// public member. Every constructor must therefore set Client and Mapper before it returns.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(_mappingContextDictionary != null);
            Contract.Invariant(_nodeDictionary != null);
            Contract.Invariant(_serializeMappingContexts != null);
            Contract.Invariant(_serializeNodes != null);
            Contract.Invariant(Client != null);
            // Mapper is private and is declared not null, so nothing outside this class can
            // replace it with null.
            Contract.Invariant(Mapper != null);
        }

        #endregion

        #region Event source methods

        /// <summary>
        /// The arguments must not be null before the event is raised, so handlers never receive
        /// null event data.
        /// </summary>
        private void RaiseModelAccessFailure([NotNull] UAModelAccessFailureEventArgs e)
        {
            #region Code contracts

            e.RequiresNotNull("e");

            #endregion

        }

        /// <summary>
        /// Handlers of the parameter-resolution event can rely on non-null arguments.
        /// </summary>
        private void RaiseResolveNodeParameters([NotNull] UAResolveNodeParametersEventArgs e)
        {
            #region Code contracts

            e.RequiresNotNull("e");

            #endregion

        }
        #endregion
    }

    #endregion

    #region Exception classes

    //-----------------------------------------------------------------------
    // UAModellingException
    //-----------------------------------------------------------------------

    /// <summary>
    /// An exception in OPC-UA modelling.
    /// </summary>
    [Serializable]
    [ComDefaultInterface(typeof(_Exception))]
    [Guid("3D3215C5-3253-4116-82C9-B4B2EA17A5C6")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Description("An exception in OPC-UA modelling.")]
    [ComVisible(true)]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modelling")]
    [ClassInterface(ClassInterfaceType.None)]
    [SuppressMessage("BriviNex.Interoperability", "CX1409:NewComVisibleInterface")]
    public class UAModellingException : Exception
    {
        public UAModellingException()
        {
        }

        public UAModellingException([NotNull, LocalizationRequired] string message)
            : base(message)
        {
            // The message is required and is marked for localization. The parameterless
            // constructor is the way to create this exception without a message.
            message.RequiresNotNull("message");

        }

        public UAModellingException([NotNull, LocalizationRequired] string message, [CanBeNull] Exception innerException)
            : base(message, innerException)
        {
            message.RequiresNotNull("message");

        }

        /// <summary>
        /// The protected serialization constructor lets a serialized exception be rebuilt, for
        /// example when it crosses an application domain. Derived classes can chain to it.
        /// </summary>
        protected UAModellingException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // This check runs after the base constructor has already read from info, because the
            // base initializer executes first.
            info.RequiresNotNull("info");

        }
    }

    //-----------------------------------------------------------------------
    // UAModelClientException
    //-----------------------------------------------------------------------

    /// <summary>
    /// An exception arising in OPC-UA model client.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Serializable]
    [Description("An exception arising in OPC-UA model client.")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(_Exception))]
    [Guid("6B87C067-8FB0-4C92-B28E-CB253135EBAB")]
    [ClassInterface(ClassInterfaceType.None)]
    [SuppressMessage("BriviNex.Interoperability", "CX1409:NewComVisibleInterface")]
    public class UAModelClientException : Exception
    {
        public UAModelClientException()
        {
        }

        public UAModelClientException([NotNull, LocalizationRequired] string message)
            : base(message)
        {
            // The same rule applies as for the modelling exception: a message is required here and
            // is marked for localization.
            message.RequiresNotNull("message");

        }

        public UAModelClientException([NotNull, LocalizationRequired] string message, [CanBeNull] Exception innerException)
            : base(message, innerException)
        {
            message.RequiresNotNull("message");

        }

        protected UAModelClientException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // A derived type must chain to this constructor to stay deserializable, since the type
            // is marked Serializable.
            info.RequiresNotNull("info");

        }
    }

    #endregion
}
