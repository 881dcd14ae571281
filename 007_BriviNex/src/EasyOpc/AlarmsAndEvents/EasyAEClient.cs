using System;
using System.Collections.Generic;
using System.ComponentModel;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.AlarmsAndEvents.Engine;
using BriviNex.EasyOpc.Engine;
using BriviNex.EasyOpc.Native.AlarmsAndEvents;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    /// <summary>
    /// The OPC Alarms&Events client component. The operations are performed by the native engine client
    /// (<see cref="NativeEasyAEClient"/>), created when the first operation needs it.
    /// </summary>
    [Description("OPC Alarms&Events client component.")]
    public class EasyAEClient : Component, IEasyAEClient, IEasyAEClientSettings
    {
        [NotNull]
        private static readonly object SharedInstanceLock = new object();

        [CanBeNull]
        private static EasyAEClient _sharedInstance;

        [NotNull]
        private static EasyAEAdaptableParameters _defaultIsolatedAdaptableParameters = new EasyAEAdaptableParameters();

        [NotNull]
        private readonly object _lock = new object();

        [CanBeNull]
        private NativeEasyAEClient _innerClient;

        [NotNull]
        private EasyAEInstanceParameters _instanceParameters = new EasyAEInstanceParameters();

        [NotNull]
        private EasyAEAdaptableParameters _isolatedParameters = new EasyAEAdaptableParameters(_defaultIsolatedAdaptableParameters);

        private bool _isolated;

        [CanBeNull]
        private EventHandler<EasyAENotificationEventArgs> _notification;

        /// <summary>
        /// Constructor.
        /// </summary>
        public EasyAEClient()
        {
        }

        /// <summary>
        /// Constructor that adds the component to a container.
        /// </summary>
        public EasyAEClient([NotNull] IContainer container)
            : this()
        {
            if (container == null) throw new ArgumentNullException("container");
            container.Add(this);
        }

        #region Static parameters

        /// <summary>A client object shared by all users that need a default one.</summary>
        [NotNull]
        public static EasyAEClient SharedInstance
        {
            get
            {
                lock (SharedInstanceLock)
                    return _sharedInstance ?? (_sharedInstance = new EasyAEClient());
            }
        }

        /// <summary>Adaptable parameters for non-isolated client objects.</summary>
        [NotNull]
        public static EasyAEAdaptableParameters AdaptableParameters
        {
            get { return NativeEasyAEClient.AdaptableParameters; }
            set { NativeEasyAEClient.AdaptableParameters = value; }
        }

        /// <summary>The adaptable parameters that new client objects use when they are isolated.</summary>
        [NotNull]
        public static EasyAEAdaptableParameters DefaultIsolatedAdaptableParameters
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
        public static EasyAESharedParameters SharedParameters
        {
            get { return NativeEasyAEClient.SharedParameters; }
            set { NativeEasyAEClient.SharedParameters = value; }
        }

        /// <summary>The client parameters of the shared parameters.</summary>
        [NotNull]
        public static EasyAEClientParameters ClientParameters
        {
            get { return SharedParameters.Client; }
            set { SharedParameters.Client = value; }
        }

        /// <summary>The engine parameters of the shared parameters.</summary>
        [NotNull]
        public static EasyAEEngineParameters EngineParameters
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

        /// <summary>The link parameters of the shared parameters.</summary>
        [NotNull]
        public static EasyAELinkParameters LinkParameters
        {
            get { return SharedParameters.Link; }
            set { SharedParameters.Link = value; }
        }

        #endregion

        #region Instance settings

        /// <summary>Parameters that influence the behavior of just this instance.</summary>
        public EasyAEInstanceParameters InstanceParameters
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
        public EasyAEAdaptableParameters IsolatedParameters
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
            IsolatedParameters = new EasyAEAdaptableParameters(DefaultIsolatedAdaptableParameters);
            Isolated = false;
        }

        /// <summary>
        /// Determines whether the licence grants the option of the given name.
        /// </summary>
        public bool IsOptionAllowed([NotNull] string optionName)
        {
            return EasyOpcCapabilities.Current.IsOptionAllowed(optionName);
        }

        #endregion

        #region IEasyAEClient

        /// <inheritdoc/>
        public AENodeElementCollection BrowseNodes(ServerDescriptor serverDescriptor, AENodeDescriptor parentNodeDescriptor,
            AEBrowseParameters browseParameters)
        {
            return InnerClient.BrowseNodes(serverDescriptor, parentNodeDescriptor, browseParameters);
        }

        /// <summary>Returns the event categories of all event types that the server supports.</summary>
        [NotNull]
        public AECategoryElementCollection QueryEventCategories([NotNull] ServerDescriptor serverDescriptor)
        {
            return QueryEventCategories(serverDescriptor, AEEventTypes.All);
        }

        /// <inheritdoc/>
        public AECategoryElementCollection QueryEventCategories(ServerDescriptor serverDescriptor, AEEventType eventTypes)
        {
            return InnerClient.QueryEventCategories(serverDescriptor, eventTypes);
        }

        /// <inheritdoc/>
        public AEConditionElementCollection QueryCategoryConditions(ServerDescriptor serverDescriptor, long categoryId)
        {
            return InnerClient.QueryCategoryConditions(serverDescriptor, categoryId);
        }

        /// <inheritdoc/>
        public AEAttributeElementCollection QueryCategoryAttributes(ServerDescriptor serverDescriptor, long categoryId)
        {
            return InnerClient.QueryCategoryAttributes(serverDescriptor, categoryId);
        }

        /// <inheritdoc/>
        public AEConditionElementCollection QuerySourceConditions(ServerDescriptor serverDescriptor, AENodeDescriptor sourceDescriptor)
        {
            return InnerClient.QuerySourceConditions(serverDescriptor, sourceDescriptor);
        }

        /// <inheritdoc/>
        public int SubscribeEvents(ServerDescriptor serverDescriptor, AESubscriptionParameters subscriptionParameters,
            bool refreshWhenActive, EventHandler<EasyAENotificationEventArgs> callback, object state)
        {
            return InnerClient.SubscribeEvents(serverDescriptor, subscriptionParameters, refreshWhenActive, callback, state);
        }

        /// <inheritdoc/>
        public void ChangeEventSubscription(int handle, AESubscriptionParameters subscriptionParameters)
        {
            InnerClient.ChangeEventSubscription(handle, subscriptionParameters);
        }

        /// <inheritdoc/>
        public void UnsubscribeEvents(int handle)
        {
            InnerClient.UnsubscribeEvents(handle);
        }

        /// <inheritdoc/>
        public void UnsubscribeAllEvents()
        {
            // Nothing is subscribed before the engine client exists.
            NativeEasyAEClient innerClient = _innerClient;
            if (innerClient != null) innerClient.UnsubscribeAllEvents();
        }

        /// <inheritdoc/>
        public void RefreshEventSubscription(int handle)
        {
            InnerClient.RefreshEventSubscription(handle);
        }

        /// <inheritdoc/>
        public void AcknowledgeCondition(ServerDescriptor serverDescriptor, AENodeDescriptor sourceDescriptor, string conditionName,
            DateTime activeTime, long cookie, string acknowledgerId, string comment)
        {
            InnerClient.AcknowledgeCondition(serverDescriptor, sourceDescriptor, conditionName, activeTime, cookie, acknowledgerId, comment);
        }

        /// <summary>
        /// Occurs when an event notification arrives for a subscription made without a callback; raised with this
        /// client as the sender.
        /// </summary>
        public event EventHandler<EasyAENotificationEventArgs> Notification
        {
            add { lock (_lock) _notification += value; }
            remove { lock (_lock) _notification -= value; }
        }

        #endregion

        /// <summary>Raises the <see cref="Notification"/> event.</summary>
        protected virtual void OnNotification([NotNull] EasyAENotificationEventArgs e)
        {
            EventHandler<EasyAENotificationEventArgs> handler = _notification;
            if (handler != null) handler(this, e);
        }

        /// <summary>Disposes the engine client too.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                NativeEasyAEClient innerClient;
                lock (_lock)
                {
                    innerClient = _innerClient;
                    _innerClient = null;
                }
                if (innerClient != null)
                {
                    innerClient.Notification -= InnerClientOnNotification;
                    innerClient.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The engine client, created with this instance's settings on first use.
        /// </summary>
        [NotNull]
        private NativeEasyAEClient InnerClient
        {
            get
            {
                lock (_lock)
                {
                    if (_innerClient == null)
                    {
                        var innerClient = new NativeEasyAEClient
                        {
                            InstanceParameters = _instanceParameters,
                            IsolatedParameters = _isolatedParameters,
                            Isolated = _isolated
                        };
                        innerClient.Notification += InnerClientOnNotification;
                        _innerClient = innerClient;
                    }
                    return _innerClient;
                }
            }
        }

        private void InnerClientOnNotification(object sender, EasyAENotificationEventArgs e)
        {
            OnNotification(e);
        }
    } // EasyAEClient
}
