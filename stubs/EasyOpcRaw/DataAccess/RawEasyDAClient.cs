// Stand-in for BriviNex.EasyOpcRaw.DataAccess.RawEasyDAClient of the native raw engine (part 023,
// a mixed-mode C++/CLI assembly over COM OPC DA servers), which 021's NativeEasyDAClient creates by
// type name. Here it works over the simulated servers of ../Simulation: reads, writes, browsing,
// properties and subscriptions (polled at the requested update rate, notified on change).

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

using BriviNex.BaseLib;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.OperationModel;
using BriviNex.EasyOpc;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using BriviNex.EasyOpc.DataAccess.Engine;
using BriviNex.EasyOpc.DataAccess.OperationModel;
using BriviNex.EasyOpc.OperationModel;
using BriviNex.EasyOpcRaw.Simulation;

namespace BriviNex.EasyOpcRaw.DataAccess
{
    public class RawEasyDAClient : IRawEasyDAClient, IEasyDAClient, IEasyDAClientSettings
    {
        /// <summary>Period of the subscription scan, in milliseconds.</summary>
        private const int ScanPeriod = 20;

        private readonly object _sync = new object();
        private readonly Dictionary<int, Subscription> _subscriptions = new Dictionary<int, Subscription>();
        private readonly RawEasyDAClientTimeouts _timeouts = new RawEasyDAClientTimeouts();
        private readonly RawEasyDAClientUpdateRates _updateRates = new RawEasyDAClientUpdateRates();
        private readonly RawEasyDAClientHoldPeriods _holdPeriods = new RawEasyDAClientHoldPeriods();
        private readonly RawEasyDAClientMode _clientMode = new RawEasyDAClientMode();
        private Timer _timer;
        private int _lastHandle;
        private int _scanning;
        private bool _disposed;
        private EventHandler<EasyDAItemChangedEventArgs> _rawItemChanged;

        /// <summary>One item subscription and the last state notified for it.</summary>
        private sealed class Subscription
        {
            public int Handle;
            public EasyDAItemSubscriptionArguments Arguments;
            public DateTime Due;
            public bool Notified;
            public object LastValue;
            public int LastQuality;
            public int LastError;
        }

        public RawEasyDAClient()
        {
            InstanceParameters = new EasyDAInstanceParameters();
            IsolatedParameters = new EasyDAAdaptableParameters();
        }

        ~RawEasyDAClient()
        {
            Dispose(false);
        }


        #region Settings

        public EasyDAInstanceParameters InstanceParameters { get; set; }

        public EasyDAAdaptableParameters IsolatedParameters { get; set; }

        public bool Isolated { get; set; }

        public IRawEasyDAClientTimeouts Timeouts { get { return _timeouts; } }

        public IRawEasyDAClientUpdateRates UpdateRates { get { return _updateRates; } }

        public IRawEasyDAClientHoldPeriods HoldPeriods { get { return _holdPeriods; } }

        public IRawEasyDAClientMode ClientMode { get { return _clientMode; } }

        /// <summary>Context on which notifications are posted; with none, they are raised on the engine's thread.</summary>
        public SynchronizationContext SynchronizationContext { get; set; }

        /// <summary>The stand-in carries no license information.</summary>
        public Dictionary<string, object> LicenseInfo { get { return null; } }

        #endregion


        #region Reading

        public DAVtqResult[] ReadMultipleItems(DAReadItemArguments[] argumentsArray)
        {
            if (argumentsArray == null) throw new ArgumentNullException("argumentsArray");
            return argumentsArray.Select(arguments =>
            {
                DAVtq vtq;
                int hr = Read(arguments, out vtq);
                return (hr < 0)
                    ? new DAVtqResult(arguments.State, RawSupport.GetException(hr), hr)
                    : new DAVtqResult(arguments.State, vtq);
            }).ToArray();
        }

        public ValueResult[] ReadMultipleItemValues(DAReadItemArguments[] argumentsArray)
        {
            if (argumentsArray == null) throw new ArgumentNullException("argumentsArray");
            return argumentsArray.Select(arguments =>
            {
                DAVtq vtq;
                int hr = Read(arguments, out vtq);
                return (hr < 0)
                    ? new ValueResult(arguments.State, RawSupport.GetException(hr), hr)
                    : new ValueResult(arguments.State, vtq.Value);
            }).ToArray();
        }

