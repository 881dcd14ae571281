using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.Reflection;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// A client mapper for OPC Unified Architecture (OPC-UA) specifications.
    /// Provides a functionality to map an object to entities in OPC-UA domain.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ToolboxItem(false)]
    [Description("A client mapper for OPC Unified Architecture (OPC-UA) specifications. "+
        "Provides a functionality to map an object to entities in OPC-UA domain.")]
    [Designable]
    public class UAClientMapper: AbstractMapper
    {
        #region Construction

        /// <summary>
        /// Creates an instance using default values of constructor arguments.
        /// </summary>
        /// <remarks>
        /// Property <see cref="DefaultClient"/> is used for the client argument.
        /// Static members <see cref="DefaultMappingProvider"/> and <see cref="DefaultMappingContextTemplate"/>
        /// are used for mappingProvider and mappingContext arguments.
        /// No further validations are performed with the arguments passed.
        /// </remarks>
        public UAClientMapper()
            : this(DefaultClient, DefaultMappingProvider, DefaultMappingContextTemplate)
        {
        }

        /// <summary>
        /// Creates an instance using a default client and other mapping context template specifications.
        /// </summary>
        /// <param name="mappingContextTemplate">A mapping context template this instance will use when
        /// mapping. To use static <see cref="DefaultMappingContextTemplate"/>, pass <b>null</b>. </param>
        /// <remarks>
        /// Property <see cref="DefaultClient"/> is used for the client argument.
        /// <see cref="DefaultMappingProvider"/>
        /// is used for mappingProvider argument.
        /// No further validations are performed with the arguments passed.
        /// </remarks>
        public UAClientMapper([CanBeNull] UAMappingContext mappingContextTemplate)
            : this(DefaultClient, DefaultMappingProvider, mappingContextTemplate)
        {
        }

        /// <summary>
        /// Creates an instance using a specific client object and default values of other constructor arguments.
        /// </summary>
        /// <param name="client">A client object this instance will use when making OPC calls.</param>
        /// <exception cref="ArgumentNullException">
        /// <para>Argument <paramref name="client"/> has a <b>null</b> value.</para>
        /// </exception>
        /// <remarks>
        /// <see cref="DefaultMappingProvider"/>
        /// and <see cref="DefaultMappingContextTemplate"/> are used for
        /// mappingProvider and mappingContext arguments. No further validations are performed with the arguments passed.
        /// </remarks>
        public UAClientMapper([NotNull] EasyUAClient client)
            : this(client, DefaultMappingProvider, DefaultMappingContextTemplate)
        {
            // This check runs only after the chained constructor has already checked client. It
            // repeats the precondition so this overload states its own contract.
            ContractUtils.RequiresNotNull(client, "client");
        }

        /// <summary>
        /// Creates an instance using a specific client object and mapping context template.
        /// </summary>
        /// <param name="client"> A client object this mapper will use when making OPC calls.</param>
        /// <param name="mappingContextTemplate"> A mapping context template this instance will use when
        /// mapping. To use static <see cref="DefaultMappingContextTemplate"/>, pass <b>null</b>. </param>
        /// <exception cref="ArgumentNullException">
        /// <para>Argument <paramref name="client"/> has a <b>null</b> value.</para>
        /// </exception>
        public UAClientMapper([NotNull] EasyUAClient client, [CanBeNull] UAMappingContext mappingContextTemplate)
            : this(client, DefaultMappingProvider, mappingContextTemplate)
        {
            ContractUtils.RequiresNotNull(client, "client");
        }

        /// <summary>
        /// Creates an instance using specific values for all constructor arguments.
        /// </summary>
        /// <param name="client">A client object this instance will use when making OPC calls. </param>
        /// <param name="mappingProvider">A mapping provider from which this instance will get its mappings.</param>
        /// <param name="mappingContextTemplate">A mapping context template this instance will use when
        /// mapping. To use static <see cref="DefaultMappingContextTemplate"/>, pass <b>null</b>.</param>
        /// <exception cref="ArgumentNullException">
        /// <para>Argument <paramref name="client"/> has a <b>null</b> value.</para>
        /// <para>Argument <paramref name="mappingProvider"/> has a <b>null</b> value.</para>
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientMapper([NotNull] EasyUAClient client, [NotNull] UAMappingProvider mappingProvider,
            [CanBeNull] UAMappingContext mappingContextTemplate)
            : base(mappingProvider, mappingContextTemplate)
        {
            // The base constructor has already received mappingProvider before these checks run. A
            // null provider is therefore seen by the base first.
            ContractUtils.RequiresNotNull(client, "client");
            ContractUtils.RequiresNotNull(mappingProvider, "mappingProvider");
            // The Client setter is bypassed here. No subscriptions can exist during construction,
            // so the subscription-count rule does not apply.
            _client = client;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a static default client object.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// <para>Property is set to a value that is <b>null</b>.</para>
        /// </exception>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public static EasyUAClient DefaultClient
        {
            get
            {
                // _defaultClient starts as EasyUAClient.SharedInstance and can only be set to
                // non-null values.
                ContractUtils.EnsuresNotNullResult<EasyUAClient>();
                return _defaultClient;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _defaultClient = value;
            }
        }

        /// <summary>
        /// Gets a static shared instance of the mapper that is already prepared for immediate use. Experimental.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public static UAClientMapper SharedInstance
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAClientMapper>();

                // The shared instance is created lazily on first access without locking.
                // Concurrent first calls may each create an instance, and only the last assignment
                // is kept.
                if (_sharedInstance == null)
                    _sharedInstance = new UAClientMapper();
                return _sharedInstance;
            }
        }

        /// <summary>
        /// Gets or sets a static default mapping provider.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// <para>Property is set to a value that is <b>null</b>.</para>
        /// </exception>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public static UAMappingProvider DefaultMappingProvider
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAMappingProvider>();
                return _defaultMappingProvider;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _defaultMappingProvider = value;
            }
        }

        /// <summary>
        /// Gets or sets a static default mapping context.
        /// </summary>
        /// <remarks>
        /// Mapping context specifies information needed for the mapping of client objects.
        /// This static property is used when mapping context argument of a constructor is a null reference.
        /// </remarks>
        [CanBeNull]
        public static UAMappingContext DefaultMappingContextTemplate
        {
            // Null is allowed here. The constructors pass this value through as their template,
            // and in that case the base receives a null template.
            get { return _defaultMappingContextTemplate; }
            set { _defaultMappingContextTemplate = value; }
        }

        /// <summary>
        /// Gets or sets the client object that this mapper uses to make OPC operations.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        [Browsable(false)]
        [Description("The client object that this mapper uses to make OPC operations.")]
        public EasyUAClient Client
        {
            [ContractRuntimeIgnored]
            get { ContractUtils.EnsuresNotNullResult<EasyUAClient>(); return _client; }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                // Swapping the client while items are subscribed would leave those subscriptions
                // on the old client. Setting the same client again is still allowed.
                Contract.Requires<InvalidOperationException>((value == Client) || (SubscribedMonitoredItemCount == 0),
                    "Cannot change the client object in the OPC-UA mapper while there are monitored items " +
                    "subscribed to by the mapper.");
                _client = value;
            }
        }

        /// <summary>
        /// Gets or sets the delegate for the method to be called to obtain the object corresponding
        /// to an OPC-UA node.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [CanBeNull]
        [Browsable(false)]
        public Func<UAMappingContext, Type, object> DeferredMapNodeFunction
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the fastest sampling interval allowed by this mapper.
        /// </summary>
        [DefaultValue(0)]
        [Description("The fastest sampling interval allowed by this mapper.")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int FastestSamplingInterval
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the mapping context used as a template to create mapping contexts for the individual mappings.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        [Browsable(false)]
        public UAMappingContext MappingContextTemplate
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAMappingContext>();
                // The cast assumes the base stored a UAMappingContext. Assigning any other context
                // type through the base would throw InvalidCastException here.
                return (UAMappingContext) _mappingContextTemplate;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _mappingContextTemplate = value;
            }
        }

        /// <summary>
        /// Gets the mapping provider from which the mapper gets its mappings.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Browsable(false)]
        [NotNull]
        public UAMappingProvider MappingProvider
        {
            // The cast relies on the constructor, which always passes a UAMappingProvider to the
            // base.
            get { ContractUtils.EnsuresNotNullResult<UAMappingProvider>(); return (UAMappingProvider) _mappingProvider; }
        }

        /// <summary>
        /// Gets the current number of active monitored item subscriptions.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Browsable(false)]
        public int SubscribedMonitoredItemCount { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Reads values from OPC-UA nodes corresponding to all active data mappings.
        /// </summary>
        public void Read()
        {
            Read(Mappings);
        }

        /// <summary>
        /// Subscribes to monitored items for the values from OPC-UAnodes corresponding to all active data mappings,
        /// or unsubscribes from monitored items if they were already subscribed.
        /// </summary>        
        public void Subscribe(bool active)
        {
            // Subscribe(true) subscribes the current mappings, and Subscribe(false) unsubscribes
            // them.
            Subscribe(active, Mappings);
        }

        /// <summary>
        /// Writes values to OPC-UA nodes corresponding to all active data mappings.
        /// </summary>
        public void Write()
        {
            Write(Mappings);
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Gets or sets the option of this mapper.
        /// </summary>
        [NotNull]
        internal string OptionName
        {
            private get;
            set;
        }

        /// <summary>
        /// Gets an object that can be used to synchronize internal states.
        /// </summary>
        [NotNull]
        protected object Serialize
        {
            // This lock object is created with the instance and is never replaced.
            get { ContractUtils.EnsuresNotNullResult<object>(); return _serialize; }
        }

        /// <summary>
        /// Returns the client object.
        /// </summary>
        /// <returns>The client object.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [NotNull]
        protected EasyUAClient GetLicensedClient()
        {
            ContractUtils.EnsuresNotNullResult<EasyUAClient>();
            // The configured client is returned as is, with no further check.
            return Client;
        }

        /// <summary>
        /// Maps the client object to yet undefined nodes of its file space within the current mapping context.
        /// </summary>
        /// <param name="mappingContext">
        /// A value that specifies information needed for the mapping of client objects.
        /// </param>
        /// <param name="nodeType">The required type corresponding to the node to be mapped.</param>
        /// <exception cref="ArgumentNullException">
        /// <para><paramref name="mappingContext"/> is a null reference.</para>
        /// <para><paramref name="nodeType"/> is a null reference.</para>
        /// </exception>
        /// <returns>The requested object.</returns>
        [NotNull]
        internal object DeferredMapNode([NotNull] UAMappingContext mappingContext, [NotNull] Type nodeType)
        {
            ContractUtils.RequiresNotNull(mappingContext, "mappingContext");
            ContractUtils.RequiresNotNull(nodeType, "nodeType");
            ContractUtils.EnsuresNotNullResult<object>();
            // DeferredMapNodeFunction is nullable, but this call assumes it has been set. If it is
            // null, invoking it throws NullReferenceException.
            Contract.Assume(DeferredMapNodeFunction != null);
            return DeferredMapNodeFunction(mappingContext, nodeType);
        }

        /// <summary>
        /// Creates arguments for subscribing to monitored items by the supplied monitoring subscription cache.
        /// </summary>
        /// <param name="dataMappingSource">A data mapping source object to create the subscription arguments.</param>
        [NotNull]
        private EasyUAMonitoredItemArguments CreateMonitoredItemSubscriptionArguments(
            [NotNull] UAClientDataMappingSource dataMappingSource)
        {
            ContractUtils.RequiresNotNull(dataMappingSource, "dataMappingSource");
            // The mapping source must carry monitoring parameters, subscription parameters and a
            // non-null node descriptor. Otherwise the arguments would describe no item to monitor.
            Contract.Requires<ArgumentException>(dataMappingSource.MonitoringParameters != null,
                "Monitoring parameters of the OPC-UA data mapping source must not be null when creating monitored item subscription arguments.");
            Contract.Requires<ArgumentException>(dataMappingSource.SubscriptionParameters != null,
                "Subscription parameters of the OPC-UA data mapping source must not be null when creating monitored item subscription arguments.");
            Contract.Requires<ArgumentException>(!dataMappingSource.NodeDescriptor.IsNull,
                "Node descriptor of the OPC-UA mapping source must not be a null descriptor when creating monitored item subscription arguments.");
            ContractUtils.EnsuresNotNullResult<EasyUAMonitoredItemArguments>();

            var monitoringParameters0 = dataMappingSource.MonitoringParameters;
            Contract.Assume(monitoringParameters0 != null);

            var endpointDescriptor = dataMappingSource.EndpointDescriptor;

            // The first argument is null, so no state object is attached to the monitored item.
            // Attribute, index range and subscription parameters are copied from the mapping
            // source after construction.
            var subscriptionArguments = new EasyUAMonitoredItemArguments(null, endpointDescriptor,
                dataMappingSource.NodeDescriptor, monitoringParameters0);

            subscriptionArguments.AttributeId = dataMappingSource.AttributeId;
            subscriptionArguments.IndexRangeList = dataMappingSource.IndexRangeList;
            subscriptionArguments.SubscriptionParameters = dataMappingSource.SubscriptionParameters;

            return subscriptionArguments;
        }

        /// <summary>
        /// Contract class invariant.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private static void ClassInvariant()
        {
            // The static defaults start from the shared client and provider instances, and their
            // setters reject null, so these invariants always hold.
            Contract.Invariant(_defaultClient != null);
            Contract.Invariant(_defaultMappingProvider != null);
        }

        /// <summary>
        /// Contract object invariant.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // OptionName is covered by this invariant, but no constructor shown here assigns it.
            // It must be set before the invariant is checked.
            Contract.Invariant(OptionName != null);
            Contract.Invariant(_client != null);
            Contract.Invariant(_serialize != null);
        }

        /// <summary>
        /// Processes <see cref="UAClientDataMapping"/> instances that are marked for reading.
        /// </summary>
        /// <param name="operationContext">An operation context to process.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void ProcessReads([NotNull] UAClientOperationContext operationContext)
        {
            ContractUtils.RequiresNotNull(operationContext, "operationContext");
        }

        /// <summary>
        /// Processes <see cref="UAClientDataMapping"/> instances that are marked for subscribing.
        /// </summary>
        /// <param name="operationContext">An operation context to process.</param>
        private void ProcessSubscribes([NotNull] UAClientOperationContext operationContext)
        {
            ContractUtils.RequiresNotNull(operationContext, "operationContext");
        }

        private void ProcessUnsubscribes([NotNull] UAClientOperationContext operationContext)
        {
            ContractUtils.RequiresNotNull(operationContext, "operationContext");
        }

        /// <summary>
        /// Processes group of <see cref="UAClientDataMapping"/> instances that are marked for writing.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void ProcessWriteMappings([NotNull] UAClientDataMappingSource dataMappingSource,
            [CanBeNull] UAClientDataMapping attributeDataMapping,
            [CanBeNull] UAClientDataMapping valueMapping,
            [CanBeNull] UAClientDataMapping sourceTimestampMapping,
            [CanBeNull] UAClientDataMapping sourceTimestampLocalMapping,
            [CanBeNull] UAClientDataMapping serverTimestampMapping,
            [CanBeNull] UAClientDataMapping serverTimestampLocalMapping,
            [CanBeNull] UAClientDataMapping statusCodeMapping,
            [NotNull] List<UAClientDataMapping> dataMappings,
            [NotNull] List<UAWriteValueArguments> writeValueArgumentsList,
            [NotNull] List<UAWriteArguments> writeArgumentsList)
        {
            ContractUtils.RequiresNotNull(dataMappingSource, "dataMappingSource");
            ContractUtils.RequiresNotNull(dataMappings, "dataMappings");
            ContractUtils.RequiresNotNull(writeValueArgumentsList, "writeValueArgumentsList");
            ContractUtils.RequiresNotNull(writeArgumentsList, "writeArgumentsList");
            // At most one of the UTC and local mappings may be given for each timestamp, so the
            // written timestamp has a single source.
            Contract.Requires((sourceTimestampMapping == null) || (sourceTimestampLocalMapping == null));
            Contract.Requires((serverTimestampMapping == null) || (serverTimestampLocalMapping == null));
        }

        /// <summary>
        /// Processes <see cref="UAClientDataMapping"/> instances that are marked for writing.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void ProcessWrites([NotNull] UAClientOperationContext operationContext)
        {
            ContractUtils.RequiresNotNull(operationContext, "operationContext");
        }

        /// <summary>
        /// Collects the data mapping instances that connect to the individual derived property members
        /// where the write property is the same.
        /// </summary>
        /// <param name="dataMappings">A mapping instances to collect write mappings from.</param>
        /// <param name="attributeDataMapping">OUT: Corresponding data mapping for the "Attribute" property.</param>
        /// <param name="valueMapping">OUT: Corresponding data mapping for the "Value" property.</param>
        /// <param name="serverTimestampMapping">OUT: Corresponding data mapping for the "ServerTimestamp" property.</param>
        /// <param name="serverTimestampLocalMapping">OUT: Corresponding data mapping for the "ServerTimestampLocal" property.</param>
        /// <param name="sourceTimestampMapping">OUT: Corresponding data mapping for the "SourceTimestamp" property.</param>
        /// <param name="sourceTimestampLocalMapping">OUT: Corresponding data mapping for the "SourceTimestampLocal" property.</param>
        /// <param name="statusCodeMapping">OUT: Corresponding data mapping for the "StatusCode" property.</param>
        private static void CollectWriteMappings([NotNull] List<UAClientDataMapping> dataMappings,
            [CanBeNull] out UAClientDataMapping attributeDataMapping,
            [CanBeNull] out UAClientDataMapping valueMapping,
            [CanBeNull] out UAClientDataMapping serverTimestampMapping,
            [CanBeNull] out UAClientDataMapping serverTimestampLocalMapping,
            [CanBeNull] out UAClientDataMapping sourceTimestampMapping,
            [CanBeNull] out UAClientDataMapping sourceTimestampLocalMapping,
            [CanBeNull] out UAClientDataMapping statusCodeMapping)
        {
            ContractUtils.RequiresNotNull(dataMappings, "dataMappings");
            // Every out value starts as null, so a caller can test for null to see which members
            // are absent.
            attributeDataMapping = null;
            valueMapping = null;
            sourceTimestampMapping = null;
            sourceTimestampLocalMapping = null;
            serverTimestampMapping = null;
            serverTimestampLocalMapping = null;
            statusCodeMapping = null;
            // If several mappings share an attribute name, the last one in the list wins. Names
            // that match no case are ignored and leave their out values null.
            foreach (var dataMapping in dataMappings){
                switch (dataMapping.LinkingTarget.AttributeName)
                {
                    case ValueAttributes.Value:
                        valueMapping = dataMapping;
                        break;
                    case ValueAttributes.SourceTimestamp:
                        sourceTimestampMapping = dataMapping;
                        break;
                    case ValueAttributes.SourceTimestampLocal:
                        sourceTimestampLocalMapping = dataMapping;
                        break;
                    case ValueAttributes.ServerTimestamp:
                        serverTimestampMapping = dataMapping;
                        break;
                    case ValueAttributes.ServerTimestampLocal:
                        serverTimestampLocalMapping = dataMapping;
                        break;
                    case ValueAttributes.StatusCode:
                        statusCodeMapping = dataMapping;
                        break;
                    // The "Attribute" name is matched as a literal, not through ValueAttributes.
                    case "Attribute":
                        attributeDataMapping = dataMapping;
                        break;
                }
            }
        }

        /// <summary>
        /// Obtains write value arguments from data mapping source and data mappings.
        /// </summary>
        /// <param name="dataMappingSource">A data mapping source to obtain its data from.</param>
        /// <param name="valueMapping">A data mapping to obtain write value arguments from.</param>
        /// <param name="state">An state to process.</param>
        /// <returns>Converted write value arguments.</returns>
        [NotNull]
        private static UAWriteValueArguments ObtainWriteValueArguments([NotNull] UAClientDataMappingSource dataMappingSource,
            [NotNull] UAClientDataMapping valueMapping, [CanBeNull] object state)
        {
            ContractUtils.RequiresNotNull(dataMappingSource, "dataMappingSource");
            ContractUtils.RequiresNotNull(valueMapping, "valueMapping");
            Contract.Requires<ArgumentException>(valueMapping.LinkingTarget != null,
                "Linking target of the OPC-UA data mapping must not be null when obtaining write value arguments.");
            ContractUtils.EnsuresNotNullResult<UAWriteValueArguments>();

            var valueMemberType = valueMapping.LinkingTarget.MemberType;

            Contract.Assume(valueMemberType != null);

            var value = valueMapping.Value;
            // The mapped value is converted to the declared member type before it is written. An
            // inconvertible value fails inside ReflectionUtils.
            var convertedValue = ReflectionUtils.ConvertNonGenericValue(value, valueMemberType);
            return new UAWriteValueArguments(dataMappingSource.EndpointDescriptor,
                dataMappingSource.NodeDescriptor,
                dataMappingSource.AttributeId,
                convertedValue,
                dataMappingSource.IndexRangeList);
        }

        /// <summary>
        /// Obtains write arguments from data mapping source and data mappings.
        /// </summary>
        /// <param name="dataMappingSource">A data mapping source to obtain its data from.</param>
        /// <param name="attributeDataMapping">A data mapping to obtain write arguments from.</param>
        /// <param name="state">An state to process.</param>
        /// <returns>Converted write arguments.</returns>
        [NotNull]
        private static UAWriteArguments ObtainWriteArguments([NotNull] UAClientDataMappingSource dataMappingSource,
            [NotNull] UAClientDataMapping attributeDataMapping, [CanBeNull] object state)
        {
            ContractUtils.RequiresNotNull(dataMappingSource, "dataMappingSource");
            ContractUtils.RequiresNotNull(attributeDataMapping, "attributeDataMapping");
            Contract.Requires<ArgumentException>(attributeDataMapping.LinkingTarget != null,
                "Linking target of the OPC-UA data mapping must not be null when obtaining write arguments.");
            ContractUtils.EnsuresNotNullResult<UAWriteArguments>();
            // The attribute mapping has no member type of its own. Its value is converted to
            // object and passed through as is.
            var attributeMemberType = typeof (object);
            Contract.Assume(attributeMemberType != null);
            var value = attributeDataMapping.Value;
            var convertedValue = ReflectionUtils.ConvertNonGenericValue(value, attributeMemberType);
            return new UAWriteArguments(dataMappingSource.EndpointDescriptor,
                dataMappingSource.NodeDescriptor,
                dataMappingSource.AttributeId,
                convertedValue,
                dataMappingSource.IndexRangeList);
        }

        /// <summary>
        /// Obtains write arguments from data mapping source and data mappings.
        /// </summary>
        /// <param name="dataMappingSource">A data mapping source to obtain its data from.</param>
        /// <param name="valueMapping">A data mapping instance of the "Value" member to obtain write arguments from.</param>
        /// <param name="sourceTimestampMapping">A data mapping instance of the "SourceTimestamp" member to
        /// obtain write arguments from.</param>
        /// <param name="sourceTimestampLocalMapping">A data mapping instance of the "SourceTimestampLocal" member to
        /// obtain write arguments from.</param>
        /// <param name="serverTimestampMapping">A data mapping instance of the "ServerTimestamp" member to
        /// obtain write arguments from.</param>
        /// <param name="serverTimestampLocalMapping">A data mapping instance of the "ServerTimestampLocal" member to
        /// obtain write arguments from.</param>
        /// <param name="statusCodeMapping">A data mapping instance of the "StatusCode" member to obtain write arguments from.</param>
        /// <param name="state">An state to process.</param>
        /// <returns>Converted write arguments.</returns>
        [NotNull]
        private static UAWriteArguments ObtainWriteArguments([NotNull] UAClientDataMappingSource dataMappingSource,
            [NotNull] UAClientDataMapping valueMapping,
            [CanBeNull] UAClientDataMapping sourceTimestampMapping,
            [CanBeNull] UAClientDataMapping sourceTimestampLocalMapping,
            [CanBeNull] UAClientDataMapping serverTimestampMapping,
            [CanBeNull] UAClientDataMapping serverTimestampLocalMapping,
            [NotNull] UAClientDataMapping statusCodeMapping,
            [CanBeNull] object state)
        {
            ContractUtils.RequiresNotNull(dataMappingSource, "dataMappingSource");
            ContractUtils.RequiresNotNull(valueMapping, "valueMapping");
            ContractUtils.RequiresNotNull(statusCodeMapping, "statusCodeMapping");
            Contract.Requires(valueMapping.LinkingTarget != null);
            Contract.Requires((serverTimestampMapping == null) || (serverTimestampMapping.LinkingTarget != null));
            Contract.Requires((serverTimestampLocalMapping == null) || (serverTimestampLocalMapping.LinkingTarget != null));
            Contract.Requires((sourceTimestampMapping == null) || (sourceTimestampMapping.LinkingTarget != null));
            Contract.Requires((sourceTimestampLocalMapping == null) || (sourceTimestampLocalMapping.LinkingTarget != null));
            
            Contract.Requires(statusCodeMapping.LinkingTarget != null);
            // A source timestamp may come from either the UTC member or the local member, but not
            // from both.
            Contract.Requires((sourceTimestampMapping == null) || (sourceTimestampLocalMapping == null));
            Contract.Requires((serverTimestampMapping == null) || (serverTimestampLocalMapping == null));
            ContractUtils.EnsuresNotNullResult<UAWriteArguments>();

            var valueMemberType = valueMapping.LinkingTarget.MemberType;
            // The member types of the "Local" timestamp mappings are read here. The non-local source
            // and server timestamp mappings are converted further below when present.
            var serverTimestampLocalMemberType = serverTimestampLocalMapping == null
                ? typeof (DateTime)
                : serverTimestampLocalMapping.LinkingTarget.MemberType;
            var sourceTimestampLocalMemberType = sourceTimestampLocalMapping == null
                ? typeof (DateTime)
                : sourceTimestampLocalMapping.LinkingTarget.MemberType;
            var statusCodeMemberType = statusCodeMapping.LinkingTarget.MemberType;

            Contract.Assume(valueMemberType != null);
            Contract.Assume(serverTimestampLocalMemberType != null);
            Contract.Assume(sourceTimestampLocalMemberType != null);
            Contract.Assume(statusCodeMemberType != null);

            var value = valueMapping.Value;
            var convertedValue = ReflectionUtils.ConvertNonGenericValue(value, valueMemberType);
            // When there is no local server timestamp mapping, DateTime.MinValue is converted as a
            // DateTime, and the cast on the next line holds. A mapped member must also convert to
            // a DateTime, or the cast throws.
            var serverTimestampLocal = serverTimestampLocalMapping == null ? DateTime.MinValue :
                serverTimestampLocalMapping.Value;
            var convertedServerTimestampLocal = (DateTime) ReflectionUtils.ConvertNonGenericValue(serverTimestampLocal,
                serverTimestampLocalMemberType);
            // When there is no local source timestamp mapping, DateTime.MinValue and
            // typeof(DateTime) are used in the same way as for the server timestamp above.
            var sourceTimestampLocal = sourceTimestampLocalMapping == null ? DateTime.MinValue :
                sourceTimestampLocalMapping.Value;
            var convertedSourceTimestampLocal = (DateTime) ReflectionUtils.ConvertNonGenericValue(sourceTimestampLocal,
                sourceTimestampLocalMemberType);
            var statusCodeObject = statusCodeMapping.Value;
            var convertedStatusCodeObject = ReflectionUtils.ConvertNonGenericValue(statusCodeObject,
                statusCodeMemberType);
            // The status code member must convert to a boxed int. Any other boxed type makes this
            // unbox throw InvalidCastException.
            var convertedStatusCode = (int) convertedStatusCodeObject;
            var convertedSourceTimestamp = sourceTimestampMapping == null
                ? (convertedSourceTimestampLocal == DateTime.MinValue ? DateTime.MinValue : convertedSourceTimestampLocal.ToUniversalTime())
                : (DateTime) ReflectionUtils.ConvertNonGenericValue(sourceTimestampMapping.Value,
                    sourceTimestampMapping.LinkingTarget.MemberType);
            var convertedServerTimestamp = serverTimestampMapping == null
                ? (convertedServerTimestampLocal == DateTime.MinValue ? DateTime.MinValue : convertedServerTimestampLocal.ToUniversalTime())
                : (DateTime) ReflectionUtils.ConvertNonGenericValue(serverTimestampMapping.Value,
                    serverTimestampMapping.LinkingTarget.MemberType);
            // Source and server timestamps are sent in UTC. DateTime.MinValue stands for "no
            // timestamp" and goes through unchanged, so a missing local mapping never turns into a
            // shifted MinValue when converted to UTC.
            return new UAWriteArguments(dataMappingSource.EndpointDescriptor,
                dataMappingSource.NodeDescriptor,
                dataMappingSource.AttributeId, convertedValue,
                convertedSourceTimestamp,
                convertedServerTimestamp,
                convertedStatusCode,
                false,
                dataMappingSource.IndexRangeList);
        }
        #endregion

        #region Implementation

        // ReSharper disable InconsistentNaming
        /// <summary>
        /// Holds the instance returned by the <see cref="SharedInstance"/> property, once created.
        /// </summary>
        [CanBeNull]
        private static UAClientMapper _sharedInstance;

        /// <summary>
        /// Object that is used for synchronizing access to internals.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly object _serialize = new object();
        /// <summary>
        /// An instance of a property holding an EasyUAClient.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EasyUAClient _client;

        /// <summary>
        /// Holds an instance of a default <see cref="DefaultClient"/> property that is used when
        /// constructor argument is null.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static EasyUAClient _defaultClient = EasyUAClient.SharedInstance;

        /// <summary>
        /// Holds an instance of a default <see cref="DefaultMappingProvider"/> property that is used when
        /// constructor argument is null.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static UAMappingProvider _defaultMappingProvider = UAMappingProvider.SharedInstance;

        /// <summary>
        /// Holds an instance of a default <see cref="DefaultMappingContextTemplate"/> property that is used when
        /// constructor argument is null.
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static UAMappingContext _defaultMappingContextTemplate;

        #endregion
    }
}
