using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Security;
using System.Security.Permissions;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// A client mapper for OPC Unified Architecture (OPC-UA) specifications.
    /// Provides a functionality to map an object to entities in OPC-UA domain.
    /// </summary>
    /// <include file='../../../ExtensionsDocs/BriviNex.EasyOpcUA.LiveMapping.Extensions.xmldoc'
    ///     path='BriviNex.EasyOpcUA.LiveMapping.UAClientMapper/Summary/*'/>
    /// <seealso cref="UAMapping"/>
    [ToolboxItem(false)]
    [Description("A client mapper for OPC Unified Architecture (OPC-UA) specifications. Provides a functionality to map an object to entities in OPC-UA domain.")]
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class UAClientMapper : AbstractMapper
    {
        #region Public Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This constructor initializes the new object with its default configuration.
        /// </para>
        /// <para>
        /// The mapper uses the <see cref="DefaultClient"/>, <see cref="DefaultMappingProvider"/>,
        /// and <see cref="DefaultMappingContextTemplate"/> properties as the default client, client mapping provider,
        /// and client mapping context template, respectively, for the new instance.
        /// </para>
        /// </remarks>
        /// <seealso cref="AbstractMapper.AbstractMapper()"/>
        public UAClientMapper()
            : this(DefaultClient, DefaultMappingProvider, DefaultMappingContextTemplate)
        {
        }

        /// <summary>
        /// Constructor initializes the new object with its default configuration, and assigns <see cref="AbstractMapper.MappingContextTemplate"/> property
        /// to a specified value.
        /// </summary>
        /// <param name='mappingContextTemplate'>
        /// An OPC-UA mapping context template to assign to <see cref="AbstractMapper.MappingContextTemplate"/> property before initialization
        /// is attempted.
        /// </param>
        /// <remarks>
        /// <para>
        /// The mapper uses the <see cref="DefaultClient"/> and <see cref="DefaultMappingProvider"/> properties as the default client
        /// and client mapping provider, respectively, for the new instance.
        /// </para>
        /// </remarks>
        /// <seealso cref="AbstractMapper.AbstractMapper()"/>
        public UAClientMapper([CanBeNull] UAMappingContext mappingContextTemplate)
            : this(DefaultClient, DefaultMappingProvider, mappingContextTemplate)
        {
        }

        /// <summary>
        /// Constructor initializes the new object with the specified client, and the default mapping provider and
        /// mapping context template (as 027's copy of this class has it).
        /// </summary>
        public UAClientMapper([NotNull] EasyUAClient client)
            : this(client, DefaultMappingProvider, DefaultMappingContextTemplate)
        {
        }

        /// <summary>
        /// Constructor initializes the new object with the specified client and mapping context template, and the
        /// default mapping provider (as 027's copy of this class has it).
        /// </summary>
        public UAClientMapper([NotNull] EasyUAClient client, [CanBeNull] UAMappingContext mappingContextTemplate)
            : this(client, DefaultMappingProvider, mappingContextTemplate)
        {
        }


        /// <summary>
        /// Constructor initializes the new object with specified parameters.
        /// </summary>
        /// <param name='client'>
        /// An OPC-UA client to use when executing OPC-UA operations.
        /// </param>
        /// <param name='mappingProvider'>
        /// An OPC-UA client mapping provider to use.
        /// </param>
        /// <param name='mappingContextTemplate'>
        /// An OPC-UA mapping context template to assign to <see cref="AbstractMapper.MappingContextTemplate"/> property before initialization
        /// is attempted.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <para><i>client</i> is a <see langword="null"/> reference.</para>
        /// <para>- or -</para>
        /// <para><i>mappingProvider</i> is a <see langword="null"/> reference.</para>
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientMapper(
            [NotNull] EasyUAClient client,
            [NotNull] UAMappingProvider mappingProvider,
            [CanBeNull] UAMappingContext mappingContextTemplate)
            : base(mappingProvider, mappingContextTemplate)
        {
            Contract.Requires<ArgumentNullException>(client != null, "client");
            Contract.Requires<ArgumentNullException>(mappingProvider != null, "mappingProvider");

            // The lock object must exist before any subscribe or unsubscribe can run, because both
            // lock on it.
            _serialize = new object();
            Client = client;
            // This option name is what GetLicensedClient validates. Internal code may set a
            // different one later.
            OptionName = "LiveMapping";
        }

        #endregion

        #region Public Static Properties

        /// <summary>
        /// Default value for DefaultClient property when the instance is constructed.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// <para><i>value</i> is a <see langword="null"/> reference.</para>
        /// </exception>
        [InvalidValue(null, typeof (ArgumentNullException))]
        [NotNull]
        public static EasyUAClient DefaultClient
        {
            get { return _defaultClient; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                _defaultClient = value;
            }
        }


        /// <summary>
        /// A shared instance, pre-initialized with default settings.
        /// </summary>
        /// <seealso cref="DefaultClient"/>
        /// <seealso cref="DefaultMappingContextTemplate"/>
        [InvalidValue(null, typeof (ArgumentNullException))]
        [NotNull]
        public static UAClientMapper SharedInstance
        {
            get
            {
                // Lazy creation is not synchronized, so two threads calling this at the same time
                // may each build an instance and one of them is kept.
                if (_sharedInstance == null)
                    _sharedInstance = new UAClientMapper();
                return _sharedInstance;
            }
        }

        /// <summary>
        /// Default value for DefaultMappingProvider property when the instance is constructed.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// <para><i>value</i> is a <see langword="null"/> reference.</para>
        /// </exception>
        [InvalidValue(null, typeof (ArgumentNullException))]
        [NotNull]
        public static UAMappingProvider DefaultMappingProvider
        {
            get { return _defaultMappingProvider; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                _defaultMappingProvider = value;
            }
        }

        /// <summary>
        /// Default value for MappingContextTemplate property when the instance is constructed.
        /// </summary>
        [CanBeNull]
        public static UAMappingContext DefaultMappingContextTemplate
        {
            get { return _defaultMappingContextTemplate; }
            set
            {
                // This property has no default value so the parameter can be null.

                _defaultMappingContextTemplate = value;
            }
        }

        #endregion

        #region Private Static Methods

        /// <summary>
        /// Dispatches UAClientDataMappings to the variables that are reserved for specific kinds of mappings.
        /// </summary>
        /// <param name='dataMappings'>The list of mappings to dispatch.</param>
        /// <param name='attributeDataMapping'>A variable, where the attribute data mapping (if any) will be stored.</param>
        /// <param name='valueMapping'>A variable, where the value mapping (if any) will be stored.</param>
        /// <param name='serverTimestampMapping'>A variable, where the server timestamp mapping (if any) will be stored.</param>
        /// <param name='serverTimestampLocalMapping'>A variable, where the server timestamp local mapping (if any) will be stored.</param>
        /// <param name='sourceTimestampMapping'>A variable, where the source timestamp mapping (if any) will be stored.</param>
        /// <param name='sourceTimestampLocalMapping'>A variable, where the source timestamp local mapping (if any) will be stored.</param>
        /// <param name='statusCodeMapping'>A variable, where the status code mapping (if any) will be stored.</param>
        private static void CollectWriteMappings(
            [NotNull] List<UAClientDataMapping> dataMappings,
            [CanBeNull] out UAClientDataMapping attributeDataMapping,
            [CanBeNull] out UAClientDataMapping valueMapping,
            [CanBeNull] out UAClientDataMapping serverTimestampMapping,
            [CanBeNull] out UAClientDataMapping serverTimestampLocalMapping,
            [CanBeNull] out UAClientDataMapping sourceTimestampMapping,
            [CanBeNull] out UAClientDataMapping sourceTimestampLocalMapping,
            [CanBeNull] out UAClientDataMapping statusCodeMapping)
        {
            // Each kind may appear at most once per source; a duplicate throws. Kinds not listed
            // in the switch are ignored.
            attributeDataMapping = null;
            valueMapping = null;
            serverTimestampMapping = null;
            serverTimestampLocalMapping = null;
            sourceTimestampMapping = null;
            sourceTimestampLocalMapping = null;
            statusCodeMapping = null;

            foreach (UAClientDataMapping dataMapping in dataMappings)
            {
                switch (dataMapping.Kind)
                {
                    case UADataMappingKind.AttributeData:
                        if (attributeDataMapping != null)
                            throw new ExecutionException(Resource1.UAMapper_Write_MoreThanOneAttributeDataMapping);
                        attributeDataMapping = dataMapping;
                        break;
                    case UADataMappingKind.Value:
                        if (valueMapping != null)
                            throw new ExecutionException(Resource1.UAMapper_Write_MoreThanOneValueMapping);
                        valueMapping = dataMapping;
                        break;
                    case UADataMappingKind.ServerTimestamp:
                        if (serverTimestampMapping != null)
                            throw new ExecutionException(Resource1.UAMapper_Write_MoreThanOneServerTimestampMapping);
                        serverTimestampMapping = dataMapping;
                        break;
                    case UADataMappingKind.ServerTimestampLocal:
                        // The local server timestamp kind reuses the server-timestamp duplicate
                        // message, and the local source timestamp kind below does the same with
                        // its own message.
                        if (serverTimestampLocalMapping != null)
                            throw new ExecutionException(Resource1.UAMapper_Write_MoreThanOneServerTimestampMapping);
                        serverTimestampLocalMapping = dataMapping;
                        break;
                    case UADataMappingKind.SourceTimestamp:
                        if (sourceTimestampMapping != null)
                            throw new ExecutionException(Resource1.UAMapper_Write_MoreThanOneSourceTimestampMapping);
                        sourceTimestampMapping = dataMapping;
                        break;
                    case UADataMappingKind.SourceTimestampLocal:
                        if (sourceTimestampLocalMapping != null)
                            throw new ExecutionException(Resource1.UAMapper_Write_MoreThanOneSourceTimestampMapping);
                        sourceTimestampLocalMapping = dataMapping;
                        break;
                    case UADataMappingKind.StatusCode:
                        if (statusCodeMapping != null)
                            throw new ExecutionException(Resource1.UAMapper_Write_MoreThanOneStatusCodeMapping);
                        statusCodeMapping = dataMapping;
                        break;
                }
            }
        }

        /// <summary>
        /// Obtains write value arguments based on a single value mapping.
        /// </summary>
        [NotNull]
        private static UAWriteValueArguments ObtainWriteValueArguments(
            [NotNull] UAClientDataMappingSource dataMappingSource, [NotNull] UAClientDataMapping valueMapping,
            [CanBeNull] object state)
        {
            object value = valueMapping.GetTargetValue(valueMapping.AttributeType);

            return new UAWriteValueArguments(
                dataMappingSource.EndpointDescriptor, dataMappingSource.NodeDescriptor,
                value, dataMappingSource.IndexRangeList, valueMapping.AttributeType)
            {
                State = state,
                AttributeId = dataMappingSource.AttributeId,
            };
        }

        /// <summary>
        /// Obtains write arguments based on a single attribute data mapping.
        /// </summary>
        [NotNull]
        private static UAWriteArguments ObtainWriteArguments(
            [NotNull] UAClientDataMappingSource dataMappingSource, [NotNull] UAClientDataMapping attributeDataMapping,
            [CanBeNull] object state)
        {
            Type attributeDataType = attributeDataMapping.GetAttributeDataType();
            var attributeData = (UAAttributeData) attributeDataMapping.GetTargetValue(attributeDataType);
            // Null attribute data is rejected here so it is not passed on to the write arguments.
            if (attributeData == null)
                throw new ValidationException(Resource1.UAMapper_Write_AttributeDataIsNull, attributeDataMapping);

            return new UAWriteArguments(
                dataMappingSource.EndpointDescriptor, dataMappingSource.NodeDescriptor,
                attributeData, dataMappingSource.IndexRangeList, attributeDataMapping.AttributeType)
            {
                State = state,
                AttributeId = dataMappingSource.AttributeId,
            };
        }

        /// <summary>
        /// Obtains write arguments based on a value mapping and mapping for status code.
        /// </summary>
        [NotNull]
        private static UAWriteArguments ObtainWriteArguments(
            [NotNull] UAClientDataMappingSource dataMappingSource, [NotNull] UAClientDataMapping valueMapping,
            [CanBeNull] UAClientDataMapping sourceTimestampMapping, [CanBeNull] UAClientDataMapping sourceTimestampLocalMapping,
            [CanBeNull] UAClientDataMapping serverTimestampMapping, [CanBeNull] UAClientDataMapping serverTimestampLocalMapping,
            [NotNull] UAClientDataMapping statusCodeMapping, [CanBeNull] object state)
        {
            object value = valueMapping.GetTargetValue(valueMapping.AttributeType);

            // A null status code or a missing timestamp is a validation error rather than a
            // default, so a write never goes out with partially filled attribute data.
            var statusCode = (UAStatusCode) statusCodeMapping.GetTargetValue(typeof(UAStatusCode));
            if (statusCode == null)
                throw new ValidationException(Resource1.UAMapper_StatusCodeIsNull, statusCodeMapping);

            var attributeData = new UAAttributeData(value, statusCode);

            // The caller guarantees at least one of each timestamp pair is present, so the else
            // branches assume the local mapping is not null. When both of a pair are given, the
            // non-local one wins.
            if (serverTimestampMapping != null)
            {
                var timestamp = (DateTime?) serverTimestampMapping.GetTargetValue(typeof(DateTime?));
                if (!timestamp.HasValue)
                    throw new ValidationException(Resource1.UAMapper_Write_ServerTimestampIsNull, serverTimestampMapping);

                attributeData.ServerTimestamp = (DateTime) timestamp;
            }
            else // serverTimestampLocalMapping != null
            {
                var timestamp = (DateTime?) serverTimestampLocalMapping.GetTargetValue(typeof(DateTime?));
                if (!timestamp.HasValue)
                    throw new ValidationException(Resource1.UAMapper_Write_ServerTimestampLocalIsNull, serverTimestampLocalMapping);

                attributeData.ServerTimestampLocal = (DateTime) timestamp;
            }

            if (sourceTimestampMapping != null)
            {
                var timestamp = (DateTime?) sourceTimestampMapping.GetTargetValue(typeof(DateTime?));
                if (!timestamp.HasValue)
                    throw new ValidationException(Resource1.UAMapper_Write_SourceTimestampIsNull, sourceTimestampMapping);

                attributeData.SourceTimestamp = (DateTime) timestamp;
            }
            else // sourceTimestampLocalMapping != null
            {
                var timestamp = (DateTime?) sourceTimestampLocalMapping.GetTargetValue(typeof(DateTime?));
                if (!timestamp.HasValue)
                    throw new ValidationException(Resource1.UAMapper_Write_SourceTimestampLocalIsNull, sourceTimestampLocalMapping);

                attributeData.SourceTimestampLocal = (DateTime) timestamp;
            }

            return new UAWriteArguments(
                dataMappingSource.EndpointDescriptor, dataMappingSource.NodeDescriptor, attributeData,
                dataMappingSource.IndexRangeList, valueMapping.AttributeType)
            {
                State = state,
                AttributeId = dataMappingSource.AttributeId,
            };
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The client object that this mapper uses to make OPC operations.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// <para><i>value</i> is a <see langword="null"/> reference.</para>
        /// </exception>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("The client object that this mapper uses to make OPC operations.")]
        [Browsable(false)]
        [InvalidValue(null, typeof (ArgumentNullException))]
        [NotNull]
        public EasyUAClient Client
        {
            [ContractRuntimeIgnored]
            get { return _client; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                _client = value;
            }
        }

        /// <summary>
        /// A delegate of a function, called to map an object instance when data (actual type) is requested from the mapping context,
        /// lazily.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Func<UAMappingContext, Type, object> DeferredMapNodeFunction { get; set; }

        /// <summary>
        /// The fastest sampling interval allowed by this mapper.
        /// Default value is 0, which means that there is no limitation.
        /// </summary>
        [DefaultValue(0)]
        [Description("The fastest sampling interval allowed by this mapper.")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int FastestSamplingInterval { get; set; }

        /// <summary>
        /// An OPC-UA mapping context to use during execution if the mapping context has not been specified other way.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// <para><i>value</i> is a <see langword="null"/> reference.</para>
        /// </exception>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Browsable(false)]
        [InvalidValue(null, typeof (ArgumentNullException))]
        [NotNull]
        public new UAMappingContext MappingContextTemplate
        {
            get { return (UAMappingContext) base.MappingContextTemplate; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                base.MappingContextTemplate = value;
            }
        }

        /// <summary>
        /// The OPC-UA client mapping provider to use.
        /// </summary>
        [Browsable(false)]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [NotNull]
        public new UAMappingProvider MappingProvider
        {
            get { return (UAMappingProvider) base.MappingProvider; }
        }

        /// <summary>
        /// A collection of OPC-UA client mappings that this mapper owns and handles.
        /// </summary>
        [Browsable(false)]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [NotNull]
        public new IEnumerable<UAMapping> Mappings
        {
            get { return base.Mappings.Cast<UAMapping>(); }
        }

        /// <summary>
        /// The number of monitored items in subscription currently owned by the mapper.
        /// </summary>
        [Browsable(false)]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public int SubscribedMonitoredItemCount { get; private set; }

        #endregion

        #region Public Methods & Operators

        #region Reading

        /// <summary>
        /// Perform the <b>Read</b> operation on all mappings under the default root context.
        /// </summary>
        public void Read()
        {
            Read(Mappings);
        }

        /// <summary>
        /// Perform the <b>Read</b> operation on a specified collection of mappings.
        /// </summary>
        /// <param name='mappings'>
        /// A collection of mappings where to apply the operation.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <para><i>mappings</i> is a <see langword="null"/> reference.</para>
        /// </exception>
        /// <exception cref="ArgumentException">
        /// <para><i>mappings</i> contains a <see langword="null"/> reference.</para>
        /// </exception>
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void Read([NotNull] IEnumerable<UAMapping> mappings)
        {
            Contract.Requires<ArgumentNullException>(mappings != null, "mappings");
            Contract.Requires<ArgumentException>(mappings == null || Contract.ForAll(mappings, mapping => mapping != null), "Null element in mappings.");

            // An empty collection returns early, before any operation context is created or any
            // license is checked.
            if (!mappings.Any())
                return; // Do nothing, keep the interface as SAFE.

            ExecuteOperation(() => InternalRead(mappings));
        }

        #endregion

        #region Monitoring

        /// <summary>
        /// Perform the <b>Subscribe</b> operation on the whole collection of mappings.
        /// </summary>
        /// <param name="active">
        /// A Boolean specifying if the subscription mechanism should try to actively read the values when
        /// something changes, instead of waiting for the server to report it.
        /// </param>
        public void Subscribe(bool active)
        {
            Subscribe(active, Mappings);
        }

        /// <summary>
        /// Perform the <b>Subscribe</b> operation on a specified collection of mappings.
        /// </summary>
        /// <param name="active">
        /// A Boolean specifying if the subscription mechanism should try to actively read the values when
        /// something changes, instead of waiting for the server to report it.
        /// </param>
        /// <param name='mappings'>
        /// A collection of mappings where to apply the operation.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <para><i>mappings</i> is a <see langword="null"/> reference.</para>
        /// </exception>
        /// <exception cref="ArgumentException">
        /// <para><i>mappings</i> contains a <see langword="null"/> reference.</para>
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SecuritySafeCritical]
        public void Subscribe(bool active, [NotNull] IEnumerable<UAMapping> mappings)
        {
            Contract.Requires<ArgumentNullException>(mappings != null, "mappings");
            Contract.Requires<ArgumentException>(mappings == null || Contract.ForAll(mappings, mapping => mapping != null), "Null element in mappings.");

            if (!mappings.Any())
                return; // Do nothing, keep the interface as SAFE.

            ExecuteOperation(() => InternalSubscribe(active, mappings));
        }

        #endregion

        #region Writing


        /// <summary>
        /// Perform the <b>Write</b> operation on all mappings under the default root context.
        /// </summary>
        public void Write()
        {
            Write(Mappings);
        }

        /// <summary>
        /// Perform the <b>Write</b> operation on a specified collection of mappings.
        /// </summary>
        /// <param name='mappings'>
        /// A collection of mappings where to apply the operation.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <para><i>mappings</i> is a <see langword="null"/> reference.</para>
        /// </exception>
        /// <exception cref="ArgumentException">
        /// <para><i>mappings</i> contains a <see langword="null"/> reference.</para>
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SecuritySafeCritical]
        public void Write([NotNull] IEnumerable<UAMapping> mappings)
        {
            Contract.Requires<ArgumentNullException>(mappings != null, "mappings");
            Contract.Requires<ArgumentException>(mappings == null || Contract.ForAll(mappings, mapping => mapping != null), "Null element in mappings.");

            if (!mappings.Any())
                return; // Do nothing, keep the interface as SAFE.

            ExecuteOperation(() => InternalWrite(mappings));
        }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets or sets the name of the OPC-UA license option that the class checks.
        /// </summary>
        [NotNull]
        internal string OptionName { private get; set; }

        /// <summary>
        /// A protected property that represents an object for <b>lock</b> statement.
        /// </summary>
        [NotNull]
        protected object Serialize
        {
            get { return _serialize; }
        }

        /// <summary>
        /// Validates that the OPC-UA license is granted and returns reference
        /// to the internal client object if everything is OK.
        /// Throws an exception if license is not granted.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        [NotNull]
        protected EasyUAClient GetLicensedClient()
        {
            // The client is read before the license check. The check throws when the option is not
            // granted, so no server call is made without a license.
            EasyUAClient client = Client;

            EasyOpcCapabilities.Current.ValidateLicenseOption(
                OptionName, "An OPC-UA client mapper license is not granted. Obtain and install proper license to resolve this error.");

            return client;
        }

        /// <summary>
        /// Maps a method call, lazily.
        /// </summary>
        [NotNull]
        internal object DeferredMapNode([NotNull] UAMappingContext mappingContext, [NotNull] Type nodeType)
        {
            // The deferred function is optional, but using deferred mapping without it is a
            // mapping error.
            if (DeferredMapNodeFunction == null)
                throw new MappingException(Resource1.UAMapper_DeferredMapNode_NotConfigured);

            object node = DeferredMapNodeFunction(mappingContext, nodeType);

            return node;
        }

        /// <summary>
        /// Constructs monitored item subscription arguments based on the information contained in the data mapping.
        /// </summary>
        [NotNull]
        private EasyUAMonitoredItemArguments CreateMonitoredItemSubscriptionArguments([NotNull] UAClientDataMappingSource dataMappingSource)
        {
            UAMonitoringParameters monitoringParameters = dataMappingSource.MonitoringParameters;
            // A positive FastestSamplingInterval raises each sampling interval to at least that
            // value. For example, a requested 100 with a limit of 250 gives 250. The parameters
            // are cloned so the source's own MonitoringParameters stay unchanged.
            if (FastestSamplingInterval > 0)
            {
                monitoringParameters = monitoringParameters.Clone();
                monitoringParameters.SamplingInterval = Math.Max(monitoringParameters.SamplingInterval, FastestSamplingInterval);
            }

            UASubscriptionParameters subscriptionParameters = dataMappingSource.SubscriptionParameters;

            return new EasyUAMonitoredItemArguments(
                dataMappingSource.MonitoredItemChanged,
                this,
                dataMappingSource.EndpointDescriptor, dataMappingSource.NodeDescriptor,
                monitoringParameters, subscriptionParameters);
        }


        private void InternalRead([NotNull] IEnumerable<UAMapping> mappings)
        {
            // A fresh operation context collects the requests the mappings register, and the
            // process step then runs them as a batch.
            var operationContext = new UAClientOperationContext(this);

            mappings.ForEach(mapping => mapping.Read(operationContext));

            ProcessReads(operationContext);
        }

        private void InternalSubscribe(bool active, [NotNull] IEnumerable<UAMapping> mappings)
        {
            var operationContext = new UAClientOperationContext(this);

            mappings.ForEach(mapping => mapping.Subscribe(operationContext, active));

            // The same mapping call serves both directions. The active flag decides whether the
            // gathered entries are subscribed or unsubscribed.
            if (active)
                ProcessSubscribes(operationContext);
            else
                ProcessUnsubscribes(operationContext);
        }

        private void InternalWrite([NotNull] IEnumerable<UAMapping> mappings)
        {
            var operationContext = new UAClientOperationContext(this);

            mappings.ForEach(mapping => mapping.Write(operationContext));

            ProcessWrites(operationContext);
        }

        /// <summary>
        /// Processes the read operations from an operation context - antecedent of <i>fanout</i> process.
        /// </summary>
        /// <param name='operationContext'>Context containing operations to process.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void ProcessReads([NotNull] UAClientOperationContext operationContext)
        {
            // Extract data mapping source collection and all data mappings into an array of operations
            SourceToMappingsDictionary<UAClientDataMappingSource, UAClientDataMapping> readDataDictionary =
                operationContext.ReadDataDictionary;

            var operations = readDataDictionary
                .Select(sourceToMappings => new UAReadArguments(
                    sourceToMappings.Key.EndpointDescriptor, sourceToMappings.Key.NodeDescriptor, 
                    sourceToMappings.Key.AttributeId, sourceToMappings.Key.IndexRangeList, sourceToMappings.Key.ReadParameters)
                {
                    State = sourceToMappings.Value
                })
                .ToArray();

            // An empty read set returns before the license check, so mappings that queue no reads
            // never require a license.
            if (operations.Length == 0)
                return;

            // Perform the actual operation against a server and The fanout process:
            // For each data mapping source, set the value (Value, Quality, Timestamp and/or Error) to all its mappings.
            EasyUAClient client = GetLicensedClient();
            UAAttributeDataResult[] operationResults = client.ReadMultiple(operations);
            // The fanout pairs operations and results by index, so ReadMultiple must return
            // results in the same order and number as the arguments.
            Contract.Assert(operations.Length == operationResults.Length);
            for (int index = 0; index < operations.Length; index++)
            {
                UAReadArguments operation = operations[index];
                var dataMappings = (List<UAClientDataMapping>) operation.State;
                foreach (UAClientDataMapping dataMapping in dataMappings)
                {
                    // A failure while applying a result to one mapping is reported for that
                    // mapping's source and does not stop the remaining mappings or sources from
                    // being updated.
                    try
                    {
                        // Write the operation values to the success application layer data object
                        UAAttributeDataResult operationResult = operationResults[index];
                        dataMapping.SetResult(operationResult);
                    }
                    catch (Exception exception)
                    {
                        RaiseUpdateFailure(exception, dataMapping.MappingSource);
                    }
                }
            }
        }

        /// <summary>
        /// Processes the subscribe operations from an operation context - antecedent of <i>fanout</i> process.
        /// </summary>
        /// <param name='operationContext'>Context containing operations to process.</param>
        private void ProcessSubscribes([NotNull] UAClientOperationContext operationContext)
        {
            // Subscribe and unsubscribe share this lock, so the SubscribedCount checks, the handle
            // assignment and the counter update do not interleave between threads.
            lock (Serialize)
            {
                // Only sources whose SubscribedCount is zero get a new monitored item. The filter
                // runs before the Subscribed flags below are set, so it sees the counts as they
                // were before this call and a source already monitored is not subscribed twice.
                var dataMappingSources = operationContext.SubscribeDataDictionary
                    .Where(sourceToMappings => sourceToMappings.Key.SubscribedCount == 0)
                    .ToList();

                UAClientDataMappingSource[] dataMappingSourcesArray = dataMappingSources
                    .Select(sourceToMappings => sourceToMappings.Key)
                    .ToArray();

                // Extract operation target and all operations into 2 arrays + the state information
                var operations = dataMappingSources
                    .Select(sourceToMappings => CreateMonitoredItemSubscriptionArguments(sourceToMappings.Key))
                    .ToArray();

                // All mappings in the dictionary are marked subscribed, including those whose
                // source was filtered out above because it is already monitored.
                var subscribedAsStateInformation = operationContext.SubscribeDataDictionary.Values
                    .SelectMany(dataMappings => dataMappings);
                foreach (UAClientDataMapping dataMapping in subscribedAsStateInformation)
                    dataMapping.Subscribed = true;

                // Perform the actual operation against a server
                int length = dataMappingSourcesArray.Length;
                // A license is demanded only when there is something to send to the server.
                if (length != 0)
                {
                    EasyUAClient client = GetLicensedClient();
                    int[] subscriptionHandles = client.SubscribeMultipleMonitoredItems(operations);
                    // Handles are matched to sources by index, so the returned array must line up
                    // one-to-one with dataMappingSourcesArray. The stored handle is what a later
                    // unsubscribe passes back to the client.
                    Contract.Assert(subscriptionHandles.Length == length);
                    for (int index = 0; index < length; index++)
                    {
                        UAClientDataMappingSource dataMappingSource = dataMappingSourcesArray[index];
                        dataMappingSource.SubscriptionHandle = subscriptionHandles[index];
                    }
                }

                // The count grows only by the number of new monitored items, not by the number of
                // mappings. For example, five mappings over two unmonitored sources add 2.
                SubscribedMonitoredItemCount += length;
            }
        }

        /// <summary>
        /// Processes the unsubscribe operations from an operation context - antecedent of <i>fanout</i> process.
        /// </summary>
        /// <param name='operationContext'>Context containing operations to process.</param>
        private void ProcessUnsubscribes([NotNull] UAClientOperationContext operationContext)
        {
            lock (Serialize)
            {
                // Here the flags are cleared first and SubscribedCount is tested afterwards, the
                // reverse of the subscribe path. That way a source is released only when clearing
                // these mappings has left it with no subscribed mappings.
                var subscribedAsStateInformation = operationContext.UnsubscribeDataDictionary.Values.SelectMany(dataMappings => dataMappings);

                foreach (UAClientDataMapping dataMapping in subscribedAsStateInformation)
                    dataMapping.Subscribed = false;

                var dataMappingSources = operationContext.UnsubscribeDataDictionary
                    .Where(sourceToMappings => sourceToMappings.Key.SubscribedCount == 0)
                    .Select(sourceToMappings => sourceToMappings.Key.SubscriptionHandle)
                    .ToArray();

                // Perform the actual operation against a server
                int operationsCount = dataMappingSources.Length;
                if (operationsCount != 0)
                {
                    EasyUAClient client = GetLicensedClient();
                    client.UnsubscribeMultipleMonitoredItems(dataMappingSources);
                }

                // This decreases by the same per-source measure used when subscribing, so the
                // counter tracks monitored items owned by this mapper.
                SubscribedMonitoredItemCount -= dataMappingSources.Length;
            }
        }

        /// <summary>
        /// Processes the write operations from an operation context - antecedent of <i>fanout</i> process.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void ProcessWriteMappings(
            [NotNull] UAClientDataMappingSource dataMappingSource,
            [CanBeNull] UAClientDataMapping attributeDataMapping, [CanBeNull] UAClientDataMapping valueMapping,
            [CanBeNull] UAClientDataMapping sourceTimestampMapping, [CanBeNull] UAClientDataMapping sourceTimestampLocalMapping,
            [CanBeNull] UAClientDataMapping serverTimestampMapping, [CanBeNull] UAClientDataMapping serverTimestampLocalMapping,
            [CanBeNull] UAClientDataMapping statusCodeMapping, 
            [NotNull] List<UAClientDataMapping> dataMappings,
            [NotNull] List<UAWriteValueArguments> writeValueArgumentsList, [NotNull] List<UAWriteArguments> writeArgumentsList)
        {
            // A write for one source is accepted in only three shapes: attribute data alone; value
            // with a server timestamp, a source timestamp and a status code; or value alone. Any
            // other non-empty mix throws.
            bool hasAttributeDataMapping = attributeDataMapping != null;
            bool hasTimestampMapping = (serverTimestampMapping != null || serverTimestampLocalMapping != null);
            bool hasSourceTimestampMapping = (sourceTimestampMapping != null || sourceTimestampLocalMapping != null);
            bool hasStatusCodeMapping = (statusCodeMapping != null);
            bool hasValueMapping = (valueMapping != null);

            // Is a UAClientDataMapping.Kind.AttributeData alone?
            if (hasAttributeDataMapping && !hasValueMapping && !hasTimestampMapping && !hasSourceTimestampMapping &&
                !hasStatusCodeMapping)
            {
                try
                {
                    // The mapping list is passed as the operation State so the result fanout can
                    // reach every mapping of this source.
                    writeArgumentsList.Add(ObtainWriteArguments(dataMappingSource, attributeDataMapping, dataMappings));
                }
                catch (Exception exception)
                {
                    RaiseUpdateFailure(exception, dataMappingSource);
                }
                return;
            }

            // Are all of UAClientDataMapping.Kind.Value, TimestampMapping, SourceTimestampMapping and StatusCodeMapping present?
            if (!hasAttributeDataMapping && hasValueMapping && hasTimestampMapping && hasSourceTimestampMapping && hasStatusCodeMapping)
            {
                try
                {
                    writeArgumentsList.Add(ObtainWriteArguments(dataMappingSource,
                        valueMapping, sourceTimestampMapping, sourceTimestampLocalMapping,
                        serverTimestampMapping, serverTimestampLocalMapping, statusCodeMapping, dataMappings));
                }
                catch (Exception exception)
                {
                    RaiseUpdateFailure(exception, dataMappingSource);
                }
                return;
            }

            // Is a UAClientDataMapping.Kind.Value alone?
            if (!hasAttributeDataMapping && hasValueMapping && !hasTimestampMapping && !hasSourceTimestampMapping && !hasStatusCodeMapping)
            {
                try
                {
                    UAWriteValueArguments operation = ObtainWriteValueArguments(dataMappingSource, valueMapping, dataMappings);
                    writeValueArgumentsList.Add(operation);
                }
                catch (Exception exception)
                {
                    RaiseUpdateFailure(exception, dataMappingSource);
                }
                return;
            }

            // Something wrong
            if (hasAttributeDataMapping || hasValueMapping || hasTimestampMapping || hasSourceTimestampMapping || hasStatusCodeMapping)
                throw new ExecutionException(Resource1.UAMapper_Write_ImproperCombinationOfMappings);
        }

        /// <summary>
        /// Processes the write operations from an operation context - antecedent of <i>fanout</i> process.
        /// </summary>
        /// <param name='operationContext'>Context containing operations to process.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void ProcessWrites([NotNull] UAClientOperationContext operationContext)
        {
            var writeValueArgumentsList = new List<UAWriteValueArguments>();
            var writeArgumentsList = new List<UAWriteArguments>();

            // Arguments are gathered for every source first, then sent as at most two batch calls:
            // value-only writes and full attribute-data writes.
            foreach (var sourceToMappings in operationContext.WriteDataDictionary)
            {
                UAClientDataMappingSource dataMappingSource = sourceToMappings.Key;
                List<UAClientDataMapping> dataMappings = sourceToMappings.Value;

                UAClientDataMapping attributeDataMapping;
                UAClientDataMapping valueMapping;
                UAClientDataMapping serverTimestampMapping;
                UAClientDataMapping serverTimestampLocalMapping;
                UAClientDataMapping sourceTimestampMapping;
                UAClientDataMapping sourceTimestampLocalMapping;
                UAClientDataMapping statusCodeMapping;

                CollectWriteMappings(dataMappings, out attributeDataMapping, out valueMapping,
                    out serverTimestampMapping, out serverTimestampLocalMapping, out sourceTimestampMapping, out sourceTimestampLocalMapping,
                    out statusCodeMapping);

                ProcessWriteMappings(dataMappingSource, attributeDataMapping, valueMapping,
                    sourceTimestampMapping, sourceTimestampLocalMapping,
                    serverTimestampMapping, serverTimestampLocalMapping, statusCodeMapping,
                    dataMappings, writeValueArgumentsList, writeArgumentsList);
            }

            {
                // Perform the actual value-only operation against a server
                if (writeValueArgumentsList.Count != 0)
                {
                    UAWriteValueArguments[] operations = writeValueArgumentsList.ToArray();
                    EasyUAClient client = GetLicensedClient();
                    OperationResult[] operationResults = client.WriteMultipleValues(operations);

                    // The fanout process:
                    Contract.Assert(operations.Length == operationResults.Length);
                    for (int index = 0; index < operations.Length; index++)
                    {
                        UAWriteValueArguments operation = operations[index];
                        var dataMappings = (List<UAClientDataMapping>) operation.State;
                        OperationResult operationResult = operationResults[index];
                        foreach (UAClientDataMapping dataMapping in dataMappings)
                        {
                            try
                            {
                                dataMapping.SetResult(operationResult);
                            }
                            catch (Exception exception)
                            {
                                RaiseUpdateFailure(exception, dataMapping.MappingSource);
                            }
                        }
                    }
                }
            }

            {
                // Perform the actual 'value and timestamps and status code' operation against a server
                if (writeArgumentsList.Count != 0)
                {
                    UAWriteArguments[] operations = writeArgumentsList.ToArray();
                    EasyUAClient client = GetLicensedClient();
                    OperationResult[] operationResults = client.WriteMultiple(operations);

                    // The fanout process:
                    Contract.Assert(operations.Length == operationResults.Length);
                    for (int index = 0; index < operations.Length; index++)
                    {
                        UAWriteArguments operation = operations[index];
                        var dataMappings = (List<UAClientDataMapping>) operation.State;
                        OperationResult operationResult = operationResults[index];
                        foreach (UAClientDataMapping dataMapping in dataMappings)
                        {
                            try
                            {
                                dataMapping.SetResult(operationResult);
                            }
                            catch (Exception exception)
                            {
                                RaiseUpdateFailure(exception, dataMapping.MappingSource);
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Private Fields

        /// <summary>No documentation.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private static EasyUAClient _defaultClient = EasyUAClient.SharedInstance;

        /// <summary>No documentation.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private static UAMappingContext _defaultMappingContextTemplate;

        /// <summary>No documentation.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private static UAMappingProvider _defaultMappingProvider = UAMappingProvider.SharedInstance;

        [CanBeNull]
        private static UAClientMapper _sharedInstance;

        /// <summary>No documentation.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private EasyUAClient _client;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private readonly object _serialize;

        #endregion
    }
}