        public ValueResult[] GetMultiplePropertyValues(DAPropertyArguments[] argumentsArray)
        {
            if (argumentsArray == null) throw new ArgumentNullException("argumentsArray");
            return argumentsArray.Select(arguments =>
            {
                SimulatedDAServer server;
                object value = null;
                int hr = RawSupport.ConnectDA(arguments.ServerDescriptor, out server);
                if (hr >= 0)
                    hr = server.GetPropertyValue(arguments.NodeDescriptor.ItemId,
                        (int)arguments.PropertyDescriptor.PropertyId.NumericalValue, out value);
                return (hr < 0)
                    ? new ValueResult(arguments.State, RawSupport.GetException(hr), hr)
                    : new ValueResult(arguments.State, value);
            }).ToArray();
        }

        private static int Read(DAItemArguments arguments, out DAVtq vtq)
        {
            vtq = null;
            SimulatedDAServer server;
            int hr = RawSupport.ConnectDA(arguments.ServerDescriptor, out server);
            if (hr < 0)
                return hr;
            object value;
            short quality;
            DateTime timestamp;
            hr = server.Read(arguments.ItemDescriptor.ItemId, out value, out quality, out timestamp);
            if (hr < 0)
                return hr;
            hr = ConvertToRequested(value, arguments.ItemDescriptor.RequestedDataType, out value);
            if (hr < 0)
                return hr;
            // A value read in a requested data type comes as a typed VTQ of that type (callers cast to DAVtq<T>).
            VarType requestedDataType = arguments.ItemDescriptor.RequestedDataType;
            vtq = ((requestedDataType != null) && (requestedDataType.NumericalValue != 0) && (value != null))
                ? (DAVtq)Activator.CreateInstance(typeof(DAVtq<>).MakeGenericType(value.GetType()), value, timestamp, new DAQuality(quality))
                : new DAVtq(value, timestamp, quality);
            return OpcErrors.S_OK;
        }

        /// <summary>Converts a value to the data type the item descriptor requests (Empty: canonical).</summary>
        private static int ConvertToRequested(object value, VarType requestedDataType, out object result)
        {
            result = value;
            int varType = (requestedDataType == null) ? 0 : requestedDataType.NumericalValue;
            if (varType == 0)
                return OpcErrors.S_OK;
            return SimulatedDAItem.TryConvert(value, (VarEnum)varType, out result) ? OpcErrors.S_OK : OpcErrors.OPC_E_BADTYPE;
        }

        #endregion


        #region Writing

        public OperationResult[] WriteMultipleItems(DAItemVtqArguments[] argumentsArray)
        {
            if (argumentsArray == null) throw new ArgumentNullException("argumentsArray");
            return argumentsArray.Select(arguments =>
                Write(arguments, (arguments.Vtq == null) ? null : arguments.Vtq.Value)).ToArray();
        }

        public OperationResult[] WriteMultipleItemValues(DAItemValueArguments[] argumentsArray)
        {
            if (argumentsArray == null) throw new ArgumentNullException("argumentsArray");
            return argumentsArray.Select(arguments => Write(arguments, arguments.Value)).ToArray();
        }

        private static OperationResult Write(DAItemArguments arguments, object value)
        {
            SimulatedDAServer server;
            int hr = RawSupport.ConnectDA(arguments.ServerDescriptor, out server);
            if (hr >= 0)
                hr = server.Write(arguments.ItemDescriptor.ItemId, value);
            return (hr < 0)
                ? new OperationResult(arguments.State, RawSupport.GetException(hr), hr)
                : new OperationResult(arguments.State);
        }

        #endregion


        #region Browsing

        public ServerElementCollection BrowseServers(string location, OpcTechnologies technologies)
        {
            if (location == null) throw new ArgumentNullException("location");
            RawSupport.Check(SimulatedMachine.CheckMachine(location));
            var collection = new ServerElementCollection();
            if ((technologies & OpcTechnologies.Classic) == 0)
                return collection;
            foreach (SimulatedMachine.Registration registration in SimulatedMachine.Registrations)
                collection.Add(MakeServerElement(location, registration));
            return collection;
        }

