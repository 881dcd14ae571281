using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess.OperationModel;
using BriviNex.EasyOpc.LiveMapping;


namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Description("A client mapper for OPC Data Access specification. Provides a functionality to map an object to entities in OPC Data Access domain.")]
    [Designable]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class DAClientMapper : DAMapper
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public DAClientMapper()
            : this(DefaultClient, DefaultMappingProvider, DefaultMappingContextTemplate)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mappingContextTemplate">A template for the mapping context (or null is the default template is to be used).</param>
        public DAClientMapper([CanBeNull] DAMappingContext mappingContextTemplate)
            : this(DefaultClient, DefaultMappingProvider, mappingContextTemplate)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="client">The OPC-DA client to use for OPC operations.</param>
        /// <param name="mappingProvider"></param>
        /// <param name="mappingContextTemplate">A template for the mapping context (or null is the default template is to be used).</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public DAClientMapper([NotNull] EasyDAClient client, [NotNull] DAMappingProvider mappingProvider, [CanBeNull] DAMappingContext mappingContextTemplate)
            : base(mappingProvider, mappingContextTemplate)
        {
            Contract.Requires<ArgumentNullException>(client != null, "client");
            Contract.Requires<ArgumentNullException>(mappingProvider != null, "mappingProvider");

            // This per-instance lock object is taken by ProcessSubscribes and ProcessUnsubscribes.
            _serialize = new object();
            this.Client = client;
            // This is the license option that GetLicensedClient validates before every client
            // call.
            OptionName = "LiveMapping";
        }

        #endregion

        #region Public Methods and Operators

        #endregion

        #region Methods

        /// <summary>
        /// Gets or sets the default OPC-DA client that this instance uses to make OPC operations.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public static EasyDAClient DefaultClient
        {
            get
            {
                return _defaultClient;
            }

            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                // Only mappers constructed after this assignment pick up the new client. Existing
                // mappers keep the client they were given.
                _defaultClient = value;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Obtains a shared (default) instance of this class. The instance uses default properties from <see cref="EasyDAClient.SharedInstance"/>.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public static DAClientMapper SharedInstance
        {
            get
            {
                if (_sharedInstance == null)
                {
                    // The instance is created on first access with the parameterless constructor,
                    // so it captures DefaultClient as it is at that moment. Setting DefaultClient
                    // later does not change the client of this instance.
                    _sharedInstance = new DAClientMapper();
                }

                return _sharedInstance;
            }
        }

        [NotNull, SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected static DAItemValueArguments ObtainItemValueArguments([NotNull] DAClientItemSource itemSource, [NotNull] DAItemMapping valueMapping, [CanBeNull] object state)
        {
            Contract.Requires<ArgumentNullException>(itemSource != null);
            Contract.Requires<ArgumentNullException>(valueMapping != null);
            Contract.Requires<ArgumentException>(valueMapping.LinkingTarget != null, "Linking target of the OPC-DA item mapping must not be null when obtaining item value arguments.");

            object value = valueMapping.GetTargetValue(valueMapping.ItemType);

            return new DAItemValueArguments(itemSource.ServerDescriptor, itemSource.ItemDescriptor, value, state);
        }

        [NotNull, SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected static DAItemVtqArguments ObtainItemVtqArguments([NotNull] DAClientItemSource itemSource, [NotNull] DAItemMapping vtqMapping, [CanBeNull] object state)
        {
            Contract.Requires<ArgumentNullException>(itemSource != null);
            Contract.Requires<ArgumentNullException>(vtqMapping != null);
            Contract.Requires(vtqMapping.LinkingTarget != null);

            DAVtq value = ObtainItemVtq(vtqMapping);

            return new DAItemVtqArguments(itemSource.ServerDescriptor, itemSource.ItemDescriptor, value, state);
        }

        [NotNull, SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods"), SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected static DAItemVtqArguments ObtainItemVtqArguments([NotNull] DAClientItemSource itemSource, [NotNull] DAItemMapping valueMapping, [CanBeNull] DAItemMapping timestampMapping, [CanBeNull] DAItemMapping timestampLocalMapping, [NotNull] DAItemMapping qualityMapping, 
            [CanBeNull] object state)
        {
            Contract.Requires<ArgumentNullException>(itemSource != null);
            Contract.Requires<ArgumentNullException>(valueMapping != null);
            // Either timestamp kind is enough. This method accepts both being set, although
            // CollectWriteMappings never passes both.
            Contract.Requires((timestampMapping != null) || (timestampLocalMapping != null));
            Contract.Requires<ArgumentNullException>(qualityMapping != null);
            Contract.Requires(valueMapping.LinkingTarget != null);
            Contract.Requires((timestampMapping == null) || (timestampMapping.LinkingTarget != null));
            Contract.Requires((timestampLocalMapping == null) || (timestampLocalMapping.LinkingTarget != null));
            Contract.Requires(qualityMapping.LinkingTarget != null);

            DAVtq value = ObtainItemVtq(valueMapping, timestampMapping, timestampLocalMapping, qualityMapping);

            return new DAItemVtqArguments(itemSource.ServerDescriptor, itemSource.ItemDescriptor, value, state);
        }

        private static void CollectWriteMappings([NotNull] IEnumerable<DAClientItemMapping> clientItemMappings, [CanBeNull] out DAClientItemMapping vtqMapping, [CanBeNull] out DAClientItemMapping valueMapping, [CanBeNull] out DAClientItemMapping timestampMapping, [CanBeNull] out DAClientItemMapping timestampLocalMapping, [CanBeNull] out DAClientItemMapping qualityMapping)
        {
            // Splits the mappings of one item source by kind. An output left null means that kind
            // is absent for the source.
            vtqMapping = null;
            valueMapping = null;
            timestampMapping = null;
            timestampLocalMapping = null;
            qualityMapping = null;

            foreach (DAClientItemMapping clientItemMapping in clientItemMappings)
            {
                switch (clientItemMapping.Kind)
                {
                    case DAItemMappingKind.VtqObject:
                        if (vtqMapping != null)
                        {
                            // Each kind may appear at most once per item source. Kinds not listed
                            // in this switch are ignored.
                            throw new ExecutionException(Resource1.DAClientMapper_Write_MoreThanOneVtqMapping);
                        }

                        vtqMapping = clientItemMapping;
                        break;
                    case DAItemMappingKind.ValueObject:
                        if (valueMapping != null)
                        {
                            throw new ExecutionException(Resource1.DAClientMapper_Write_MoreThanOneValueMapping);
                        }

                        valueMapping = clientItemMapping;
                        break;
                    case DAItemMappingKind.TimestampObject:
                        // Timestamp and local timestamp share one slot. Having both, or either one
                        // twice, is rejected.
                        if (timestampMapping != null || timestampLocalMapping != null)
                        {
                            throw new ExecutionException(Resource1.DAClientMapper_Write_MoreThanOneTimestampMapping);
                        }

                        timestampMapping = clientItemMapping;
                        break;
                    case DAItemMappingKind.TimestampLocalObject:
                        if (timestampMapping != null || timestampLocalMapping != null)
                        {
                            throw new ExecutionException(Resource1.DAClientMapper_Write_MoreThanOneTimestampMapping);
                        }

                        timestampLocalMapping = clientItemMapping;
                        break;
                    case DAItemMappingKind.QualityObject:
                        if (qualityMapping != null)
                        {
                            throw new ExecutionException(Resource1.DAClientMapper_Write_MoreThanOneQualityMapping);
                        }

                        qualityMapping = clientItemMapping;
                        break;
                }
            }
        }

        #endregion

        #region Instance Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private static EasyDAClient _defaultClient = EasyDAClient.SharedInstance;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private EasyDAClient _client;
        [CanBeNull]
        private static DAClientMapper _sharedInstance;
               
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private readonly object _serialize;

        #endregion

        #region Public Properties

        /// <summary>
        /// The client object that this mapper uses to make OPC operations.
        /// </summary>
        [Browsable(false)]
        [Description("The client object that this mapper uses to make OPC operations.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public EasyDAClient Client
        {
            [ContractRuntimeIgnored]
            get
            {
                return _client;
            }

            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                _client = value;
            }
        }

        #endregion

        #region Instance Properties

        /// <summary>
        /// Gets the enumeration of the OPC-DA client mappings stored in this mapper.
        /// </summary>
        /// <value>The enumeration of the OPC-DA client mappings stored in this mapper.</value>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Browsable(false)]
        [NotNull]
        public IEnumerable<IDAClientMapping> ClientMappings
        {
            get
            {
                // Cast is lazy, so each enumeration reflects the current Mappings. A mapping that
                // is not an IDAClientMapping throws InvalidCastException when it is reached.
                return Mappings.Cast<IDAClientMapping>();
            }
        }

        /// <summary>
        /// Gets the number of items that this mapper has subscribed to.
        /// </summary>
        /// <value>The number of items that this mapper has subscribed to.</value>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Browsable(false)]
        public int SubscribedItemCount { get; private set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Gets all mappings in this mapper. This is the same as calling <see cref="Get(IEnumerable&lt;IDAClientMapping&gt;)"/> with an enumeration of all members in <see cref="ClientMappings"/>.
        /// </summary>
        public void Get()
        {
            Get(ClientMappings);
        }

        /// <summary>
        /// Gets mappings to object from the OPC server.
        /// </summary>
        /// <param name="mappings">A enumeration of the mapping to be gotten.</param>
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void Get([NotNull] IEnumerable<IDAClientMapping> mappings)
        {
            Contract.Requires<ArgumentNullException>(mappings != null, "mappings");
            Contract.Requires<ArgumentException>(Contract.ForAll(mappings, mapping => mapping != null), "Null element in mappings.");

            // If there is nothing to do, return.
            if (!mappings.Any())
                return;

            // mappings is enumerated again inside the operation after the Any check above, so it
            // must yield the same elements each time. Empty input has already returned, so no
            // operation context is created and no license is checked.
            ExecuteOperation(() => InternalGet(mappings));
        }

        /// <summary>
        /// Reads all mappings in this mapper. This is the same as calling <see cref="Read(IEnumerable&lt;IDAClientMapping&gt;)"/> with an enumeration of all members in <see cref="ClientMappings"/>.
        /// </summary>
        public void Read()
        {
            Read(ClientMappings);
        }

        /// <summary>
        /// Reads mappings to object from the OPC server.
        /// </summary>
        /// <param name="mappings">A enumeration of the mapping to be read.</param>
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void Read([NotNull] IEnumerable<IDAClientMapping> mappings)
        {
            Contract.Requires<ArgumentNullException>(mappings != null, "mappings");
            Contract.Requires<ArgumentException>(Contract.ForAll(mappings, mapping => mapping != null), "Null element in mappings.");

            // If there is nothing to do, return.
            if (!mappings.Any())
                return;

            // mappings must be re-enumerable here as well. Empty input never reaches the client.
            ExecuteOperation(() => InternalRead(mappings));
        }

        /// <summary>
        /// Activates subscriptions for all mappings in this mapper. This is the same as calling <see cref="Subscribe(bool,IEnumerable&lt;IDAClientMapping&gt;)"/> with an enumeration of all members in <see cref="DAMapper.Mappings"/>.
        /// </summary>
        public void Subscribe(bool active)
        {
            Subscribe(active, ClientMappings);
        }

        /// <summary>
        /// Activates subscriptions for a list of mappings.
        /// </summary>
        /// <param name="active">If true, activates the subscriptions, when false, deactivates the subscriptions.</param>
        /// <param name="mappings">The mappings to be activated or deactivated.</param>
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void Subscribe(bool active, [NotNull] IEnumerable<IDAClientMapping> mappings)
        {
            Contract.Requires<ArgumentNullException>(mappings != null, "mappings");
            Contract.Requires<ArgumentException>(Contract.ForAll(mappings, mapping => mapping != null), "Null element in mappings.");

            // If there is nothing to do, return.
            if (!mappings.Any())
                return;

            // mappings must be re-enumerable here as well. Empty input neither changes any
            // Subscribed flag nor changes SubscribedItemCount.
            ExecuteOperation(() => InternalSubscribe(active, mappings));
        }

        /// <summary>
        /// Writes all mappings in this mapper. This is the same as calling <see cref="Write(IEnumerable&lt;IDAClientMapping&gt;)"/> with an enumeration of all members in <see cref="ClientMappings"/>.
        /// </summary>
        public void Write()
        {
            Write(ClientMappings);
        }

        /// <summary>
        /// Writes mappings to the OPC server.
        /// </summary>
        /// <param name="mappings">A enumeration of the mappings to be written.</param>
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void Write([NotNull] IEnumerable<IDAClientMapping> mappings)
        {
            Contract.Requires<ArgumentNullException>(mappings != null, "mappings");
            Contract.Requires<ArgumentException>(Contract.ForAll(mappings, mapping => mapping != null), "Null element in mappings.");

            // If there is nothing to do, return.
            if (!mappings.Any())
                return;

            // mappings must be re-enumerable here as well. Empty input never reaches the client.
            ExecuteOperation(() => InternalWrite(mappings));
        }

        #endregion

        #region Protected Properties

        [NotNull]
        protected object Serialize
        {
            get
            {
                return _serialize;
            }
        }

        /// <summary>
        /// Gets the <see cref="EasyDAClient"/> after checking whether a license has been granted for the option given by <see cref="OptionName"/>.
        /// If the license has not been granted, the method throws an exception.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [NotNull]
        protected EasyDAClient GetLicensedClient()
        {
            // The client is read before the license check, but it is returned only if the check
            // passes.
            EasyDAClient result = Client;

            // The following will throw an exception if the option is not licensed.
            EasyOpcCapabilities.Current.ValidateLicenseOption(OptionName, "An OPC-DA client mapper license is not granted for option \"{0}\". Obtain and install proper license to resolve this error.");
            return result;
        }

        #endregion

        #region Overridable Methods

        /// <summary>
        /// See base class implementation details.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="folderAttribute"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures"), SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        protected override DAFolderMapping CreateFolderMapping(AbstractMapping parent, DAFolderAttribute folderAttribute)
        {
            Contract.Requires<ArgumentNullException>(folderAttribute != null, "folderAttribute");

            // Folder attributes are always rejected by this mapper.
            throw new InvalidOperationException();
        }

        /// <summary>
        /// See base class implementation details.
        /// </summary>
        /// <param name="mappingContext"></param>
        /// <param name="memberMappingDefinition"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        protected override DAFolderSource CreateFolderSource(DAMappingContext mappingContext, DAMemberMappingDefinition memberMappingDefinition)
        {
            Contract.Requires<ArgumentNullException>(mappingContext != null, "mappingContext");
            Contract.Requires<ArgumentNullException>((mappingContext == null) || (mappingContext.ServerDescriptor != null), "ServerDescriptor is not null in the MappingContext.");
            Contract.Requires<ArgumentNullException>(memberMappingDefinition != null, "memberMappingDefinition");

            // No folder source is created; every call returns null.
            return null;
        }

        /// <summary>
        /// See base class implementation details.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="itemAttribute"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1"), SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        protected override DAItemMapping CreateItemMapping(AbstractMapping parent, DAItemAttribute itemAttribute)
        {
            Contract.Requires<ArgumentNullException>(itemAttribute != null, "itemAttribute");

            return new DAClientItemMapping(parent, itemAttribute.ItemType, itemAttribute.Kind, itemAttribute.Operations);
        }

        /// <summary>
        /// See base class implementation details.
        /// </summary>
        /// <param name="mappingContext"></param>
        /// <param name="memberMappingDefinition"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        protected override DAItemSource CreateItemSource(DAMappingContext mappingContext, DAMemberMappingDefinition memberMappingDefinition)
        {
            Contract.Requires<ArgumentNullException>(mappingContext != null, "mappingContext");
            Contract.Requires<ArgumentNullException>((mappingContext == null) || (mappingContext.ServerDescriptor != null), "ServerDescriptor is not null in the MappingContext.");
            Contract.Requires<ArgumentNullException>(memberMappingDefinition != null, "memberMappingDefinition");

            // These explicit checks throw MappingException when a descriptor is missing, even
            // where the contract checks above do not run.
            if (mappingContext.NodeDescriptor == null)
            {
                throw new MappingException(Resource1.DAClientMapper_ItemMissingNodeDescriptor);
            }

            var daItemDescriptor = new DAItemDescriptor(
                mappingContext.NodeDescriptor,
                (VarType)memberMappingDefinition.ItemAttribute.RequestedDataType,
                memberMappingDefinition.ItemAttribute.AccessPath);

            if (mappingContext.ServerDescriptor == null)
            {
                throw new MappingException(Resource1.DAClientMapper_ItemMissingServerDescriptor);
            }

            DAItemSource result = new DAClientItemSource(
                mappingContext.ServerDescriptor,
                daItemDescriptor,
                mappingContext.GroupParameters,
                mappingContext.ReadParameters);

            return result;
        }

        /// <summary>
        /// See base class implementation details.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="propertyAttribute"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1"), SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        protected override DAPropertyMapping CreatePropertyMapping(AbstractMapping parent, DAPropertyAttribute propertyAttribute)
        {
            Contract.Requires<ArgumentNullException>(propertyAttribute != null, "propertyAttribute");

            return new DAClientPropertyMapping(parent, propertyAttribute.PropertyType, propertyAttribute.Kind);
        }

        /// <summary>
        /// See base class implementation details.
        /// </summary>
        /// <param name="mappingContext"></param>
        /// <param name="memberMappingDefinition"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        protected override DAPropertySource CreatePropertySource(DAMappingContext mappingContext, DAMemberMappingDefinition memberMappingDefinition)
        {
            Contract.Requires<ArgumentNullException>(mappingContext != null, "mappingContext");
            Contract.Requires<ArgumentNullException>((mappingContext == null) || (mappingContext.ServerDescriptor != null), "ServerDescriptor is not null in the MappingContext.");
            Contract.Requires<ArgumentNullException>(memberMappingDefinition != null, "memberMappingDefinition");

            // As for items, a missing node or server descriptor throws MappingException regardless
            // of the contract checks.
            if (mappingContext.NodeDescriptor == null)
            {
                throw new MappingException(Resource1.DAClientMapper_PropertyMissingNodeDescriptor);
            }

            DAPropertyAttribute propertyAttribute = memberMappingDefinition.PropertyAttribute;

            var daPropertyDescriptor = new DAPropertyDescriptor
                (
                propertyAttribute.PropertyId,
                propertyAttribute.QualifiedName
                );

            if (mappingContext.ServerDescriptor == null)
            {
                throw new MappingException(Resource1.DAClientMapper_PropertyMissingServerDescriptor);
            }

            DAPropertySource result = new DAClientPropertySource(
                mappingContext.ServerDescriptor,
                mappingContext.NodeDescriptor,
                daPropertyDescriptor);

            return result;
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// Name of the license option required to enable functionality of this instance.
        /// </summary>
        /// <value>Name of the license option required to enable functionality of this instance.</value>
        [NotNull]
        internal string OptionName { private get; set; }

        #endregion

        #region Private Methods

        [NotNull]
        private EasyDAItemSubscriptionArguments CreateItemSubscriptionArguments([NotNull] DAClientItemSource clientItemSource)
        {
            DAGroupParameters groupParameters = clientItemSource.GroupParameters;

            // When neither mapper-wide limit is positive, the source's parameters are passed as
            // they are, without copying.
            if (FastestUpdateRate > 0 || LowestPercentDeadband > 0)
            {
                // The clone leaves the parameters held by the source unchanged. Only this
                // subscription gets the raised values.
                groupParameters = groupParameters.Clone();
                // The mapper-wide limits only raise values and never lower them. For example,
                // RequestedUpdateRate 250 with FastestUpdateRate 1000 becomes 1000, while 2000
                // stays 2000. Likewise, PercentDeadband 0.5 with LowestPercentDeadband 1 becomes
                // 1.
                groupParameters.RequestedUpdateRate = Math.Max(groupParameters.RequestedUpdateRate, FastestUpdateRate);
                groupParameters.PercentDeadband = Math.Max(groupParameters.PercentDeadband, LowestPercentDeadband);
            }

            return new EasyDAItemSubscriptionArguments(
                clientItemSource.ServerDescriptor,
                clientItemSource.ItemDescriptor,
                groupParameters,
                clientItemSource.ItemChanged,
                this);
        }

        private void InternalGet([NotNull] IEnumerable<IDAClientMapping> mappings)
        {
            // Each call uses a fresh context. The mappings record their requests in it, and the
            // server is then contacted once for the whole batch in ProcessGets.
            var operationContext = new DAClientOperationContext(this);

            mappings.ForEach
                (
                    (mapping) =>
                    {
                        mapping.Get(operationContext);
                    }
                );

            // Process the collected data.
            ProcessGets(operationContext);
        }

        private void InternalRead([NotNull] IEnumerable<IDAClientMapping> mappings)
        {
            // Each call uses a fresh context. The mappings only record their reads here, and the
            // batched client call happens in ProcessReads.
            var operationContext = new DAClientOperationContext(this);

            mappings.ForEach
                (
                    (mapping) =>
                    {
                        mapping.Read(operationContext);
                    }
                );

            // Process the collected data.
            ProcessReads(operationContext);
        }

        private void InternalSubscribe(bool active, [NotNull] IEnumerable<IDAClientMapping> mappings)
        {
            var operationContext = new DAClientOperationContext(this);

            mappings.ForEach
                (
                    (mapping) =>
                    {
                        // The mappings only record what to subscribe or unsubscribe in the
                        // context. The client is called once afterwards for the whole batch.
                        mapping.Subscribe(operationContext, active);
                    }
                );

            // Process the items collected; the asynchronous change callbacks will start running now.
            
            if (active)
            {
                ProcessSubscribes(operationContext);
            }
            
            else
            {
                ProcessUnsubscribes(operationContext);
            }
        }

        private void InternalWrite([NotNull] IEnumerable<IDAClientMapping> mappings)
        {
            var operationContext = new DAClientOperationContext(this);

            mappings.ForEach
                (
                    (mapping) =>
                    {
                        // The mappings only record their writes here. Grouping and validation of
                        // the write combinations happen in ProcessWrites.
                        mapping.Write(operationContext);
                    }
                );

            // Process the collected data.
            ProcessWrites(operationContext);
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void ProcessGets([NotNull] DAClientOperationContext operationContext)
        {
            SourceToMappingsDictionary<DAClientPropertySource, DAClientPropertyMapping> sourceToMappingsDictionary = operationContext.GetPropertyDictionary;

            // There is one argument per distinct property source. Its state is the list of
            // mappings for that source, which the loop below casts back to
            // List<DAClientPropertyMapping>.
            DAPropertyArguments[] daPropertyArgumentsArray = sourceToMappingsDictionary.Select(sourceToMappings => new DAPropertyArguments(sourceToMappings.Key.ServerDescriptor, sourceToMappings.Key.NodeDescriptor, new DAPropertyDescriptor(sourceToMappings.Key.PropertyDescriptor), sourceToMappings.Value)).ToArray();

            // Call the actual multiple-operation method.
            if (daPropertyArgumentsArray.Length != 0)
            {
                // Obtaining the client can throw an exception if there is no license.
                EasyDAClient client = GetLicensedClient();

                // The license is checked only when there is at least one property to get, so an
                // empty batch needs no license. Result i belongs to argument i.
                ValueResult[] methodResults = client.GetMultiplePropertyValues(daPropertyArgumentsArray);

                // Provide the results back to the mappings, which will assign them to member or set them out.
                // We must do this after execution of *all* grouped operations because setting out arguments from
                // worker threads of an asynchronous write operation would possibly break atomicity.
                for (int index = 0; index < daPropertyArgumentsArray.Length; index++)
                {
                    DAPropertyArguments daPropertyArguments = daPropertyArgumentsArray[index];
                    var mappings = (List<DAClientPropertyMapping>)daPropertyArguments.State;
                    foreach (DAClientPropertyMapping mapping in mappings)
                    {
                        try
                        {
                            ValueResult valueResult = methodResults[index];
                            mapping.SetResult(valueResult);
                        }
                        catch (Exception exception)
                        {
                            RaiseUpdateFailure(exception, mapping.MappingSource);
                        }
                    }
                }
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void ProcessReads([NotNull] DAClientOperationContext operationContext)
        {
            SourceToMappingsDictionary<DAClientItemSource, DAClientItemMapping> sourceToMappingsDictionary = operationContext.ReadItemDictionary;

            // There is one read per distinct item source. The state carries the mappings that
            // share it, and the loop below casts it back to List<DAClientItemMapping>.
            DAReadItemArguments[] readArgumentsArray = sourceToMappingsDictionary.Select(sourceToMappings => new DAReadItemArguments(sourceToMappings.Key.ServerDescriptor, sourceToMappings.Key.ItemDescriptor, sourceToMappings.Key.ReadParameters, sourceToMappings.Value)).ToArray();

            // Call the actual multiple-operation method.
            if (readArgumentsArray.Length != 0)
            {
                // Obtaining the client can throw an exception if there is no license.
                EasyDAClient client = GetLicensedClient();

                // Result i belongs to argument i. The license is checked only for a non-empty
                // batch.
                DAVtqResult[] vtqResultArray = client.ReadMultipleItems(readArgumentsArray);

                // Provide the results back to the mappings, which will assign them to member or set them out.
                // We must do this after execution of *all* grouped operations because setting out arguments from
                // worker threads of an asynchronous write operation would possibly break atomicity.
                for (int index = 0; index < readArgumentsArray.Length; index++)
                {
                    DAReadItemArguments readItemArguments = readArgumentsArray[index];
                    var mappings = (List<DAClientItemMapping>)readItemArguments.State;
                    foreach (DAClientItemMapping mapping in mappings)
                    {
                        try
                        {
                            DAVtqResult vtqResult = vtqResultArray[index];
                            mapping.SetResult(vtqResult);
                        }
                        catch (Exception exception)
                        {
                            RaiseUpdateFailure(exception, mapping.MappingSource);
                        }
                    }
                }
            }
        }

        private void ProcessSubscribes([NotNull] DAClientOperationContext operationContext)
        {
            // Synchronize all access to the OPC-DA client because it is synchronized internally anyway. (In this case,
            // synchronization also makes calling callbacks atomic, which is extra.)
            lock (Serialize)
            {
                // Filter out items that already have a subscription
                List<KeyValuePair<DAClientItemSource, List<DAClientItemMapping>>> itemRequestsToBeRealized = operationContext.SubscribeItemDictionary
                    .Where(sourceToMappings => sourceToMappings.Key.SubscriptionCount == 0).ToList();

                // Create OPC-DA client arguments
                DAClientItemSource[] clientItemSources = itemRequestsToBeRealized.Select(sourceToMappings => sourceToMappings.Key).ToArray();
                var itemCount = clientItemSources.Length;

                // clientItemSources and arguments are both projected from the same filtered list
                // in the same order. Their indices therefore match each other and the returned
                // handles.
                EasyDAItemSubscriptionArguments[] arguments = itemRequestsToBeRealized
                    .Select(sourceToMappings => CreateItemSubscriptionArguments(sourceToMappings.Key))
                    .ToArray();

                // Set flags (we do this before calling the items, because after the call we have handles already)
                foreach (DAClientItemMapping clientItemMapping in operationContext.SubscribeItemDictionary.Values.SelectMany(clientItemMappings => clientItemMappings))
                {
                    // The SubscriptionCount filter above was already materialized by ToList before
                    // these flags change. Flags are set for every mapping, including mappings
                    // whose source already had a subscription and so gets no new client call.
                    clientItemMapping.Subscribed = true;
                }

                if (itemCount > 0)
                {
                    // Obtaining the client can throw an exception if there is no license.
                    var client = GetLicensedClient();

                    // Call the OPC-DA client
                    int[] returnedHandles = client.SubscribeMultipleItems(arguments);

                    // Mappings to the returned validation results (they have the same indices)
                    for (var index = 0; index < itemCount; index++)
                    {
                        DAClientItemSource source = clientItemSources[index];
                        // The handle is stored on the source. ProcessUnsubscribes later collects
                        // it and passes it to UnsubscribeMultipleItems.
                        source.SubscriptionHandle = returnedHandles[index];
                    }
                }

                // Only sources that received a new subscription in this call are counted. The
                // count is 0 when every source was already subscribed. If SubscribeMultipleItems
                // throws, this line is skipped and the flags set above stay true.
                SubscribedItemCount += itemCount;
            }
        }

        private void ProcessUnsubscribes([NotNull] DAClientOperationContext operationContext)
        {
            // Synchronize all access to the OPC-DA client because it is synchronized internally anyway. (In this case,
            // synchronization also makes calling callbacks atomic, which is extra.)
            lock (Serialize)
            {
                // Clear flags (we do this before calling the items, because after the call we have no handles anyway)
                foreach (DAClientItemMapping clientItemMapping in operationContext.UnsubscribeItemDictionary.Values.SelectMany(clientItemMappings => clientItemMappings))
                {
                    clientItemMapping.Subscribed = false;
                }

                // Filter out the subscription handles to be destroyed
                var subscriptionHandles = operationContext.UnsubscribeItemDictionary
                    .Where(sourceToMappings => sourceToMappings.Key.SubscriptionCount == 0)
                    .Select(sourceToMappings => sourceToMappings.Key.SubscriptionHandle).ToArray();
                // ToArray evaluated the filter after the flags were cleared above. This is the
                // opposite order from the subscribe path, which filters before setting its flags.
                var itemCount = subscriptionHandles.Length;

                if (itemCount > 0)
                {
                    // Obtaining the client can throw an exception if there is no license.
                    EasyDAClient client = GetLicensedClient();

                    client.UnsubscribeMultipleItems(subscriptionHandles);
                }

                // Mirrors the increment in ProcessSubscribes by subtracting one per destroyed
                // handle.
                SubscribedItemCount -= subscriptionHandles.Length;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void ProcessWriteMappings
            (
                [NotNull] DAClientItemSource itemSource,
                [CanBeNull] DAClientItemMapping vtqMapping,
                [CanBeNull] DAClientItemMapping valueMapping,
                [CanBeNull] DAClientItemMapping timestampMapping,
                [CanBeNull] DAClientItemMapping timestampLocalMapping,
                [CanBeNull] DAClientItemMapping qualityMapping,
                [NotNull] List<DAClientItemMapping> clientItemMappings,
                [NotNull] List<DAItemValueArguments> itemValueArgumentsList,
                [NotNull] List<DAItemVtqArguments> itemVtqArgumentsList
            )
        {
            // Only three write shapes are accepted per item source: VTQ alone, value alone, or a
            // value together with both a timestamp and a quality. Timestamp and local timestamp
            // share one slot, because CollectWriteMappings admits at most one of them.
            bool qualityIsDefined = qualityMapping != null;
            bool timestampIsDefined = (timestampMapping != null) || (timestampLocalMapping != null);
            bool valueIsDefined = valueMapping != null;
            bool vtqIsDefined = vtqMapping != null;

            // Combination No. 2: VTQ is defined and none of value, timestamp or quality are defined
            if (vtqIsDefined && !valueIsDefined && !timestampIsDefined && !qualityIsDefined)
            {
                try
                {
                    itemVtqArgumentsList.Add(ObtainItemVtqArguments(itemSource, vtqMapping, clientItemMappings)); // Intentionally, not valueMapping
                }
                catch (Exception exception)
                {
                    RaiseUpdateFailure(exception, itemSource);
                }
                // Returning here keeps a handled failure from falling through to the
                // improper-combination check below. A failure while building the arguments is
                // reported for this item source only, and the item is left out of the batch. The
                // other items are still written.
                return;
            }

            // Combination No. 3: value, timestamp and quality are defined separately, and VTQ is not defined
            if (!vtqIsDefined)
            {
                if (valueIsDefined)
                {
                    if (timestampIsDefined)
                    {
                        if (qualityIsDefined)
                        {
                            try
                            {
                                // The list of all mappings of this source goes in as the state.
                                // ProcessWrites casts the state back to List<DAClientItemMapping>
                                // and hands the result to every mapping in it.
                                itemVtqArgumentsList.Add(ObtainItemVtqArguments(itemSource, valueMapping, timestampMapping, timestampLocalMapping, qualityMapping, clientItemMappings));
                            }
                            catch (Exception exception)
                            {
                                RaiseUpdateFailure(exception, itemSource);
                            }
                            return;
                        }                       
                    }
                }
            }

            // Combination No. 1: value is defined and neither VTQ, quality nor timestamp are defined
            if (!vtqIsDefined)
            {
                if (valueIsDefined)
                {
                    if (! timestampIsDefined)
                    {
                        if (! qualityIsDefined)
                        {
                            try
                            {
                                itemValueArgumentsList.Add(ObtainItemValueArguments(itemSource, valueMapping, clientItemMappings));
                            }
                            catch (Exception exception)
                            {
                                RaiseUpdateFailure(exception, itemSource);
                            }
                            return;
                        }
                    }
                }
            }

            // Impossible combinations
            if (vtqIsDefined || valueIsDefined || timestampIsDefined || qualityIsDefined)
            {
                // This is reached when a mapping is present but none of the combinations above
                // matched. Examples are VTQ together with a value, a value with a quality but no
                // timestamp, or a timestamp without a value. ProcessWrites does not catch this
                // exception, so one such item aborts the whole write before any client call is
                // made. When there is no write mapping at all, nothing is added and nothing is
                // thrown.
                throw new ExecutionException(Resource1.DAClientMapper_Write_ImproperCombinationOfMappings);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void ProcessWrites([NotNull] DAClientOperationContext operationContext)
        {
            var itemValueArgumentsList = new List<DAItemValueArguments>();
            var itemVtqArgumentsList = new List<DAItemVtqArguments>();
            foreach (var sourceToMappings in operationContext.WriteItemDictionary)
            {
                DAClientItemSource itemSource = sourceToMappings.Key;
                List<DAClientItemMapping> clientItemMappings = sourceToMappings.Value;

                DAClientItemMapping vtqMapping;
                DAClientItemMapping valueMapping;
                DAClientItemMapping timestampMapping;
                DAClientItemMapping timestampLocalMapping;
                DAClientItemMapping qualityMapping;
                // A duplicate mapping kind throws out of this loop, so no item of the batch is
                // written. Client calls happen only after every source has been checked.
                CollectWriteMappings(clientItemMappings, out vtqMapping, out valueMapping, out timestampMapping, out timestampLocalMapping, out qualityMapping);

                ProcessWriteMappings(itemSource, vtqMapping, valueMapping, timestampMapping, timestampLocalMapping, qualityMapping, clientItemMappings, itemValueArgumentsList, itemVtqArgumentsList);
            }

            // WriteValueOnly
            if (itemValueArgumentsList.Count != 0)
            {
                // Each value-only write is sent in a single batch, separately from the VTQ writes
                // below.
                DAItemValueArguments[] daItemValueArgumentsArray = itemValueArgumentsList.ToArray();

                // Call the actual multiple-operation method.
                // Obtaining the client can throw an exception if there is no license.
                EasyDAClient client = GetLicensedClient();

                // Results come back in the same order as the arguments. Index i of the result
                // array belongs to the mappings carried in the state of argument i.
                OperationResult[] operationResults = client.WriteMultipleItemValues(daItemValueArgumentsArray);

                // Provide the results back to the mappings, which will assign them to member or set them out.
                // We must do this after execution of *all* grouped operations because setting out arguments from
                // worker threads of an asynchronous write operation would possibly break atomicity.
                for (int index = 0; index < daItemValueArgumentsArray.Length; index++)
                {
                    DAItemValueArguments itemValueArguments = daItemValueArgumentsArray[index];
                    var mappings = (List<DAClientItemMapping>)itemValueArguments.State;
                    foreach (DAClientItemMapping mapping in mappings)
                    {
                        // Each mapping gets its own try. One failing assignment is reported
                        // through RaiseUpdateFailure, and the remaining mappings still receive
                        // their results.
                        try
                        {
                            OperationResult result = operationResults[index];
                            mapping.SetResult(result);
                        }
                        catch (Exception exception)
                        {
                            RaiseUpdateFailure(exception, mapping.MappingSource);
                        }
                    }
                }
            }

            // WriteVtq
            if (itemVtqArgumentsList.Count != 0)
            {
                DAItemVtqArguments[] daItemVtqArgumentsArray = itemVtqArgumentsList.ToArray();

                // Call the actual multiple-operation method.
                // Obtaining the client can throw an exception if there is no license.
                EasyDAClient client = GetLicensedClient();

                // Same ordering rule as for the value-only batch: result i belongs to argument i.
                OperationResult[] operationResults = client.WriteMultipleItems(daItemVtqArgumentsArray);

                // Provide the results back to the mappings, which will assign them to member or set them out.
                // We must do this after execution of *all* grouped operations because setting out arguments from
                // worker threads of an asynchronous write operation would possibly break atomicity.
                for (int index = 0; index < daItemVtqArgumentsArray.Length; index++)
                {
                    DAItemVtqArguments itemVtqArguments = daItemVtqArgumentsArray[index];
                    var mappings = (List<DAClientItemMapping>)itemVtqArguments.State;
                    foreach (DAClientItemMapping mapping in mappings)
                    {
                        try
                        {
                            OperationResult result = operationResults[index];
                            mapping.SetResult(result);
                        }
                        catch (Exception exception)
                        {
                            RaiseUpdateFailure(exception, mapping.MappingSource);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
