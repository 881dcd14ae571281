using System;
using System.Collections.Generic;
using System.ComponentModel;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.OperationModel;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using BriviNex.EasyOpc.DataAccess.Engine;
using BriviNex.EasyOpc.DataAccess.OperationModel;
using BriviNex.EasyOpc.Engine;
using BriviNex.EasyOpc.Native.DataAccess;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// The OPC Data Access client component. The operations are performed by the native engine client
    /// (<see cref="NativeEasyDAClient"/>), created when the first operation needs it.
    /// </summary>
    [Description("OPC Data Access client component.")]
    public class EasyDAClient : Component, IEasyDAClient, IEasyDAClientSettings
    {
        [NotNull]
        private static readonly object SharedInstanceLock = new object();

        [CanBeNull]
        private static EasyDAClient _sharedInstance;

        [NotNull]
        private static EasyDAAdaptableParameters _defaultIsolatedAdaptableParameters = new EasyDAAdaptableParameters();

        [NotNull]
        private readonly object _lock = new object();

        [CanBeNull]
        private NativeEasyDAClient _innerClient;

        [NotNull]
        private EasyDAInstanceParameters _instanceParameters = new EasyDAInstanceParameters();

        [NotNull]
        private EasyDAAdaptableParameters _isolatedParameters = new EasyDAAdaptableParameters(_defaultIsolatedAdaptableParameters);

        private bool _isolated;

        [CanBeNull]
        private EasyDAItemChangedEventHandler _itemChanged;

        /// <summary>
        /// Constructor.
        /// </summary>
        public EasyDAClient()
        {
        }

        /// <summary>
        /// Constructor that adds the component to a container.
        /// </summary>
        public EasyDAClient([NotNull] IContainer container)
            : this()
        {
            if (container == null) throw new ArgumentNullException("container");
            container.Add(this);
        }

        #region Static parameters

        /// <summary>A client object shared by all users that need a default one.</summary>
        [NotNull]
        public static EasyDAClient SharedInstance
        {
            get
            {
                lock (SharedInstanceLock)
                    return _sharedInstance ?? (_sharedInstance = new EasyDAClient());
            }
        }

        /// <summary>Adaptable parameters for non-isolated client objects.</summary>
        [NotNull]
        public static EasyDAAdaptableParameters AdaptableParameters
        {
            get { return NativeEasyDAClient.AdaptableParameters; }
            set { NativeEasyDAClient.AdaptableParameters = value; }
        }

        /// <summary>The adaptable parameters that new client objects use when they are isolated.</summary>
        [NotNull]
        public static EasyDAAdaptableParameters DefaultIsolatedAdaptableParameters
        {
            get { return _defaultIsolatedAdaptableParameters; }
            set
            {
                if (value == null) throw new ArgumentNullException("value");
                _defaultIsolatedAdaptableParameters = value;
            }
        }

        /// <summary>Parameters that are always shared by all instances of the component.</summary>
        [NotNull]
        public static EasyDASharedParameters SharedParameters
        {
            get { return NativeEasyDAClient.SharedParameters; }
            set { NativeEasyDAClient.SharedParameters = value; }
        }

        /// <summary>The client parameters of the shared parameters.</summary>
        [NotNull]
        public static EasyDAClientParameters ClientParameters
        {
            get { return SharedParameters.Client; }
            set { SharedParameters.Client = value; }
        }

        /// <summary>The engine parameters of the shared parameters.</summary>
        [NotNull]
        public static EasyDAEngineParameters EngineParameters
        {
            get { return SharedParameters.Engine; }
            set { SharedParameters.Engine = value; }
        }

        /// <summary>The machine parameters of the shared parameters.</summary>
        [NotNull]
        public static EasyMachineParameters MachineParameters
        {
            get { return SharedParameters.Machine; }
            set { SharedParameters.Machine = value; }
        }

        /// <summary>The topic parameters of the shared parameters.</summary>
        [NotNull]
        public static EasyDATopicParameters TopicParameters
        {
            get { return SharedParameters.Topic; }
            set { SharedParameters.Topic = value; }
        }

        #endregion

        #region Instance settings

        /// <summary>Parameters that influence the behavior of just this instance.</summary>
        public EasyDAInstanceParameters InstanceParameters
        {
            get { return _instanceParameters; }
            set
            {
                if (value == null) throw new ArgumentNullException("value");
                lock (_lock)
                {
                    _instanceParameters = value;
                    if (_innerClient != null) _innerClient.InstanceParameters = value;
                }
            }
        }

        /// <summary>Parameters used when the instance is isolated.</summary>
        public EasyDAAdaptableParameters IsolatedParameters
        {
            get { return _isolatedParameters; }
            set
            {
                if (value == null) throw new ArgumentNullException("value");
                lock (_lock)
                {
                    _isolatedParameters = value;
                    if (_innerClient != null) _innerClient.IsolatedParameters = value;
                }
            }
        }

        /// <summary>Determines whether the instance is isolated (shares no connections with other instances).</summary>
        [DefaultValue(false)]
        public bool Isolated
        {
            get { return _isolated; }
            set
            {
                lock (_lock)
                {
                    _isolated = value;
                    if (_innerClient != null) _innerClient.Isolated = value;
                }
            }
        }

        /// <summary>
        /// Resets the instance settings to their defaults.
        /// </summary>
        public void Reset()
        {
            InstanceParameters.Reset();
            IsolatedParameters = new EasyDAAdaptableParameters(DefaultIsolatedAdaptableParameters);
            Isolated = false;
        }

        #endregion

        #region IEasyDAClient

        /// <inheritdoc/>
        public ServerElementCollection BrowseServers(string location, OpcTechnologies technologies)
        {
            return InnerClient.BrowseServers(location, technologies);
        }

        /// <inheritdoc/>
        public DANodeElementCollection BrowseNodes(ServerDescriptor serverDescriptor, DANodeDescriptor parentNodeDescriptor,
            DABrowseParameters browseParameters)
        {
            return InnerClient.BrowseNodes(serverDescriptor, parentNodeDescriptor, browseParameters);
        }

        /// <inheritdoc/>
        public string[] BrowseAccessPaths(ServerDescriptor serverDescriptor, DANodeDescriptor nodeDescriptor)
        {
            return InnerClient.BrowseAccessPaths(serverDescriptor, nodeDescriptor);
        }

        /// <inheritdoc/>
        public DAPropertyElementCollection BrowseProperties(ServerDescriptor serverDescriptor, DANodeDescriptor nodeDescriptor)
        {
            return InnerClient.BrowseProperties(serverDescriptor, nodeDescriptor);
        }

        /// <inheritdoc/>
        public DAVtqResult[] ReadMultipleItems(DAReadItemArguments[] argumentsArray)
        {
            return InnerClient.ReadMultipleItems(argumentsArray);
        }

        /// <inheritdoc/>
        public ValueResult[] ReadMultipleItemValues(DAReadItemArguments[] argumentsArray)
        {
            return InnerClient.ReadMultipleItemValues(argumentsArray);
        }

        /// <inheritdoc/>
        public ValueResult[] GetMultiplePropertyValues(DAPropertyArguments[] argumentsArray)
        {
            return InnerClient.GetMultiplePropertyValues(argumentsArray);
        }

        /// <inheritdoc/>
        public OperationResult[] WriteMultipleItems(DAItemVtqArguments[] argumentsArray)
        {
            return InnerClient.WriteMultipleItems(argumentsArray);
        }

        /// <inheritdoc/>
        public OperationResult[] WriteMultipleItemValues(DAItemValueArguments[] argumentsArray)
        {
            return InnerClient.WriteMultipleItemValues(argumentsArray);
        }

        /// <inheritdoc/>
        public int[] SubscribeMultipleItems(EasyDAItemSubscriptionArguments[] argumentsArray)
        {
            return InnerClient.SubscribeMultipleItems(argumentsArray);
        }

        /// <inheritdoc/>
        public void ChangeMultipleItemSubscriptions(DAHandleGroupArguments[] argumentsArray)
        {
            InnerClient.ChangeMultipleItemSubscriptions(argumentsArray);
        }

        /// <inheritdoc/>
        public void UnsubscribeMultipleItems(IEnumerable<int> handles)
        {
            InnerClient.UnsubscribeMultipleItems(handles);
        }

        /// <inheritdoc/>
        public void UnsubscribeAllItems()
        {
            // Nothing is subscribed before the engine client exists.
            NativeEasyDAClient innerClient = _innerClient;
            if (innerClient != null) innerClient.UnsubscribeAllItems();
        }

        /// <inheritdoc/>
        public bool IsKnownItemSubscriptionHandle(int handle)
        {
            NativeEasyDAClient innerClient = _innerClient;
            return (innerClient != null) && innerClient.IsKnownItemSubscriptionHandle(handle);
        }

        /// <summary>
        /// Occurs when a subscribed item changes (for subscriptions made without a callback); raised with this
        /// client as the sender.
        /// </summary>
        public event EasyDAItemChangedEventHandler ItemChanged
        {
            add { lock (_lock) _itemChanged += value; }
            remove { lock (_lock) _itemChanged -= value; }
        }

        #endregion

        /// <summary>Raises the <see cref="ItemChanged"/> event.</summary>
        protected virtual void OnItemChanged([NotNull] EasyDAItemChangedEventArgs e)
        {
            EasyDAItemChangedEventHandler handler = _itemChanged;
            if (handler != null) handler(this, e);
        }

        /// <summary>Disposes the engine client too.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                NativeEasyDAClient innerClient;
                lock (_lock)
                {
                    innerClient = _innerClient;
                    _innerClient = null;
                }
                if (innerClient != null)
                {
                    innerClient.ItemChanged -= InnerClientOnItemChanged;
                    innerClient.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The engine client, created with this instance's settings on first use.
        /// </summary>
        [NotNull]
        private NativeEasyDAClient InnerClient
        {
            get
            {
                lock (_lock)
                {
                    if (_innerClient == null)
                    {
                        var innerClient = new NativeEasyDAClient
                        {
                            InstanceParameters = _instanceParameters,
                            IsolatedParameters = _isolatedParameters,
                            Isolated = _isolated
                        };
                        innerClient.ItemChanged += InnerClientOnItemChanged;
                        _innerClient = innerClient;
                    }
                    return _innerClient;
                }
            }
        }

        private void InnerClientOnItemChanged(object sender, EasyDAItemChangedEventArgs e)
        {
            OnItemChanged(e);
        }
    } // EasyDAClient
}