        ServerElementCollection IRawEasyDAClient.BrowseServers(string machineName)
        {
            return BrowseServers(machineName, OpcTechnologies.Classic);
        }

        private static ServerElement MakeServerElement(string machineName, SimulatedMachine.Registration registration)
        {
            string progId = registration.ProgId;
            int lastDot = progId.LastIndexOf('.');
            return new ServerElement
            {
                MachineName = machineName,
                ProgId = progId,
                VersionIndependentProgId = (lastDot > 0) ? progId.Substring(0, lastDot) : progId,
                Vendor = registration.Vendor,
                Description = registration.Description,
                Clsid = registration.Clsid,
                Technology = OpcTechnologies.Classic,
                ServerCategories = new ServerCategories
                {
                    OpcDataAccess10 = !registration.IsAE,
                    OpcDataAccess20 = !registration.IsAE,
                    OpcAlarmsAndEvents10 = registration.IsAE,
                },
            };
        }

        public DANodeElementCollection BrowseNodes(ServerDescriptor serverDescriptor, DANodeDescriptor parentNodeDescriptor,
            DABrowseParameters browseParameters)
        {
            if (browseParameters == null) throw new ArgumentNullException("browseParameters");
            return BrowseNodes(serverDescriptor, parentNodeDescriptor, browseParameters.BrowseFilter,
                browseParameters.ElementNameFilter, browseParameters.DataTypeFilter, (int)browseParameters.AccessRightsFilter);
        }

        DANodeElementCollection IRawEasyDAClient.BrowseNodes(ServerDescriptor serverDescriptor, NodeDescriptor parentNodeDescriptor,
            DANodeFilter nodeFilter)
        {
            if (nodeFilter == null) throw new ArgumentNullException("nodeFilter");
            return BrowseNodes(serverDescriptor, (DANodeDescriptor)parentNodeDescriptor, nodeFilter.BrowseFilter,
                nodeFilter.ElementNameFilter, nodeFilter.DataTypeFilter, (int)nodeFilter.AccessRightsFilter);
        }

        private static DANodeElementCollection BrowseNodes(ServerDescriptor serverDescriptor, DANodeDescriptor parentNodeDescriptor,
            DABrowseFilter browseFilter, string elementNameFilter, VarType dataTypeFilter, int accessRightsFilter)
        {
            if (parentNodeDescriptor == null) throw new ArgumentNullException("parentNodeDescriptor");
            SimulatedDAServer server;
            RawSupport.Check(RawSupport.ConnectDA(serverDescriptor, out server));
            SimulatedDANode[] nodes;
            RawSupport.Check(server.Browse(parentNodeDescriptor.ItemId,
                browseFilter != DABrowseFilter.Leaves, browseFilter != DABrowseFilter.Branches,
                elementNameFilter, accessRightsFilter, out nodes));
            int dataType = (dataTypeFilter == null) ? 0 : dataTypeFilter.NumericalValue;
            var collection = new DANodeElementCollection();
            foreach (SimulatedDANode node in nodes)
            {
                if (!node.IsBranch && dataType != 0 && dataType != (int)node.Item.DataType)
                    continue;
                var element = new DANodeElement
                {
                    Name = node.Name,
                    ItemId = node.ItemId,
                    HasChildren = node.IsBranch && node.Children.Count != 0,
                    IsItem = !node.IsBranch,
                    IsBranch = node.IsBranch,
                    IsLeaf = !node.IsBranch,
                };
                if (!node.IsBranch)
                {
                    element.DataType = new VarType((int)node.Item.DataType);
                    element.AccessRights = (DAAccessRights)node.Item.AccessRights;
                }
                collection.Add(element);
            }
            return collection;
        }

        public string[] BrowseAccessPaths(ServerDescriptor serverDescriptor, DANodeDescriptor nodeDescriptor)
        {
            if (nodeDescriptor == null) throw new ArgumentNullException("nodeDescriptor");
            SimulatedDAServer server;
            RawSupport.Check(RawSupport.ConnectDA(serverDescriptor, out server));
            SimulatedDAItem item;
            RawSupport.Check(server.FindItem(nodeDescriptor.ItemId, out item));
            // The simulated server uses no access paths.
            return new string[0];
        }

