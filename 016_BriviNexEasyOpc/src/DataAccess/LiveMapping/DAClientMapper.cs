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
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess.OperationModel;

// ReSharper disable CheckNamespace
namespace BriviNex.EasyOpc.DataAccess.LiveMapping
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// A client mapper for OPC Data Access specification. Provides a functionality to map an object to
    ///  entities in OPC Data Access domain.
    /// </summary>
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [Description("A client mapper for OPC Data Access specification. Provides a functionality to map an object to" +
        " entities in OPC Data Access domain.")]
    public partial class DAClientMapper: DAMapper
    {
        #region Construction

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
        public DAClientMapper([CanBeNull] DAMappingContext mappingContextTemplate)
            : this(DefaultClient, DefaultMappingProvider, mappingContextTemplate)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DAClientMapper([NotNull] EasyDAClient client)
            : this(
                client, DefaultMappingProvider, DefaultMappingContextTemplate)
        {
            // Contract
            ContractUtils.RequiresNotNull(client, "client");
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DAClientMapper([NotNull] EasyDAClient client, [CanBeNull] DAMappingContext mappingContextTemplate)
            : this(
                client, DefaultMappingProvider, mappingContextTemplate)
        {
            // Contract
            ContractUtils.RequiresNotNull(client, "client");
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public DAClientMapper([NotNull] EasyDAClient client, [NotNull] DAMappingProvider mappingProvider,
            [CanBeNull] DAMappingContext mappingContextTemplate)
            : base(mappingProvider, mappingContextTemplate)
        {
            // Contract
            ContractUtils.RequiresNotNull(client, "client");
            // Unlike the mapping context template, the provider has no default here, so null is
            // rejected.
            ContractUtils.RequiresNotNull(mappingProvider, "mappingProvider");

            // The base constructor runs before this assignment. Any override it invokes therefore
            // sees _client unassigned.
            _client = client;
        }

        /// <summary>
        /// Gets and sets the default OPC-DA client used by this class, static and instance methods.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public static EasyDAClient DefaultClient
        {
            get
            {
                // Contract
                ContractUtils.EnsuresNotNullResult<EasyDAClient>();

                // Non-null by the class invariant, which the setter and the initializer maintain.
                return _defaultClient;
            }
            set
            {
                // Contract
                ContractUtils.RequiresNotNull(value, "value");

                // Affects only mappers constructed afterwards, and SharedInstance only if it has
                // not been created yet. Existing mappers keep their own client.
                _defaultClient = value;
            }
        }

        /// <summary>
        /// Shared instance for the OPC-DA client mapper.
        /// Use only if you need a singleton instance of the mapper in your application.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public static DAClientMapper SharedInstance
        {
            get
            {
                // Contract
                ContractUtils.EnsuresNotNullResult<DAClientMapper>();

                // Created lazily on first access with whatever DefaultClient holds at that moment.
                // Setting DefaultClient later does not change an already created shared instance.
                return _sharedInstance ??
                       (_sharedInstance = new DAClientMapper(DefaultClient));
            }
        }

        /// <summary>
        /// Stays null until SharedInstance is first read.
        /// </summary>
        [CanBeNull]
        private static DAClientMapper _sharedInstance;

        /// <summary>
        /// Used to serialize access to the mapper from multiple threads.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly object _serialize = new object();

        /// <summary>
        /// Obtains item value arguments that can be used when performing a read or write operation,
        /// derived from the provided item mapping.
        /// </summary>
        /// <param name="itemSource">Information about an OPC-DA item now that is may become linked.</param>
        /// <param name="valueMapping">Item mapping to be used.</param>
        /// <param name="state">User defined state information. Use <b>null</b> if not needed.</param>
        /// <returns>DAItemValueArguments.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected static DAItemValueArguments ObtainItemValueArguments([NotNull] DAClientItemSource itemSource,
            [NotNull] DAItemMapping valueMapping, [CanBeNull] object state)
        {
            // Contract
            ContractUtils.RequiresNotNull(itemSource, "itemSource");
            ContractUtils.RequiresNotNull(valueMapping, "valueMapping");
            // A mapping without a linking target has nowhere to load or take values from. This
            // throws ArgumentException with the given message.
            Contract.Requires<ArgumentException>(valueMapping.LinkingTarget != null,
                "Linking target of the OPC-DA item mapping must not be null when obtaining item value arguments.");
            // The result is never null; the method always constructs a new arguments object.
            ContractUtils.EnsuresNotNullResult<DAItemValueArguments>();

            // Return
            return new DAItemValueArguments(itemSource.ItemDescriptor, itemSource.ValueParameters,
                (IDAWriteValueResult)valueMapping.WriteResult, state);
        }

        /// <summary>
        /// Obtains item value, quality, timestamp arguments that can be used when performing a write or refresh operation,
        /// derived from the provided item mappings.
        /// </summary>
        /// <param name="itemSource">Information about an OPC-DA item now that is may become linked.</param>
        /// <param name="vtqMapping">Item mapping to be used or <b>null</b> if not needed.</param>
        /// <param name="state">User defined state information. Use <b>null</b> if not needed.</param>
        /// <returns>DAItemVtqArguments.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected static DAItemVtqArguments ObtainItemVtqArguments([NotNull] DAClientItemSource itemSource,
            [NotNull] DAItemMapping vtqMapping, [CanBeNull] object state)
        {
            // Contract
            ContractUtils.RequiresNotNull(itemSource, "itemSource");
            ContractUtils.RequiresNotNull(vtqMapping, "vtqMapping");
            // Uses the same linking-target rule as the value overload, but without a custom
            // message.
            Contract.Requires(vtqMapping.LinkingTarget != null);
            ContractUtils.EnsuresNotNullResult<DAItemVtqArguments>();

            // Return
            return new DAItemVtqArguments(itemSource.ItemDescriptor, itemSource.VtqParameters,
                (IDAWriteVtqResult)vtqMapping.WriteResult, state);
        }

        /// <summary>
        /// Obtains item value, quality, timestamp arguments that can be used when performing a write or refresh operation,
        /// derived from the provided item mappings.
        /// </summary>
        /// <param name="itemSource">Information about an OPC-DA item now that is may become linked.</param>
        /// <param name="valueMapping">Item mapping to be used for value or <b>null</b> if not needed.</param>
        /// <param name="timestampMapping">Item mapping to be used for timestamp or <b>null</b> if not needed.</param>
        /// <param name="timestampLocalMapping">
        /// Tem mapping to be used for local time (Universal time) timestamp or <b>null</b> if not needed.
        /// </param>
        /// <param name="qualityMapping">Item mapping to be used for quality or <b>null</b> if not needed.</param>
        /// <param name="state">User defined state information. Use <b>null</b> if not needed.</param>
        /// <returns>DAItemVtqArguments.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected static DAItemVtqArguments ObtainItemVtqArguments([NotNull] DAClientItemSource itemSource,
            [NotNull] DAItemMapping valueMapping, [CanBeNull] DAItemMapping timestampMapping,
            [CanBeNull] DAItemMapping timestampLocalMapping,
            [NotNull] DAItemMapping qualityMapping, [CanBeNull] object state)
        {
            // Contract
            ContractUtils.RequiresNotNull(itemSource, "itemSource");
            ContractUtils.RequiresNotNull(valueMapping, "valueMapping");
            // At least one of the two timestamp mappings must be supplied; either one may be null
            // on its own.
            Contract.Requires((timestampMapping != null) || (timestampLocalMapping != null));
            ContractUtils.RequiresNotNull(qualityMapping, "qualityMapping");

            // Every mapping that is supplied must already be linked. The optional timestamp
            // mappings are checked only when they are non-null.
            Contract.Requires(valueMapping.LinkingTarget != null);
            Contract.Requires((timestampMapping == null) || (timestampMapping.LinkingTarget != null));
            Contract.Requires((timestampLocalMapping == null) || (timestampLocalMapping.LinkingTarget != null));
            Contract.Requires(qualityMapping.LinkingTarget != null);
            ContractUtils.EnsuresNotNullResult<DAItemVtqArguments>();

            // Claim
            DAItemVtqParameters vtqParameters = itemSource.CreateEffectiveVtqParameters();

            // Each write result is taken only when the effective VTQ parameters carry that
            // component, so an absent component yields a null result. The mapping's WriteResult
            // must implement the cast interface.
            IDAWriteValueResult valueResult =
                vtqParameters.Value != null ? (IDAWriteValueResult)valueMapping.WriteResult : null;

            // Applies the same rule to the timestamp. It reads timestampMapping only when the
            // effective parameters contain a timestamp.
            IDAWriteTimestampResult timestampResult =
                (vtqParameters.Timestamp != null) ? (IDAWriteTimestampResult)timestampMapping.WriteResult : null;

            // Applies the same rule to the local timestamp, reading timestampLocalMapping only
            // when a local timestamp is present.
            IDAWriteTimestampLocalResult timestampLocalResult =
                (vtqParameters.TimestampLocal != null)
                    ? (IDAWriteTimestampLocalResult)timestampLocalMapping.WriteResult
                    : null;

            IDAWriteQualityResult qualityResult =
                vtqParameters.Quality != null ? (IDAWriteQualityResult)qualityMapping.WriteResult : null;

            // Return
            return new DAItemVtqArguments(itemSource.ItemDescriptor, vtqParameters, valueResult,
                timestampResult, timestampLocalResult, qualityResult, state);
        }

        /// <summary>
        /// The contract tools check this after each public static member.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private static void ClassInvariant()
        {
            // The default client is never null. The initializer takes the library's shared client,
            // and the DefaultClient setter rejects null.
            Contract.Invariant(_defaultClient != null);
        }

        /// <summary>
        /// Collects the individual write mappings from the client item mappings.
        /// </summary>
        private static void CollectWriteMappings([NotNull] IEnumerable<DAClientItemMapping> clientItemMappings,
            [CanBeNull] out DAClientItemMapping vtqMapping, [CanBeNull] out DAClientItemMapping valueMapping,
            [CanBeNull] out DAClientItemMapping timestampMapping, [CanBeNull] out DAClientItemMapping timestampLocalMapping,
            [CanBeNull] out DAClientItemMapping qualityMapping)
        {
            // Contract
            ContractUtils.RequiresNotNull(clientItemMappings, "clientItemMappings");

            // Every out parameter must be assigned before returning. Null means that no mapping of
            // that kind was found.
            vtqMapping = null;
            valueMapping = null;
            timestampMapping = null;
            timestampLocalMapping = null;
            qualityMapping = null;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets and sets the client object that this mapper uses to make OPC operations.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("The client object that this mapper uses to make OPC operations.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Browsable(false)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public EasyDAClient Client
        {
            [ContractRuntimeIgnored]
            get
            {
                // Contract
                ContractUtils.EnsuresNotNullResult<EasyDAClient>();

                return _client;
            }
            set
            {
                // Contract
                ContractUtils.RequiresNotNull(value, "value");
                // Reassigning the current client is always allowed. A different client is accepted
                // only while SubscribedItemCount is zero, because existing subscriptions were made
                // through the client being replaced.
                Contract.Requires<InvalidOperationException>(value == Client || SubscribedItemCount == 0,
                    "Cannot change the client object in the OPC-DA client mapper" +
                    " while there are items subscribed to by the mapper.");
                // _client is also replaced by GetLicensedClient, which does not consult
                // SubscribedItemCount.
                _client = value;
            }
        }

        /// <summary>
        /// Gets the number of items subscribed to when using the current object for as subscribe operation.
        /// Provided for informative purposes.
        /// </summary>
        [Browsable(false)]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public int SubscribedItemCount { get; private set; }

        /// <summary>
        /// Assigned in the constructor, the Client setter and GetLicensedClient.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private BriviNex.EasyOpc.DataAccess.EasyDAClient _client;

        #endregion // Properties

        #region Methods

        /// <summary>
        /// Gets (from an OPC server) the current value, quality, and timestamp of all OPC-DA items represented
        /// by the mappings. The new values are then also loaded into the linking targets of the mappings.
        /// </summary>
        public void Get()
        {
            // Operates on all client mappings. The overload taking mappings allows a subset.
            Get(ClientMappings);
        }

        /// <summary>
        /// Reads from an OPC server the current values, qualities, and timestamps of all OPC-DA items represented
        /// by the mappings. The new values are then also loaded into the linking targets of the mappings.
        /// </summary>
        public void Read()
        {
            // Reads all client mappings in one call through the overload.
            Read(ClientMappings);
        }

        /// <summary>
        /// Subscribes to an OPC server using OPC-DA for all OPC-DA items represented by the mappings.
        /// Whenever a value change occurs in the server, the values are then loaded into the linking targets
        /// of the mappings.
        /// </summary>
        /// <param name="active">
        /// If <b>false</b>, the items subscribed to will get their current value immediately,
        /// using a kind of inverted read. If <b>true</b>, the items that are subscribed to will start
        /// a fresh subscription to the server, from which they will, from now on, obtain their values.
        /// An example of application is: A process (e.g. a test) has been running with all values subscribed
        /// in active mode, and is then stopped. To get an updated data from the OPC server to the linking targets
        /// one can perform a subscription in passive mode -- i.e. pull the current values from the OPC server.
        /// </param>
        public void Subscribe(bool active)
        {
            // Passes the active flag through unchanged for all client mappings.
            Subscribe(active, ClientMappings);
        }

        /// <summary>
        /// Writes values from the linking targets of the mappings to the OPC server.
        /// </summary>
        public void Write()
        {
            // Writes from every client mapping's linking target.
            Write(ClientMappings);
        }

        /// <summary>
        /// Derived classes lock on this object to serialize mapper operations with the rest of the
        /// class. It is readonly, so every caller locks the same instance.
        /// </summary>
        [NotNull]
        protected object Serialize
        {
            get
            {
                // Contract
                ContractUtils.EnsuresNotNullResult<object>();

                return _serialize;
            }
        }

        /// <summary>
        /// Gets a client object explicitly licensed with the license key of BriviNex.EasyOpc.Contracts.dll assembly.
        /// To be used when no license key is to be embedded in the run-time code.
        /// </summary>
        /// <remarks>
        /// <para>
        /// By calling this method, the client object, previously allocated by using the parameterless constructor,
        /// will not be used anymore. Instead a new client object will be created
        /// and retained by the mapper.
        /// </para>
        /// <para>
        /// You may want to call this method immediately after having constructed the respective helper object,
        /// in order for logging of messages to work properly for messages issued from the physical construction
        /// of the COM client object that is within it.
        /// </para>
        /// <para>
        /// Note that as with any method of any COM component, the <see cref="M:GetLicensedClient" />
        /// method, when invoked, re-throws COM exceptions
        /// that it receives from the COM component via <see cref="System.Runtime.InteropServices.ExternalException" />.
        /// </para>
        /// </remarks>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        protected EasyDAClient GetLicensedClient()
        {
            // Contract
            ContractUtils.EnsuresNotNullResult<EasyDAClient>();

            // Return
            return _client = new EasyDAClient(LicenseContextKey);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        protected override DAFolderMapping CreateFolderMapping(AbstractMapping parent, DAFolderAttribute folderAttribute)
        {
            throw new InvalidOperationException();
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        protected override DAFolderSource CreateFolderSource(
            DAMappingContext mappingContext, DAMemberMappingDefinition memberMappingDefinition)
        {
            return null;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        protected override DAItemMapping CreateItemMapping(AbstractMapping parent, DAItemAttribute itemAttribute)
        {
            // Creates a client-specific item mapping that copies the attribute's item type, kind
            // and allowed operations.
            return new DAClientItemMapping(parent, itemAttribute.ItemType, itemAttribute.Kind, itemAttribute.Operations);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        protected override DAPropertyMapping CreatePropertyMapping(AbstractMapping parent,
            DAPropertyAttribute propertyAttribute)
        {
            // Property mappings take only the property type and kind from the attribute; unlike
            // item mappings, they carry no operations.
            return new DAClientPropertyMapping(parent, propertyAttribute.PropertyType, propertyAttribute.Kind);
        }

        /// <summary>
        /// Starts as the library-wide shared client. It can be replaced through DefaultClient, but
        /// never with null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private static EasyDAClient _defaultClient = BriviNex.EasyOpc.DataAccess.EasyDAClient.SharedInstance;

        /// <summary>
        /// Must be set before creating subscription arguments. The object invariant requires it
        /// non-null, and only code in this assembly can assign it.
        /// </summary>
        [NotNull]
        internal string OptionName { private get; set; }

        /// <summary>
        /// Creates subscription arguments based on information from the specified source to mappings dictionary.
        /// </summary>
        [NotNull]
        private EasyDAItemSubscriptionArguments CreateItemSubscriptionArguments(
            [NotNull] DAClientItemSource clientItemSource)
        {
            // Contract
            ContractUtils.RequiresNotNull(clientItemSource, "clientItemSource");
            // Subscriptions are created within a group, so the item source must already carry
            // group parameters.
            Contract.Requires<ArgumentException>(clientItemSource.GroupParameters != null,
                "Group parameters of the OPC-DA item source must not be null when creating item subscription arguments.");
            ContractUtils.EnsuresNotNullResult<EasyDAItemSubscriptionArguments>();

            // Claim
            string optionPrefix = "EasyOpcClassic." + OptionName;

            // The last argument is the option prefix with a leading underscore. For example, an
            // OptionName of "Main" gives "_EasyOpcClassic.Main".
            return new EasyDAItemSubscriptionArguments(clientItemSource.ServerDescriptor,
                clientItemSource.GroupParameters, clientItemSource.ItemDescriptor, clientItemSource.ReadParameters,
                clientItemSource.ValueParameters, clientItemSource.VtqParameters, clientItemSource.WriteParameters,
                clientItemSource.WriteVtqParameters, "_" + optionPrefix);
        }

        [SuppressMessage("Microsoft.Design","CA1031:DoNotCatchGeneralExceptionTypes")]
        private void ProcessGets([NotNull] DAClientOperationContext operationContext)
        {
            // Contract
            ContractUtils.RequiresNotNull(operationContext, "operationContext");
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void ProcessReads([NotNull] DAClientOperationContext operationContext)
        {
            // Contract
            ContractUtils.RequiresNotNull(operationContext, "operationContext");
        }

        private void ProcessSubscribes([NotNull] DAClientOperationContext operationContext)
        {
            // Contract
            ContractUtils.RequiresNotNull(operationContext, "operationContext");
        }

        private void ProcessUnsubscribes([NotNull] DAClientOperationContext operationContext)
        {
            // Contract
            ContractUtils.RequiresNotNull(operationContext, "operationContext");
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // These three fields must stay non-null for the whole lifetime of the object. This is
            // why the constructors, the Client setter and GetLicensedClient never store null.
            Contract.Invariant(_client != null);
            Contract.Invariant(_serialize != null);
            Contract.Invariant(OptionName != null);
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void ProcessWrites([NotNull] DAClientOperationContext operationContext)
        {
            // Contract
            ContractUtils.RequiresNotNull(operationContext, "operationContext");
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void ProcessWriteMappings(
            [NotNull] DAClientItemSource itemSource, [CanBeNull] DAClientItemMapping vtqMapping,
            [CanBeNull] DAClientItemMapping valueMapping, [CanBeNull] DAClientItemMapping timestampMapping,
            [CanBeNull] DAClientItemMapping timestampLocalMapping, [CanBeNull] DAClientItemMapping qualityMapping,
            [NotNull] List<DAClientItemMapping> clientItemMappings,
            [NotNull] List<DAItemValueArguments> itemValueArgumentsList, [NotNull] List<DAItemVtqArguments> itemVtqArgumentsList)
        {
            // Contract
            ContractUtils.RequiresNotNull(itemSource, "itemSource");
            // The three lists are filled in by the caller's loop, so each must already exist.
            ContractUtils.RequiresNotNull(clientItemMappings, "clientItemMappings");
            ContractUtils.RequiresNotNull(itemValueArgumentsList, "itemValueArgumentsList");
            ContractUtils.RequiresNotNull(itemVtqArgumentsList, "itemVtqArgumentsList");
            // At most one of the two timestamp mappings may be given here. ObtainItemVtqArguments
            // instead requires at least one, so a call passing both into that overload needs
            // exactly one.
            Contract.Requires((timestampMapping == null) || (timestampLocalMapping == null));
        }

        #endregion // Methods
    }
}
