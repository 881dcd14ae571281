using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Threading;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.OperationModel;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Discovery;
using BriviNex.EasyOpc.UA.Engine;
using BriviNex.EasyOpc.UA.OperationModel;
using BriviNex.EasyOpc.UA.Toolkit;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// The OPC UA client component: browses, reads, writes and subscribes to monitored items, through the engine
    /// that all instances share.
    /// </summary>
    /// <remarks>
    /// Non-isolated clients share their sessions (through <see cref="AdaptableParameters"/>); an isolated client
    /// (<see cref="Isolated"/>) has sessions of its own, made with its <see cref="IsolatedParameters"/>.
    /// Single operations fail with <see cref="UAException"/>; the *Multiple operations give a failed result for
    /// each element that fails; a monitored item that fails reports the exception in its event data.
    /// </remarks>
    [Description("Simple and powerful OPC-UA client component.")]
    [DesignerCategory("Component")]
    public class EasyUAClient : Component, IEasyUAClient
    {
        #region Static state

        /// <summary>
        /// Serializes the creation of the engine and all changes to sessions' subscriptions and monitored items.
        /// </summary>
        [NotNull]
        private static readonly object SerializeStatic = new object();

        [NotNull]
        private static EasyUAAdaptableParameters _adaptableParameters = new EasyUAAdaptableParameters();

        [NotNull]
        private static EasyUAAdaptableParameters _defaultIsolatedAdaptableParameters = new EasyUAAdaptableParameters();

        [NotNull]
        private static EasyUASharedParameters _sharedParameters = new EasyUASharedParameters();

        [CanBeNull]
        private static EasyUAClientEngine _engine;

        [CanBeNull]
        private static EasyUAClient _sharedInstance;

        private static int _lastHandle;

        #endregion

        #region Instance state

        /// <summary>
        /// The monitored items this client has subscribed, by handle.
        /// </summary>
        [NotNull]
        private readonly Dictionary<int, MonitoredItemRecord> _monitoredItemDictionary = new Dictionary<int, MonitoredItemRecord>();

        [NotNull]
        private EasyUAAdaptableParameters _isolatedParameters;

        [NotNull]
        private EasyUAInstanceParameters _instanceParameters;

        #endregion

        #region Construction

        /// <summary>
        /// Creates a non-isolated client.
        /// </summary>
        public EasyUAClient()
        {
            _isolatedParameters = new EasyUAAdaptableParameters(DefaultIsolatedAdaptableParameters);
            _instanceParameters = new EasyUAInstanceParameters();
        }

        /// <summary>
        /// Creates a non-isolated client and adds it to the container.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public EasyUAClient([NotNull] IContainer container)
            : this()
        {
            Contract.Requires<ArgumentNullException>(container != null, "container");

            container.Add(this);
        }

        #endregion

        #region Static properties

        /// <summary>
        /// The adaptable parameters of the non-isolated clients. They are also the identity that these clients
        /// share sessions by.
        /// </summary>
        [NotNull]
        public static EasyUAAdaptableParameters AdaptableParameters
        {
            get { return _adaptableParameters; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _adaptableParameters = value;
            }
        }

        /// <summary>
        /// The adaptable parameters that a new client starts its <see cref="IsolatedParameters"/> with (as a copy).
        /// </summary>
        [NotNull]
        public static EasyUAAdaptableParameters DefaultIsolatedAdaptableParameters
        {
            get { return _defaultIsolatedAdaptableParameters; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _defaultIsolatedAdaptableParameters = value;
            }
        }

        /// <summary>
        /// The parameters that all clients share.
        /// </summary>
        [NotNull]
        public static EasyUASharedParameters SharedParameters
        {
            get { return _sharedParameters; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                lock (SerializeStatic)
                {
                    _sharedParameters = value;
                    if (_engine != null)
                        _engine.ClientEngineParameters = value.Engine;
                }
            }
        }

        /// <summary>
        /// The parameters of the engine (those of <see cref="SharedParameters"/>).
        /// </summary>
        [NotNull]
        public static EasyUAEngineParameters EngineParameters
        {
            get { return SharedParameters.Engine; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                lock (SerializeStatic)
                {
                    SharedParameters.Engine = value;
                    if (_engine != null)
                        _engine.ClientEngineParameters = value;
                }
            }
        }

        /// <summary>
        /// The discovery parameters of the non-isolated clients.
        /// </summary>
        [NotNull]
        public static UADiscoveryParameters DiscoveryParameters
        {
            get { return AdaptableParameters.Discovery; }
            set { AdaptableParameters.Discovery = value; }
        }

        /// <summary>
        /// The host parameters of the non-isolated clients.
        /// </summary>
        [NotNull]
        public static UAHostParameters HostParameters
        {
            get { return AdaptableParameters.Host; }
            set { AdaptableParameters.Host = value; }
        }

        /// <summary>
        /// The session parameters of the non-isolated clients.
        /// </summary>
        [NotNull]
        public static UASmartSessionParameters SessionParameters
        {
            get { return AdaptableParameters.Session; }
            set { AdaptableParameters.Session = value; }
        }

        /// <summary>
        /// The subscription parameters of the non-isolated clients.
        /// </summary>
        [NotNull]
        public static UAClientSubscriptionParameters SubscriptionParameters
        {
            get { return AdaptableParameters.Subscription; }
            set { AdaptableParameters.Subscription = value; }
        }

        /// <summary>
        /// The monitored item parameters of the non-isolated clients.
        /// </summary>
        [NotNull]
        public static UAClientMonitoredItemParameters MonitoredItemParameters
        {
            get { return AdaptableParameters.MonitoredItem; }
            set { AdaptableParameters.MonitoredItem = value; }
        }

        /// <summary>
        /// The session parameters that new isolated clients start with.
        /// </summary>
        [NotNull]
        public static UASmartSessionParameters DefaultIsolatedSessionParameters
        {
            get { return DefaultIsolatedAdaptableParameters.Session; }
            set { DefaultIsolatedAdaptableParameters.Session = value; }
        }

        /// <summary>
        /// The subscription parameters that new isolated clients start with.
        /// </summary>
        [NotNull]
        public static UAClientSubscriptionParameters DefaultIsolatedSubscriptionParameters
        {
            get { return DefaultIsolatedAdaptableParameters.Subscription; }
            set { DefaultIsolatedAdaptableParameters.Subscription = value; }
        }

        /// <summary>
        /// The monitored item parameters that new isolated clients start with.
        /// </summary>
        [NotNull]
        public static UAClientMonitoredItemParameters DefaultIsolatedMonitoredItemParameters
        {
            get { return DefaultIsolatedAdaptableParameters.MonitoredItem; }
            set { DefaultIsolatedAdaptableParameters.MonitoredItem = value; }
        }

        /// <summary>
        /// A shared, non-isolated instance of the client.
        /// </summary>
        [NotNull]
        public static EasyUAClient SharedInstance
        {
            get
            {
                lock (SerializeStatic)
                {
                    if (_sharedInstance == null)
                        _sharedInstance = new EasyUAClient();
                    return _sharedInstance;
                }
            }
        }

        /// <summary>
        /// Occurs for each entry that the engine logs.
        /// </summary>
        public static event EventHandler<LogEntryEventArgs> LogEntry
        {
            add { UAEngineEventSource.Log.LogEntry += value; }
            remove { UAEngineEventSource.Log.LogEntry -= value; }
        }

        #endregion

        #region Instance properties

        /// <summary>
        /// Whether this client has sessions of its own, made with <see cref="IsolatedParameters"/>.
        /// </summary>
        [DefaultValue(false)]
        [Description("Determines whether the client is isolated from other clients (has its own sessions).")]
        public bool Isolated { get; set; }

        /// <summary>
        /// The adaptable parameters of this client when it is <see cref="Isolated"/>.
        /// </summary>
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Contains adaptable parameters of this client when it is isolated.")]
        public EasyUAAdaptableParameters IsolatedParameters
        {
            get { return _isolatedParameters; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _isolatedParameters = value;
            }
        }

        /// <summary>
        /// The parameters of just this instance.
        /// </summary>
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Contains parameters that influence the behavior of just this instance of the component.")]
        public EasyUAInstanceParameters InstanceParameters
        {
            get { return _instanceParameters; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _instanceParameters = value;
            }
        }

        /// <summary>
        /// The isolator that the sessions of this client are requested with.
        /// </summary>
        [NotNull]
        private UASmartClientIsolator Isolator
        {
            get { return Isolated ? IsolatedParameters : AdaptableParameters; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs for a significant change of a monitored item that has no callback of its own.
        /// </summary>
        [Description("Indicates that a significant change occurred in a monitored item.")]
        public event EasyUAMonitoredItemChangedEventHandler MonitoredItemChanged;

        #endregion

        #region Browsing

        /// <summary>
        /// Browses the nodes under the given node that meet the browse parameters.
        /// </summary>
        /// <exception cref="UAException">The browse failed.</exception>
        [NotNull]
        public UANodeElementCollection BrowseNodes([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor parentNodeDescriptor, [NotNull] UABrowseParameters browseParameters)
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(parentNodeDescriptor != null, "parentNodeDescriptor");
            Contract.Requires<ArgumentNullException>(browseParameters != null, "browseParameters");

            UASmartEngine engine = GetEngine();
            UASmartSession session = engine.RequestSmartSession(endpointDescriptor, Isolator);
            Exception exception;
            UANodeElementCollection nodeElementCollection;
            try
            {
                List<Exception> warnings;
                session.BrowseNodes(parentNodeDescriptor, browseParameters, out exception, out nodeElementCollection, out warnings);
            }
            finally
            {
                engine.ReleaseSmartSession(session);
            }
            if (exception != null)
                throw UAException.Create(exception);
            return nodeElementCollection;
        }

        /// <summary>
        /// Browses the data nodes (variables and their containers) under the given node.
        /// </summary>
        [NotNull]
        public UANodeElementCollection BrowseDataNodes([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor parentNodeDescriptor)
        {
            return BrowseNodes(endpointDescriptor, parentNodeDescriptor, UABrowseParameters.DataNodes);
        }

        /// <summary>
        /// Browses the data variables under the given node.
        /// </summary>
        [NotNull]
        public UANodeElementCollection BrowseDataVariables([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor parentNodeDescriptor)
        {
            return BrowseNodes(endpointDescriptor, parentNodeDescriptor, UABrowseParameters.DataVariables);
        }

        /// <summary>
        /// Browses the methods of the given node.
        /// </summary>
        [NotNull]
        public UANodeElementCollection BrowseMethods([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor parentNodeDescriptor)
        {
            return BrowseNodes(endpointDescriptor, parentNodeDescriptor, UABrowseParameters.Methods);
        }

        /// <summary>
        /// Browses the objects under the given node.
        /// </summary>
        [NotNull]
        public UANodeElementCollection BrowseObjects([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor parentNodeDescriptor)
        {
            return BrowseNodes(endpointDescriptor, parentNodeDescriptor, UABrowseParameters.Objects);
        }

        /// <summary>
        /// Browses the properties of the given node.
        /// </summary>
        [NotNull]
        public UANodeElementCollection BrowseProperties([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor parentNodeDescriptor)
        {
            return BrowseNodes(endpointDescriptor, parentNodeDescriptor, UABrowseParameters.Properties);
        }

        /// <summary>
        /// Discovers the OPC UA servers on the given host, through its discovery server.
        /// </summary>
        /// <exception cref="UAException">The discovery failed.</exception>
        [NotNull]
        public UAApplicationElementCollection DiscoverServers([NotNull] string discoveryHost)
        {
            Contract.Requires<ArgumentNullException>(discoveryHost != null, "discoveryHost");

            UASmartClientIsolator isolator = Isolator;
            UAApplicationElementCollection applicationElementCollection;
            Exception exception = GetEngine().DiscoverApplications(discoveryHost, isolator.Host, isolator.Discovery,
                UAApplicationTypes.Server, out applicationElementCollection);
            if (exception != null)
                throw UAException.Create(exception);
            return applicationElementCollection;
        }

        #endregion

        #region Reading

        /// <summary>
        /// Reads attribute data.
        /// </summary>
        /// <exception cref="UAException">The read failed.</exception>
        [NotNull]
        public UAAttributeData Read([NotNull] UAReadArguments readArguments)
        {
            Contract.Requires<ArgumentNullException>(readArguments != null, "readArguments");

            UAAttributeDataResult result = ReadMultiple(new[] { readArguments })[0];
            if (result.Exception != null)
                throw result.Exception;
            return result.AttributeData;
        }

        /// <summary>
        /// Reads a value.
        /// </summary>
        /// <exception cref="UAException">The read failed, or gave a bad status.</exception>
        [CanBeNull]
        public object ReadValue([NotNull] UAReadArguments readArguments)
        {
            Contract.Requires<ArgumentNullException>(readArguments != null, "readArguments");

            ValueResult result = ReadMultipleValues(new[] { readArguments })[0];
            if (result.Exception != null)
                throw result.Exception;
            return result.Value;
        }

        /// <summary>
        /// Reads the value of the given attribute of the node.
        /// </summary>
        /// <exception cref="UAException">The read failed, or gave a bad status.</exception>
        [CanBeNull]
        public object ReadValue([NotNull] UANodeArguments nodeArguments, UAAttributeId attributeId)
        {
            Contract.Requires<ArgumentNullException>(nodeArguments != null, "nodeArguments");

            return ReadValue(new UAReadArguments(nodeArguments.EndpointDescriptor, nodeArguments.NodeDescriptor, attributeId)
            {
                State = nodeArguments.State
            });
        }

        /// <summary>
        /// Reads attribute data; one result per argument, failed where that read failed.
        /// </summary>
        [NotNull]
        public UAAttributeDataResult[] ReadMultiple([NotNull] UAReadArguments[] argumentsArray)
        {
            Contract.Requires<ArgumentNullException>(argumentsArray != null, "argumentsArray");

            var results = new UAAttributeDataResult[argumentsArray.Length];
            UASmartEngine engine = GetEngine();
            UASmartClientIsolator isolator = Isolator;
            // One session per endpoint; its read groups the entries further by their maximum age.
            foreach (var group in Enumerable.Range(0, argumentsArray.Length).GroupBy(index => argumentsArray[index].EndpointDescriptor))
            {
                int[] indices = group.ToArray();
                UAReadEntry[] readEntries = indices
                    .Select(index => new UAReadEntry(argumentsArray[index].NodeDescriptor, argumentsArray[index].AttributeId,
                        argumentsArray[index].IndexRangeList))
                    .ToArray();
                double[] maximumAges = indices.Select(index => argumentsArray[index].ReadParameters.MaximumAge).ToArray();

                Exception[] exceptions;
                UAAttributeData[] attributeDataArray;
                List<Exception>[] warningsArray;
                UASmartSession session = engine.RequestSmartSession(group.Key, isolator);
                try
                {
                    session.ReadAttributes(readEntries, maximumAges, out exceptions, out attributeDataArray, out warningsArray);
                }
                finally
                {
                    engine.ReleaseSmartSession(session);
                }

                for (int position = 0; position < indices.Length; position++)
                {
                    int index = indices[position];
                    object state = argumentsArray[index].State;
                    Exception exception = exceptions[position];
                    if (exception == null)
                        results[index] = new UAAttributeDataResult(state, attributeDataArray[position]);
                    else
                    {
                        UAException uaException = UAException.Create(exception);
                        results[index] = new UAAttributeDataResult(state, uaException, uaException.ErrorCode);
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Reads values; one result per argument, failed where that read failed or gave a bad status.
        /// </summary>
        [NotNull]
        public ValueResult[] ReadMultipleValues([NotNull] UAReadArguments[] argumentsArray)
        {
            Contract.Requires<ArgumentNullException>(argumentsArray != null, "argumentsArray");

            return ReadMultiple(argumentsArray).Select(attributeDataResult =>
            {
                if (attributeDataResult.Exception != null)
                    return new ValueResult(attributeDataResult.State, attributeDataResult.Exception, attributeDataResult.ErrorCode);
                UAAttributeData attributeData = attributeDataResult.AttributeData;
                if (attributeData.HasBadStatus)
                {
                    // A value with a bad status is no value: the status becomes the failure.
                    int errorCode = unchecked((int)attributeData.StatusCode.InternalValue);
                    var exception = new UAException(string.Format(CultureInfo.CurrentCulture,
                        "OPC-UA read failure: the status code is bad ({0}).", attributeData.StatusCode),
                        (errorCode < 0) ? errorCode : OperationException.DefaultErrorCode, null);
                    return new ValueResult(attributeDataResult.State, exception, exception.ErrorCode);
                }
                return new ValueResult(attributeDataResult.State, attributeData.Value);
            }).ToArray();
        }

        #endregion

        #region Writing

        /// <summary>
        /// Writes attribute data.
        /// </summary>
        /// <exception cref="UAException">The write failed.</exception>
        public void Write([NotNull] UAWriteArguments writeArguments)
        {
            Contract.Requires<ArgumentNullException>(writeArguments != null, "writeArguments");

            UAWriteResult result = WriteMultiple(new[] { writeArguments })[0];
            if (result.Exception != null)
                throw result.Exception;
        }

        /// <summary>
        /// Writes a value.
        /// </summary>
        /// <exception cref="UAException">The write failed.</exception>
        public void WriteValue([NotNull] UAWriteValueArguments writeValueArguments)
        {
            Contract.Requires<ArgumentNullException>(writeValueArguments != null, "writeValueArguments");

            UAWriteResult result = WriteMultipleValues(new[] { writeValueArguments })[0];
            if (result.Exception != null)
                throw result.Exception;
        }

        /// <summary>
        /// Writes attribute data; one result per argument, failed where that write failed.
        /// </summary>
        [NotNull]
        public UAWriteResult[] WriteMultiple([NotNull] UAWriteArguments[] argumentsArray)
        {
            Contract.Requires<ArgumentNullException>(argumentsArray != null, "argumentsArray");

            return WriteAttributes(argumentsArray, index =>
            {
                UAAttributeData attributeData = argumentsArray[index].AttributeData;
                return new UAAttributeData(ConvertValue(attributeData.Value, argumentsArray[index].ValueType),
                    attributeData.StatusCode, attributeData.SourceTimestamp, attributeData.ServerTimestamp);
            });
        }

        /// <summary>
        /// Writes values; one result per argument, failed where that write failed.
        /// </summary>
        [NotNull]
        public UAWriteResult[] WriteMultipleValues([NotNull] UAWriteValueArguments[] argumentsArray)
        {
            Contract.Requires<ArgumentNullException>(argumentsArray != null, "argumentsArray");

            return WriteAttributes(argumentsArray,
                index => new UAAttributeData(ConvertValue(argumentsArray[index].Value, argumentsArray[index].ValueType)));
        }

        #endregion

        #region Subscribing

        /// <summary>
        /// Subscribes a monitored item.
        /// </summary>
        /// <returns>The handle of the monitored item (positive), for unsubscribing.</returns>
        public int SubscribeMonitoredItem([NotNull] EasyUAMonitoredItemArguments monitoredItemArguments)
        {
            Contract.Requires<ArgumentNullException>(monitoredItemArguments != null, "monitoredItemArguments");

            return SubscribeMultipleMonitoredItems(new[] { monitoredItemArguments })[0];
        }

        /// <summary>
        /// Subscribes monitored items. Each change of an item goes to the callback of its arguments, or, where
        /// there is none, to <see cref="MonitoredItemChanged"/>; a failure of the item comes the same way.
        /// </summary>
        /// <returns>One handle (positive) per argument, for unsubscribing.</returns>
        [NotNull]
        public int[] SubscribeMultipleMonitoredItems([NotNull] EasyUAMonitoredItemArguments[] argumentsArray)
        {
            Contract.Requires<ArgumentNullException>(argumentsArray != null, "argumentsArray");

            var handles = new int[argumentsArray.Length];
            UASmartEngine engine = GetEngine();
            UASmartClientIsolator isolator = Isolator;
            var sessions = new HashSet<UASmartSession>();
            lock (SerializeStatic)
            {
                for (int index = 0; index < argumentsArray.Length; index++)
                {
                    EasyUAMonitoredItemArguments arguments = argumentsArray[index];
                    var record = new MonitoredItemRecord(this, Interlocked.Increment(ref _lastHandle), arguments);
                    var monitoringEntry = new UAMonitoringEntry(arguments.NodeDescriptor, arguments.AttributeId,
                        arguments.IndexRangeList, arguments.MonitoringParameters);
                    record.Session = engine.RequestSmartSession(arguments.EndpointDescriptor, isolator);
                    try
                    {
                        record.Subscription = record.Session.RequestSmartSubscription(arguments.SubscriptionParameters);
                        try
                        {
                            record.MonitoredItem = record.Subscription.RequestSmartMonitoredItem(monitoringEntry, _ => record);
                        }
                        catch (Exception)
                        {
                            // What this element obtained is given back; the items subscribed before it stay.
                            record.Session.ReleaseSmartSubscription(record.Subscription);
                            throw;
                        }
                    }
                    catch (Exception)
                    {
                        engine.ReleaseSmartSession(record.Session);
                        throw;
                    }
                    lock (_monitoredItemDictionary)
                        _monitoredItemDictionary.Add(record.Handle, record);
                    handles[index] = record.Handle;
                    sessions.Add(record.Session);
                }
            }

            // The sessions connect in the background, so that an unreachable server does not hold up the caller;
            // a failure reaches the monitored items as their exception.
            foreach (UASmartSession session in sessions)
            {
                UASmartSession sessionToConnect = session;
                ThreadPool.QueueUserWorkItem(_ => sessionToConnect.ExternalConnect());
            }
            return handles;
        }

        /// <summary>
        /// Unsubscribes the monitored item with the given handle (an unknown handle is ignored).
        /// </summary>
        public void UnsubscribeMonitoredItem(int handle)
        {
            UnsubscribeMultipleMonitoredItems(new[] { handle });
        }

        /// <summary>
        /// Unsubscribes the monitored items with the given handles (unknown handles are ignored).
        /// </summary>
        public void UnsubscribeMultipleMonitoredItems([NotNull] IEnumerable<int> handles)
        {
            Contract.Requires<ArgumentNullException>(handles != null, "handles");

            var records = new List<MonitoredItemRecord>();
            lock (_monitoredItemDictionary)
            {
                foreach (int handle in handles)
                {
                    MonitoredItemRecord record;
                    if (_monitoredItemDictionary.TryGetValue(handle, out record))
                    {
                        _monitoredItemDictionary.Remove(handle);
                        records.Add(record);
                    }
                }
            }
            ReleaseMonitoredItems(records);
        }

        /// <summary>
        /// Unsubscribes all monitored items of this client.
        /// </summary>
        public void UnsubscribeAllMonitoredItems()
        {
            List<MonitoredItemRecord> records;
            lock (_monitoredItemDictionary)
            {
                records = _monitoredItemDictionary.Values.ToList();
                _monitoredItemDictionary.Clear();
            }
            ReleaseMonitoredItems(records);
        }

        #endregion

        #region Other methods

        /// <summary>
        /// Whether the licence allows the given option (such as "Reactive"). Without a licence that states its
        /// options, no option is allowed.
        /// </summary>
        public bool IsOptionAllowed([NotNull] string optionName)
        {
            Contract.Requires<ArgumentNullException>(optionName != null, "optionName");

            return EasyOpcCapabilities.Current.IsOptionAllowed(optionName);
        }

        /// <summary>
        /// Sets the properties of this instance back to their defaults.
        /// </summary>
        public void Reset()
        {
            Isolated = false;
            IsolatedParameters = new EasyUAAdaptableParameters(DefaultIsolatedAdaptableParameters);
            InstanceParameters = new EasyUAInstanceParameters();
        }

        /// <summary>
        /// Unsubscribes all monitored items of this client when it is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                UnsubscribeAllMonitoredItems();
            base.Dispose(disposing);
        }

        #endregion

        #region Internal

        /// <summary>
        /// A monitored item that this client has subscribed, with what it was obtained from. It is the state of
        /// the engine's monitored item, so that the engine finds the client and the arguments for a notification.
        /// </summary>
        internal sealed class MonitoredItemRecord
        {
            public MonitoredItemRecord([NotNull] EasyUAClient client, int handle, [NotNull] EasyUAMonitoredItemArguments arguments)
            {
                Client = client;
                Handle = handle;
                Arguments = arguments;
            }

            [NotNull]
            public EasyUAClient Client { get; private set; }

            public int Handle { get; private set; }

            [NotNull]
            public EasyUAMonitoredItemArguments Arguments { get; private set; }

            public UASmartSession Session { get; set; }

            public UASmartSubscription Subscription { get; set; }

            public UASmartMonitoredItem MonitoredItem { get; set; }

            /// <summary>
            /// Set when the item is unsubscribed; later notifications are dropped.
            /// </summary>
            public volatile bool Released;
        } // MonitoredItemRecord

        /// <summary>
        /// Delivers a notification of the engine: to the callback of the item's arguments if it has one, else to
        /// <see cref="MonitoredItemChanged"/>.
        /// </summary>
        internal void OnMonitoredItemNotification([NotNull] MonitoredItemRecord record, [CanBeNull] Exception exception,
            [CanBeNull] UAAttributeData attributeData, [CanBeNull] List<Exception> warnings)
        {
            if (record.Released)
                return;

            var eventArgs = new EasyUAMonitoredItemChangedEventArgs(record.Arguments, null, attributeData);
            if (exception != null)
            {
                UAException uaException = UAException.Create(exception);
                eventArgs.Exception = uaException;
                eventArgs.ErrorCode = uaException.ErrorCode;
            }
            if (warnings != null)
                foreach (Exception warning in warnings)
                    eventArgs.Diagnostics.Add(warning);

            EasyUAMonitoredItemChangedEventHandler callback = record.Arguments.Callback;
            if (callback != null)
            {
                callback(this, eventArgs);
                return;
            }
            EasyUAMonitoredItemChangedEventHandler monitoredItemChanged = MonitoredItemChanged;
            if (monitoredItemChanged != null)
                monitoredItemChanged(this, eventArgs);
        }

        /// <summary>
        /// The engine, created at first use and connected (which does nothing once it is connected).
        /// </summary>
        [NotNull]
        private static UASmartEngine GetEngine()
        {
            EasyUAClientEngine engine;
            lock (SerializeStatic)
            {
                if (_engine == null)
                    _engine = new EasyUAClientEngine();
                engine = _engine;
            }
            engine.ExternalConnect();
            return engine;
        }

        /// <summary>
        /// Releases the monitored items, and with them the subscriptions and sessions they held.
        /// </summary>
        private static void ReleaseMonitoredItems([NotNull] IEnumerable<MonitoredItemRecord> records)
        {
            lock (SerializeStatic)
            {
                foreach (MonitoredItemRecord record in records)
                {
                    record.Released = true;
                    record.Subscription.ReleaseSmartMonitoredItem(record.MonitoredItem);
                    record.Session.ReleaseSmartSubscription(record.Subscription);
                    _engine.ReleaseSmartSession(record.Session);
                }
            }
        }

        /// <summary>
        /// Writes the attribute data that <paramref name="getAttributeData"/> gives for each argument; one result
        /// per argument.
        /// </summary>
        [NotNull]
        private UAWriteResult[] WriteAttributes([NotNull] UAAttributeArguments[] argumentsArray,
            [NotNull] Func<int, UAAttributeData> getAttributeData)
        {
            var results = new UAWriteResult[argumentsArray.Length];
            UASmartEngine engine = GetEngine();
            UASmartClientIsolator isolator = Isolator;
            foreach (var group in Enumerable.Range(0, argumentsArray.Length).GroupBy(index => argumentsArray[index].EndpointDescriptor))
            {
                // Entries whose value cannot be converted fail alone, without reaching the server.
                var writeIndices = new List<int>();
                var writeEntries = new List<UAWriteEntry>();
                foreach (int index in group)
                {
                    UAAttributeArguments arguments = argumentsArray[index];
                    UAAttributeData attributeData;
                    try
                    {
                        attributeData = getAttributeData(index);
                    }
                    catch (Exception exception) when (exception is InvalidCastException || exception is FormatException || exception is OverflowException)
                    {
                        var uaException = new UAException(string.Format(CultureInfo.CurrentCulture,
                            "OPC-UA write failure: the value cannot be converted ({0}).", exception.Message), exception);
                        results[index] = new UAWriteResult(arguments.State, uaException, uaException.ErrorCode);
                        continue;
                    }
                    writeIndices.Add(index);
                    writeEntries.Add(new UAWriteEntry(arguments.NodeDescriptor, arguments.AttributeId, arguments.IndexRangeList, attributeData));
                }
                if (writeEntries.Count == 0)
                    continue;

                Exception[] exceptions;
                UAWriteOutcome[] outcomes;
                List<Exception>[] warningsArray;
                UASmartSession session = engine.RequestSmartSession(group.Key, isolator);
                try
                {
                    session.WriteAttributes(writeEntries.ToArray(), out exceptions, out outcomes, out warningsArray);
                }
                finally
                {
                    engine.ReleaseSmartSession(session);
                }

                for (int position = 0; position < writeIndices.Count; position++)
                {
                    int index = writeIndices[position];
                    object state = argumentsArray[index].State;
                    Exception exception = exceptions[position];
                    if (exception == null)
                        results[index] = new UAWriteResult(state);
                    else
                    {
                        UAException uaException = UAException.Create(exception);
                        results[index] = new UAWriteResult(state, uaException, uaException.ErrorCode);
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Converts the value to the given type; with no type, <c>object</c>, or a value that already has the type,
        /// the value stays as it is.
        /// </summary>
        [CanBeNull]
        private static object ConvertValue([CanBeNull] object value, [CanBeNull] Type valueType)
        {
            if ((value == null) || (valueType == null) || (valueType == typeof(object)) || valueType.IsInstanceOfType(value))
                return value;
            return Convert.ChangeType(value, valueType, CultureInfo.InvariantCulture);
        }

        #endregion
    } // EasyUAClient
}
