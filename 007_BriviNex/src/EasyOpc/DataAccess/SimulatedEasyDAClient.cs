using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using JetBrains.Annotations;

using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.OperationModel;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using BriviNex.EasyOpc.DataAccess.OperationModel;
using BriviNex.EasyOpc.OperationModel;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// A simulated <see cref="IEasyDAClient"/> over a fixed address space held in memory, used in design and
    /// simulation modes (browse controls). Reads return the stored values, writes store them and notify subscribers.
    /// </summary>
    public class SimulatedEasyDAClient : IEasyDAClient
    {
        private const int OpcEUnknownItemId = unchecked((int)0xC0040007);

        [NotNull] private readonly object _lock = new object();
        [NotNull] private readonly ServerElementCollection _servers = new ServerElementCollection();
        // Nodes by parent item ID ("" for the root), the same address space in every server.
        [NotNull] private readonly Dictionary<string, List<DANodeElement>> _children = new Dictionary<string, List<DANodeElement>>();
        [NotNull] private readonly Dictionary<string, DAVtq> _values = new Dictionary<string, DAVtq>();
        [NotNull] private readonly Dictionary<int, EasyDAItemSubscriptionArguments> _subscriptions = new Dictionary<int, EasyDAItemSubscriptionArguments>();
        private int _lastHandle;

        /// <summary>A simulated client with a sample set of servers, branches and items.</summary>
        [NotNull]
        public static SimulatedEasyDAClient Sample
        {
            get
            {
                // Each access builds a new client; callers may modify it freely.
                var client = new SimulatedEasyDAClient();
                client.AddServer("BriviNex.KitServer.2", "BriviNex", "Simulation OPC DA server");
                client.AddServer("Simulation.Server.1", "BriviNex", "Sample OPC DA server");
                client.AddItem("Demo", "Ramp", 0.0);
                client.AddItem("Demo", "Single", 1.5f);
                client.AddItem("Simulation", "Ramp", 0.0);
                client.AddItem("Simulation", "Random", 0.5);
                client.AddItem("Simulation", "Incrementing", 0);
                client.AddItem("Simulation", "Register_I4", 0);
                client.AddItem("Simulation", "Register_R8", 0.0);
                client.AddItem("Simulation", "Register_BSTR", "");
                client.AddItem("Simulation", "Register_BOOL", false);
                return client;
            }
        }

        /// <summary>Adds a server to the simulated machines.</summary>
        public void AddServer([NotNull] string progId, [NotNull] string vendor, [NotNull] string description)
        {
            _servers.Add(new ServerElement
            {
                MachineName = "",
                ServerClass = progId,
                ProgId = progId,
                VersionIndependentProgId = progId,
                Vendor = vendor,
                Description = description,
                ServerCategories = new ServerCategories { OpcDataAccess20 = true, OpcDataAccess30 = true },
            });
        }

        /// <summary>Adds an item (and its branch, if new) with an initial value.</summary>
        public void AddItem([NotNull] string branchName, [NotNull] string itemName, [CanBeNull] object value)
        {
            if (!_children.ContainsKey(branchName))
            {
                GetChildren("").Add(new DANodeElement { Name = branchName, ItemId = branchName, HasChildren = true, IsBranch = true });
                _children.Add(branchName, new List<DANodeElement>());
            }
            string itemId = branchName + "." + itemName;
            GetChildren(branchName).Add(new DANodeElement { Name = itemName, ItemId = itemId, IsItem = true, IsLeaf = true });
            _values[itemId] = new DAVtq(value, DateTime.UtcNow, DAQuality.GoodNonspecific);
        }

        #region IEasyDAClient

        /// <inheritdoc/>
        public ServerElementCollection BrowseServers(string location, OpcTechnologies technologies)
        {
            var result = new ServerElementCollection();
            foreach (ServerElement serverElement in _servers)
                result.Add(serverElement);
            return result;
        }

        /// <inheritdoc/>
        public DANodeElementCollection BrowseNodes(ServerDescriptor serverDescriptor, DANodeDescriptor parentNodeDescriptor,
            DABrowseParameters browseParameters)
        {
            List<DANodeElement> children;
            if (!_children.TryGetValue(parentNodeDescriptor.ItemId ?? "", out children))
                throw new OpcException("The item ID of the parent node is unknown.", OpcEUnknownItemId);
            var result = new DANodeElementCollection();
            foreach (DANodeElement element in children)
            {
                if ((browseParameters.BrowseFilter == DABrowseFilter.Branches) && !element.IsBranch) continue;
                if ((browseParameters.BrowseFilter == DABrowseFilter.Leaves) && !element.IsLeaf) continue;
                if (!MatchesName(element.Name, browseParameters.ElementNameFilter)) continue;
                result.Add(element);
            }
            return result;
        }

        /// <inheritdoc/>
        public string[] BrowseAccessPaths(ServerDescriptor serverDescriptor, DANodeDescriptor nodeDescriptor)
        {
            GetVtq(nodeDescriptor.ItemId);
            return new string[0];
        }

        /// <inheritdoc/>
        public DAPropertyElementCollection BrowseProperties(ServerDescriptor serverDescriptor, DANodeDescriptor nodeDescriptor)
        {
            DAVtq vtq = GetVtq(nodeDescriptor.ItemId);
            var result = new DAPropertyElementCollection();
            result.Add(NewPropertyElement(DAPropertyIds.DataType, "dataType", VarTypes.I2, "Item Canonical DataType"));
            result.Add(NewPropertyElement(DAPropertyIds.Value, "value", VarTypeOf(vtq.Value), "Item Value"));
            result.Add(NewPropertyElement(DAPropertyIds.Quality, "quality", VarTypes.I2, "Item Quality"));
            result.Add(NewPropertyElement(DAPropertyIds.Timestamp, "timestamp", VarTypes.Date, "Item Timestamp"));
            result.Add(NewPropertyElement(DAPropertyIds.AccessRights, "accessRights", VarTypes.I4, "Item Access Rights"));
            return result;
        }

        /// <inheritdoc/>
        public DAVtqResult[] ReadMultipleItems(DAReadItemArguments[] argumentsArray)
        {
            return argumentsArray.Select(arguments =>
            {
                DAVtq vtq;
                lock (_lock)
                    if (_values.TryGetValue(arguments.ItemDescriptor.ItemId, out vtq))
                        return new DAVtqResult(arguments.State, vtq);
                return new DAVtqResult(arguments.State, UnknownItem(), OpcEUnknownItemId);
            }).ToArray();
        }

        /// <inheritdoc/>
        public ValueResult[] ReadMultipleItemValues(DAReadItemArguments[] argumentsArray)
        {
            return ReadMultipleItems(argumentsArray).Select(result => (result.Exception == null)
                ? new ValueResult(result.State, result.Vtq.Value)
                : new ValueResult(result.State, result.Exception, result.ErrorCode)).ToArray();
        }

        /// <inheritdoc/>
        public ValueResult[] GetMultiplePropertyValues(DAPropertyArguments[] argumentsArray)
        {
            return argumentsArray.Select(arguments =>
            {
                DAVtq vtq;
                lock (_lock)
                    if (!_values.TryGetValue(arguments.NodeDescriptor.ItemId, out vtq))
                        return new ValueResult(arguments.State, UnknownItem(), OpcEUnknownItemId);
                switch ((DAPropertyIds)arguments.PropertyDescriptor.PropertyId.NumericalValue)
                {
                    case DAPropertyIds.DataType: return new ValueResult(arguments.State, (short)VarTypeOf(vtq.Value));
                    case DAPropertyIds.Value: return new ValueResult(arguments.State, vtq.Value);
                    case DAPropertyIds.Quality: return new ValueResult(arguments.State, (short)vtq.Quality.QualityCode);
                    case DAPropertyIds.Timestamp: return new ValueResult(arguments.State, vtq.Timestamp);
                    case DAPropertyIds.AccessRights: return new ValueResult(arguments.State, (int)(DAAccessRights.Readable | DAAccessRights.Writable));
                }
                return new ValueResult(arguments.State, new OpcException("The property ID is not valid for the item.", unchecked((int)0xC0040203)),
                    unchecked((int)0xC0040203));
            }).ToArray();
        }

        /// <inheritdoc/>
        public OperationResult[] WriteMultipleItems(DAItemVtqArguments[] argumentsArray)
        {
            return argumentsArray.Select(arguments => Write(arguments.ItemDescriptor.ItemId, arguments.Vtq, arguments.State)).ToArray();
        }

        /// <inheritdoc/>
        public OperationResult[] WriteMultipleItemValues(DAItemValueArguments[] argumentsArray)
        {
            return argumentsArray.Select(arguments => Write(arguments.ItemDescriptor.ItemId,
                new DAVtq(arguments.Value, DateTime.UtcNow, DAQuality.GoodNonspecific), arguments.State)).ToArray();
        }

        /// <inheritdoc/>
        public int[] SubscribeMultipleItems(EasyDAItemSubscriptionArguments[] argumentsArray)
        {
            lock (_lock)
                return argumentsArray.Select(arguments =>
                {
                    _subscriptions.Add(++_lastHandle, arguments);
                    return _lastHandle;
                }).ToArray();
        }

        /// <inheritdoc/>
        public void ChangeMultipleItemSubscriptions(DAHandleGroupArguments[] argumentsArray)
        {
            lock (_lock)
                foreach (DAHandleGroupArguments arguments in argumentsArray)
                {
                    EasyDAItemSubscriptionArguments subscriptionArguments;
                    if (_subscriptions.TryGetValue(arguments.Handle, out subscriptionArguments))
                        subscriptionArguments.GroupParameters = arguments.GroupParameters;
                }
        }

        /// <inheritdoc/>
        public void UnsubscribeMultipleItems(IEnumerable<int> handles)
        {
            lock (_lock)
                foreach (int handle in handles)
                    _subscriptions.Remove(handle);
        }

        /// <inheritdoc/>
        public void UnsubscribeAllItems()
        {
            lock (_lock)
                _subscriptions.Clear();
        }

        /// <inheritdoc/>
        public bool IsKnownItemSubscriptionHandle(int handle)
        {
            lock (_lock)
                return _subscriptions.ContainsKey(handle);
        }

        /// <inheritdoc/>
        public event EasyDAItemChangedEventHandler ItemChanged;

        #endregion

        [NotNull]
        private List<DANodeElement> GetChildren([NotNull] string itemId)
        {
            List<DANodeElement> children;
            if (!_children.TryGetValue(itemId, out children))
                _children.Add(itemId, children = new List<DANodeElement>());
            return children;
        }

        [NotNull]
        private DAVtq GetVtq([CanBeNull] string itemId)
        {
            DAVtq vtq;
            lock (_lock)
                if ((itemId != null) && _values.TryGetValue(itemId, out vtq))
                    return vtq;
            throw UnknownItem();
        }

        [NotNull]
        private OperationResult Write([NotNull] string itemId, [NotNull] DAVtq vtq, [CanBeNull] object state)
        {
            List<KeyValuePair<int, EasyDAItemSubscriptionArguments>> subscribed;
            lock (_lock)
            {
                if (!_values.ContainsKey(itemId))
                    return new OperationResult(state, UnknownItem(), OpcEUnknownItemId);
                _values[itemId] = vtq;
                subscribed = _subscriptions.Where(pair => pair.Value.ItemDescriptor.ItemId == itemId).ToList();
            }
            foreach (KeyValuePair<int, EasyDAItemSubscriptionArguments> pair in subscribed)
            {
                EasyDAItemSubscriptionArguments arguments = pair.Value;
                var e = new EasyDAItemChangedEventArgs(arguments.State, pair.Key, arguments.Callback,
                    arguments.ServerDescriptor, arguments.ItemDescriptor, arguments.GroupParameters) { Vtq = vtq };
                EasyDAItemChangedEventHandler handler = arguments.Callback ?? ItemChanged;
                if (handler != null) handler(this, e);
            }
            return new OperationResult(state);
        }

        [NotNull]
        private static OpcException UnknownItem()
        {
            return new OpcException("The item ID is not defined in the server address space.", OpcEUnknownItemId);
        }

        private static bool MatchesName([NotNull] string name, [CanBeNull] string filter)
        {
            if (String.IsNullOrEmpty(filter) || (filter == "*")) return true;
            return Microsoft.VisualBasic.CompilerServices.LikeOperator.LikeString(name, filter, Microsoft.VisualBasic.CompareMethod.Text);
        }

        private static VarTypes VarTypeOf([CanBeNull] object value)
        {
            if (value is bool) return VarTypes.Bool;
            if (value is int) return VarTypes.I4;
            if (value is float) return VarTypes.R4;
            if (value is double) return VarTypes.R8;
            if (value is string) return VarTypes.Bstr;
            return VarTypes.Variant;
        }

        [NotNull]
        private static DAPropertyElement NewPropertyElement(DAPropertyIds propertyId, [NotNull] string name, VarTypes dataType,
            [NotNull] string description)
        {
            return new DAPropertyElement(propertyId, new XmlQualifiedName(name, DAPropertyDescriptor.DefaultNamespace), dataType, description);
        }
    } // SimulatedEasyDAClient
}