        string[] IRawEasyDAClient.BrowseAccessPaths(ServerDescriptor serverDescriptor, NodeDescriptor nodeDescriptor)
        {
            return BrowseAccessPaths(serverDescriptor, (DANodeDescriptor)nodeDescriptor);
        }

        public DAPropertyElementCollection BrowseProperties(ServerDescriptor serverDescriptor, DANodeDescriptor nodeDescriptor)
        {
            if (nodeDescriptor == null) throw new ArgumentNullException("nodeDescriptor");
            SimulatedDAServer server;
            RawSupport.Check(RawSupport.ConnectDA(serverDescriptor, out server));
            SimulatedDAItem item;
            RawSupport.Check(server.FindItem(nodeDescriptor.ItemId, out item));
            var collection = new DAPropertyElementCollection();
            foreach (int propertyId in server.GetPropertyIds(item))
                collection.Add(new DAPropertyElement(new DAPropertyId(propertyId), DAPropertyDescriptor.DefaultQualifiedName,
                    new VarType((int)SimulatedDAServer.GetPropertyDataType(propertyId, item)),
                    SimulatedDAServer.GetPropertyDescription(propertyId), "", ""));
            return collection;
        }

        DAPropertyElementCollection IRawEasyDAClient.BrowseProperties(ServerDescriptor serverDescriptor, NodeDescriptor nodeDescriptor)
        {
            return BrowseProperties(serverDescriptor, (DANodeDescriptor)nodeDescriptor);
        }

        #endregion


        #region Subscriptions

        public int[] SubscribeMultipleItems(EasyDAItemSubscriptionArguments[] argumentsArray)
        {
            if (argumentsArray == null) throw new ArgumentNullException("argumentsArray");
            var handles = new int[argumentsArray.Length];
            lock (_sync)
            {
                if (_disposed) throw new ObjectDisposedException(GetType().Name);
                for (int i = 0; i < argumentsArray.Length; i++)
                {
                    if (argumentsArray[i] == null) throw new ArgumentNullException("argumentsArray");
                    int handle = ++_lastHandle;
                    _subscriptions.Add(handle, new Subscription
                    {
                        Handle = handle,
                        Arguments = argumentsArray[i],
                        Due = DateTime.UtcNow,
                    });
                    handles[i] = handle;
                }
                if (_timer == null)
                    _timer = new Timer(_ => Scan(), null, 0, ScanPeriod);
            }
            return handles;
        }

        public void ChangeMultipleItemSubscriptions(DAHandleGroupArguments[] argumentsArray)
        {
            if (argumentsArray == null) throw new ArgumentNullException("argumentsArray");
            lock (_sync)
            {
                foreach (DAHandleGroupArguments arguments in argumentsArray)
                {
                    Subscription subscription;
                    if (!_subscriptions.TryGetValue(arguments.Handle, out subscription))
                        throw new ArgumentException("Unknown item subscription handle.", "argumentsArray");
                    subscription.Arguments.GroupParameters = arguments.GroupParameters;
                    subscription.Due = DateTime.UtcNow;
                }
            }
        }

        public void UnsubscribeMultipleItems(IEnumerable<int> handles)
        {
            if (handles == null) throw new ArgumentNullException("handles");
            lock (_sync)
            {
                foreach (int handle in handles)
                    _subscriptions.Remove(handle);
            }
        }

        void IRawEasyDAClient.UnsubscribeMultipleItems(int[] argumentsArray)
        {
            UnsubscribeMultipleItems(argumentsArray);
        }

        public void UnsubscribeAllItems()
        {
            lock (_sync)
                _subscriptions.Clear();
        }

        public bool IsKnownItemSubscriptionHandle(int handle)
        {
            lock (_sync)
                return _subscriptions.ContainsKey(handle);
        }

        /// <summary>
        /// Reads the subscribed items that are due and notifies those whose value, quality or
        /// error has changed since the last notification (the first one is always notified).
        /// </summary>
        private void Scan()
        {
            // Timer callbacks may overlap; one scan at a time.
            if (Interlocked.Exchange(ref _scanning, 1) != 0)
                return;
            try
            {
                ScanCore();
            }
            finally
            {
                Interlocked.Exchange(ref _scanning, 0);
            }
        }

        private void ScanCore()
        {
            var changes = new List<EasyDAItemChangedEventArgs>();
            DateTime now = DateTime.UtcNow;
            Subscription[] due;
            lock (_sync)
                due = _subscriptions.Values.Where(s => s.Due <= now).ToArray();
            foreach (Subscription subscription in due)
            {
                EasyDAItemSubscriptionArguments arguments = subscription.Arguments;
                DAGroupParameters groupParameters = arguments.GroupParameters ?? new DAGroupParameters();
                subscription.Due = now.AddMilliseconds(Math.Max(groupParameters.RequestedUpdateRate, ScanPeriod));
                DAVtq vtq;
                int hr = Read(arguments, out vtq);
                if (subscription.Notified && !Changed(subscription, hr, vtq, groupParameters.PercentDeadband))
                    continue;
                subscription.Notified = true;
                subscription.LastError = hr;
                subscription.LastValue = (vtq == null) ? null : vtq.Value;
                subscription.LastQuality = (vtq == null) ? 0 : vtq.Quality.QualityCode;
                var e = new EasyDAItemChangedEventArgs(arguments.State, subscription.Handle, arguments.Callback,
                    arguments.ServerDescriptor, arguments.ItemDescriptor, groupParameters);
                if (hr < 0)
                {
                    e.Exception = RawSupport.GetException(hr);
                    e.ErrorCode = hr;
                }
                else
                    e.Vtq = vtq;
                lock (_sync)
                {
                    if (!_subscriptions.ContainsKey(subscription.Handle))
                        continue;
                }
                changes.Add(e);
            }
            if (changes.Count != 0)
                RawSupport.Deliver(SynchronizationContext, () => Notify(changes.ToArray()));
        }

        private static bool Changed(Subscription subscription, int hr, DAVtq vtq, float percentDeadband)
        {
            if (hr != subscription.LastError)
                return true;
            if (vtq == null)
                return false;
            if (vtq.Quality.QualityCode != subscription.LastQuality)
                return true;
            if (percentDeadband > 0 && vtq.Value is double && subscription.LastValue is double)
            {
                // Percent deadband of the 0-100 range the simulated analog items use.
                return Math.Abs((double)vtq.Value - (double)subscription.LastValue) > percentDeadband;
            }
            return !Equals(vtq.Value, subscription.LastValue);
        }

        /// <summary>
        /// Each change goes to the callback given with the subscription, or, when there is none,
        /// to the ItemChanged event; the batch also goes to MultipleItemsChanged.
        /// </summary>
        private void Notify(EasyDAItemChangedEventArgs[] changes)
        {
            foreach (EasyDAItemChangedEventArgs e in changes)
            {
                if (e.Callback != null)
                    e.Callback(this, e);
                else
                {
                    EasyDAItemChangedEventHandler itemChanged = ItemChanged;
                    if (itemChanged != null)
                        itemChanged(this, e);
                    EventHandler<EasyDAItemChangedEventArgs> rawItemChanged = _rawItemChanged;
                    if (rawItemChanged != null)
                        rawItemChanged(this, e);
                }
            }
            EventHandler<EasyDAMultipleItemsChangedEventArgs> multipleItemsChanged = MultipleItemsChanged;
            if (multipleItemsChanged != null)
                multipleItemsChanged(this, new EasyDAMultipleItemsChangedEventArgs(changes));
        }

        #endregion


        #region Events

        public event EasyDAItemChangedEventHandler ItemChanged;

        event EventHandler<EasyDAItemChangedEventArgs> IRawEasyDAClient.ItemChanged
        {
            add { lock (_sync) _rawItemChanged += value; }
            remove { lock (_sync) _rawItemChanged -= value; }
        }

        public event EventHandler<EasyDAMultipleItemsChangedEventArgs> MultipleItemsChanged;

        #endregion


        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            Timer timer;
            lock (_sync)
            {
                _disposed = true;
                _subscriptions.Clear();
                timer = _timer;
                _timer = null;
            }
            if (timer != null)
                timer.Dispose();
        }

        #endregion
    }
}
