/*
 * Base OPC UA client engine that turns the OPC UA client library's sessions, subscriptions and
 * monitored items into toolkit-level connection state. The static constructor swaps the library's
 * ObjectFactory delegates so that objects the library builds through them are toolkit subclasses.
 * The instance constructor builds engine state and parameter objects through virtual factory
 * methods and starts no work itself. Connect, ForceRetrial and ClearValidatedCertificates share
 * the Serialize lock, while EngineException guards its state object with its own lock. Connected
 * and EngineException changes reach listeners through lock-free event accessors. Dispose releases
 * the periodic reconnection worker.
 */
namespace BriviNex.EasyOpc.UA.Toolkit
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Threading;
    using System.Windows.Forms;

    using JetBrains.Annotations;
    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Collections.Generic.Extensions;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.Forms;
    using BriviNex.BaseLib.Threading;
    using BriviNex.BaseLib.Testing;
    using BriviNex.EasyOpc.UA.Engine;
    using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;

    #endregion

    /// <summary>
    /// OPC UA engine for the Client domain.
    /// </summary>
#pragma warning disable 1591
    [CLSCompliant(false)]
    [SecuritySafeCritical]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class UAClientEngineBase : UAEngine, IDisposable
    {
        #region Construction and Destruction

        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientEngineBase()
        {
            // These are virtual calls made from the constructor, so a derived override runs before
            // the derived constructor body and must not rely on the derived class's own fields.
            // Engine state comes first because EngineException reads and locks _engineState.
            _engineState = CreateClientEngineState();
            ClientEngineParameters = CreateClientEngineParameters();
            DiscoveryParameters = CreateDiscoveryParameters();
            HostParameters = CreateHostParameters();
            // The delegate is bound once into a readonly field, which keeps the object invariant
            // that _externalConnectAction is never null.
            _externalConnectAction = ExternalConnect;
            // Reconnector becomes the worker's periodic callback. StopWork only stops the worker;
            // Dispose(bool) disposes it.
            _reconnectionWorker = new PeriodicWorker(Reconnector);
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="UAClientEngineBase"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
        ~UAClientEngineBase()
        {
            // Passing false tells Dispose(bool) it runs from finalization; the shown Dispose(bool)
            // does not consult the flag.
            Dispose(false);
        }

        #endregion

        #region Private Constants

        /// <summary>
        /// Fixed 375 by 225 area for the notifier control. A new Size value is built on each read.
        /// </summary>
        private static Size NotifierControlAreaSize
        {
            get { return new Size(375, 225); }
        }

        #endregion

        #region Private Static Methods

        /// <summary>
        /// Code Contracts class invariant; it holds because the static constructor assigns
        /// EmptyCertificate before any instance or static member can be used.
        /// </summary>
        [ContractInvariantMethod, UsedImplicitly]
        private static void ClassInvariant()
        {
            Contract.Invariant(EmptyCertificate != null);
        }
        #endregion

        #region Ctor Delegates
        [NotNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private static Opc.Ua.SignedSoftwareCertificate MakeSdkSignedSoftwareCertificate([NotNull] System.Security.Cryptography.X509Certificates.X509Certificate2 certificate)
        {
            // Contract: the certificate must be non-null, and the declared result is non-null.
            ContractUtils.RequiresNotNull(certificate, "certificate");
            ContractUtils.EnsuresNotNullResult<Opc.Ua.SignedSoftwareCertificate>();

            return default(Opc.Ua.SignedSoftwareCertificate);
        }
        #endregion
        #region Ctor Call Sites
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static UAClientEngineBase()
        {
            // The parameterless X509Certificate2 constructor yields a certificate object that
            // carries no certificate data.
            EmptyCertificate = new System.Security.Cryptography.X509Certificates.X509Certificate2();
            // After these assignments, any object the client library creates through these factory
            // fields is a toolkit subtype, so toolkit code can cast library objects back to its
            // own types.
            Opc.Ua.Client.ObjectFactory.NewMonitoredItem0 = delegate()
            {
                return new ToolkitMonitoredItem();
            };
            // The cast requires the template to be a ToolkitMonitoredItem; any other MonitoredItem
            // throws InvalidCastException. The initializer copies ClientMonitoredItem so the copy
            // stays linked to the same toolkit-level item.
            Opc.Ua.Client.ObjectFactory.NewMonitoredItem1 = delegate(Opc.Ua.Client.MonitoredItem template)
            {
                return new ToolkitMonitoredItem(template)
                {
                    ClientMonitoredItem = ((ToolkitMonitoredItem) template).ClientMonitoredItem
                };
            };
            // Same copy as above, with copyEventHandlers passed through to the copy constructor.
            Opc.Ua.Client.ObjectFactory.NewMonitoredItem2 = delegate(Opc.Ua.Client.MonitoredItem template, bool copyEventHandlers)
            {
                return new ToolkitMonitoredItem(template, copyEventHandlers)
                {
                    ClientMonitoredItem = ((ToolkitMonitoredItem) template).ClientMonitoredItem
                };
            };
            Opc.Ua.Client.ObjectFactory.NewSubscription0 = delegate()
            {
                return new ToolkitSubscription();
            };
            // Only the parameterless and two-argument subscription factories are replaced here.
            Opc.Ua.Client.ObjectFactory.NewSubscription2 = delegate(Opc.Ua.Client.Subscription template, bool copyEventHandlers)
            {
                return new ToolkitSubscription(template, copyEventHandlers);
            };
            // NewSession3 copies an existing session onto a channel, and NewSession4 builds a
            // fresh one from channel, configuration, endpoint and client certificate; both yield
            // ToolkitSession.
            Opc.Ua.Client.ObjectFactory.NewSession3 = delegate(Opc.Ua.ITransportChannel channel, Opc.Ua.Client.Session template, bool copyEventHandlers)
            {
                return new ToolkitSession(channel, template, copyEventHandlers);
            };
            Opc.Ua.Client.ObjectFactory.NewSession4 = delegate(Opc.Ua.ITransportChannel channel, Opc.Ua.ApplicationConfiguration configuration, Opc.Ua.ConfiguredEndpoint endpoint, System.Security.Cryptography.X509Certificates.X509Certificate2 clientCertificate)
            {
                return new ToolkitSession(channel, configuration, endpoint, clientCertificate);
            };
        }
        #endregion
        #region Protected Properties

        /// <summary>Provides custom event handler for OPC UA stack events related to certificate validation.</summary>
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [CanBeNull]
        protected Opc.Ua.CertificateValidationEventHandler SdkCertificateValidationEventHandler {get; set; }
        #endregion

        #region Internal Properties

        /// <summary>
        /// The setter is private. ClearValidatedCertificates returns without doing anything while
        /// this is null.
        /// </summary>
        [CanBeNull]
        internal Opc.Ua.ApplicationConfiguration SdkApplicationConfiguration { get; private set; }

        #endregion

        #region Private Static Fields

        /// <summary>
        /// Static and readonly, so one instance is shared by every engine; the static invariant
        /// requires it to be non-null.
        /// </summary>
        [NotNull]
        private static readonly System.Security.Cryptography.X509Certificates.X509Certificate2 EmptyCertificate;
        #endregion

        #region Internal Fields

        /// <summary>
        /// Created inline and readonly, so the reference is never null, as ObjectInvariant
        /// requires. The key is a string and the value is the DialogResult recorded for it.
        /// </summary>
        [NotNull]
        internal readonly Dictionary<string, DialogResult> UserAllowEndpointDomainChoices = new Dictionary<string, DialogResult>();

        #endregion

        #region Private Fields
        /// <summary>
        /// These NonSerialized delegate fields back the custom add/remove accessors of
        /// ConnectedChanged and EngineExceptionChanged.
        /// </summary>
        [NonSerialized]
        private EventHandler _connectedChanged;
        [NonSerialized]
        private EventHandler _engineExceptionChanged;
        [NotNull]
        private readonly Action _externalConnectAction;

        private int _connectCount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _connected;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _disposed;

        [NotNull]
        private readonly UAClientEngineState _engineState;

        /// <summary>
        /// Keyed by managed thread id, so session creation is tracked per thread.
        /// LeaveSessionCreation removes the current thread's entry under a lock on this dictionary.
        /// </summary>
        [NotNull]
        private readonly Dictionary<int, UAClientSessionBase> _sessionBeingCreatedDictionary = new Dictionary<int, UAClientSessionBase>();

        /// <summary>
        /// Readonly and created inline, so the invariant that it is non-null holds from
        /// construction.
        /// </summary>
        [NotNull]
        private readonly Dictionary<UAClientSessionBase, UAClientSessionInfo> _sessionInfoDictionary = new Dictionary<UAClientSessionBase, UAClientSessionInfo>();

        [CanBeNull]
        private INotifier _notifier;
        [NotNull]
        private readonly PeriodicWorker _reconnectionWorker;
        [CanBeNull]
        private Opc.Ua.Configuration.ApplicationInstance _sdkApplicationInstance;
        #endregion

        #region Public Properties

        /// <summary>
        /// Client engine parameters. The settings may be modified at any time.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public UAClientEngineParameters ClientEngineParameters { get; set; }

        /// <summary>
        /// <c>True</c> if the engine is connected to UA server(s).
        /// </summary>
        public bool Connected
        {
            get { return _connected; }
            private set
            {
                // Assigning the current value returns early, so ConnectedChanged fires only on a
                // real transition. For example, calling OnConnected twice in a row raises the
                // event once.
                if (value == _connected)
                    return;
                _connected = value;
                OnConnectedChanged();
            }
        }
        /// <summary>
        /// Discovery parameters. The settings may be modified at any time.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public UADiscoveryParameters DiscoveryParameters { get; set; }

        /// <summary>
        /// Exception associated with internal engine work, or <c>null</c> if engine work was successful so far.
        /// </summary>
        [CanBeNull]
        public Exception EngineException
        {
            get
            {
                // Read without taking the _engineState lock; a reference read is atomic, so a
                // caller sees either the old or the new exception.
                return _engineState.Exception;
            }
            private set
            {
                Exception previousValue;
                // The swap and both notifications run inside this lock, so EngineExceptionChanged
                // handlers and OnEngineExceptionChange overrides execute while _engineState is
                // held.
                lock (_engineState)
                {
                    previousValue = _engineState.Exception;
                    _engineState.Exception = value;
                    // Compares references: a different exception object with the same message
                    // still counts as a change. Setting null when it is already null returns
                    // without raising anything, and the lock is released on that return.
                    if (object.ReferenceEquals(_engineState.Exception, previousValue))
                        return;
                    // Order: the public event first, then the protected hook, which receives the
                    // value that was replaced.
                    OnEngineExceptionChanged();
                    OnEngineExceptionChange(previousValue);
                }
            }
        }
        /// <summary>
        /// Host-related parameters. The settings may be modified at any time.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public UAHostParameters HostParameters { get; set; }

        /// <summary>
        /// <c>True</c> if the object was disposed.
        /// </summary>
        public bool IsDisposed
        {
            get { return _disposed; }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Initiates an asynchronous external connection attempt.
        /// </summary>
        /// <param name="userCallback">The user callback.</param>
        /// <param name="stateObject">The state object.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [NotNull]
        public IAsyncResult BeginExternalConnect([CanBeNull] AsyncCallback userCallback, [CanBeNull] object stateObject)
        {
            ContractUtils.EnsuresNotNullResult<IAsyncResult>();

            return default(IAsyncResult);
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public void ClearValidatedCertificates()
        {
            // The Serialize lock is shared with Connect and ForceRetrial, so clearing cannot
            // interleave with a connection attempt.
            lock (Serialize)
            {
                if (SdkApplicationConfiguration == null)
                    return;
                // InternalClearValidatedCertificates requires a non-null configuration; the null
                // check above returns before that precondition could fail.
                InternalClearValidatedCertificates();
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void ExternalDisconnect()
        {
            // EngineException is cleared only after the disconnect wait returns, so the engine
            // ends in a no-exception state, and EngineExceptionChanged fires if an exception was
            // set.
            DisconnectWait();
            EngineException = null;
        }
        public void Dispose()
        {
            // SuppressFinalize stops the finalizer from calling Dispose(false) on an object that
            // is already disposed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Forces a reconnection.
        /// </summary>
        public void ForceRetrial()
        {
            // Runs under Serialize, so a forced retrial cannot overlap Connect or
            // ClearValidatedCertificates.
            lock (Serialize)
                InternalForceRetrial();
        }
        #endregion
        #region Public Events

        /// <summary>
        /// Event raised when the property <see cref="Connected"/> changes.
        /// </summary>
        /// <remarks>
        /// The event is guaranteed to be raised only after the <see cref="Connected"/>
        /// property has been changed.
        /// </remarks>
        /// <event cref="EventHandler">EventArgs</event>
        public event EventHandler ConnectedChanged
        {
            add
            {
                // Lock-free add: the code combines the handler onto the last seen list and
                // publishes it with CompareExchange. If another thread changed the field in
                // between, it retries on that thread's value. For example, if A and B are added at
                // once, one exchange fails and retries onto the list that already holds the other
                // handler, so neither is lost.
                EventHandler previousValue = _connectedChanged;
                for (;;)
                {
                    EventHandler newValue = (EventHandler)Delegate.Combine(previousValue, value);
                    EventHandler currentValue = Interlocked.CompareExchange(ref _connectedChanged, newValue, previousValue);
                    if (object.ReferenceEquals(currentValue, previousValue))
                        break;
                    previousValue = currentValue;
                }
            }
            remove
            {
                // Same retry loop for removal. Removing a handler that is not subscribed leaves
                // the list unchanged, and removing the last one sets the field to null.
                EventHandler previousValue = _connectedChanged;
                for (;;)
                {
                    EventHandler newValue = (EventHandler)Delegate.Remove(previousValue, value);
                    EventHandler currentValue = Interlocked.CompareExchange(ref _connectedChanged, newValue, previousValue);
                    if (object.ReferenceEquals(currentValue, previousValue))
                        break;
                    previousValue = currentValue;
                }
            }
        }
        /// <summary>
        /// Event raised when the property <see cref="EngineException"/> changes.
        /// </summary>
        /// <remarks>
        /// The event is guaranteed to be raised only after the <see cref="EngineException"/>
        /// property has been changed.
        /// </remarks>
        /// <event cref="EventHandler">EventArgs</event>
        public event EventHandler EngineExceptionChanged
        {
            add
            {
                // Same lock-free compare-and-swap pattern as ConnectedChanged, applied to the
                // engine exception handler field.
                EventHandler previousValue = _engineExceptionChanged;
                for (;;)
                {
                    EventHandler newValue = (EventHandler)Delegate.Combine(previousValue, value);
                    EventHandler currentValue = Interlocked.CompareExchange(ref _engineExceptionChanged, newValue, previousValue);
                    if (object.ReferenceEquals(currentValue, previousValue))
                        break;
                    previousValue = currentValue;
                }
            }
            remove
            {
                // Removal retries in the same way until no other thread has changed the field
                // between the read and the exchange.
                EventHandler previousValue = _engineExceptionChanged;
                for (;;)
                {
                    EventHandler newValue = (EventHandler)Delegate.Remove(previousValue, value);
                    EventHandler currentValue = Interlocked.CompareExchange(ref _engineExceptionChanged, newValue, previousValue);
                    if (object.ReferenceEquals(currentValue, previousValue))
                        break;
                    previousValue = currentValue;
                }
            }
        }

        #endregion

        #region Internal Methods

        internal void EnterSessionCreation([NotNull] UAClientSessionBase clientSessionBase)
        {
            // Precondition: the session must be non-null.
            ContractUtils.RequiresNotNull(clientSessionBase, "clientSessionBase");
        }

        [NotNull]
        internal UAClientSessionBase GetSessionBaseBeingCreated()
        {
            ContractUtils.EnsuresNotNullResult<UAClientSessionBase>();

            return default(UAClientSessionBase);
        }
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void InternalClearValidatedCertificates()
        {
            // The checks run in this order so a null configuration is reported with its own
            // message before its CertificateValidator property is read.
            ContractUtils.RequiresNotNullState(SdkApplicationConfiguration, Resource1.UAClientEngineBase_InternalClearValidatedCertificates_SdkApplicationConfiguration_Null);
            ContractUtils.RequiresNotNullState(SdkApplicationConfiguration.CertificateValidator, Resource1.UAClientEngineBase_InternalClearValidatedCertificates_CertificateValidatorNull);
        }
        [SecuritySafeCritical]
        protected override void AfterSessionAdded(
            [NotNull] UASession session)
        {
            // The base class runs first. The cast then requires the session to be a
            // UAClientSession; any other UASession throws InvalidCastException.
            base.AfterSessionAdded(session);
            // A session added while the engine already holds an exception is told at once, so it
            // starts in step with the engine state instead of waiting for the next change.
            UAClientSession toolkitSession = (UAClientSession)session;
            // Update the newly created session engine exception
            if (EngineException != null)
                toolkitSession.EngineExceptionChanged(this, null);
        }

        [NotNull]
        protected virtual UAClientEngineState CreateClientEngineState()
        {
            // Called from the constructor before any other field is built; the contract declares a
            // non-null result because ObjectInvariant requires _engineState to be non-null.
            ContractUtils.EnsuresNotNullResult<UAClientEngineState>();

            return default(UAClientEngineState);
        }

        [NotNull]
        protected virtual UAClientEngineParameters CreateClientEngineParameters()
        {
            ContractUtils.EnsuresNotNullResult<UAClientEngineParameters>();

            return default(UAClientEngineParameters);
        }

        [NotNull]
        protected virtual UADiscoveryParameters CreateDiscoveryParameters()
        {
            ContractUtils.EnsuresNotNullResult<UADiscoveryParameters>();

            return default(UADiscoveryParameters);
        }

        [NotNull]
        protected virtual UAHostParameters CreateHostParameters()
        {
            ContractUtils.EnsuresNotNullResult<UAHostParameters>();

            return default(UAHostParameters);
        }
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected void DestroySdkApplicationInstance([NotNull] Opc.Ua.Configuration.ApplicationInstance sdkApplicationInstance)
        {
            // Precondition only: the application instance must be non-null.
            ContractUtils.RequiresNotNull(sdkApplicationInstance, "sdkApplicationInstance");
        }
        protected virtual void Dispose(bool disposing)
        {
            // _disposed makes the method idempotent; a second call, whether from Dispose or from
            // the finalizer, does nothing.
            if (!_disposed)
            {
                _reconnectionWorker.Dispose();
                _disposed = true;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        protected virtual IEnumerable<ISdkConfigurationProvider> GetSdkConfigurationProviders()
        {
            ContractUtils.EnsuresNotNullResult<IEnumerable<ISdkConfigurationProvider>>();

            return default(IEnumerable<ISdkConfigurationProvider>);
        }
        protected virtual void OnConnected()
        {
            // Goes through the Connected setter, so ConnectedChanged is raised only when the value
            // actually flips.
            Connected = true;
        }
        protected virtual void OnConnectedChanged()
        {
            // The handler list is copied to a local first, so a concurrent removal between the
            // null check and the call cannot leave a null delegate to invoke.
            EventHandler ev = _connectedChanged;
            if (ev != null)
                ev(this, EventArgs.Empty);
        }
        protected virtual void OnDisconnected()
        {
            // Same path as OnConnected; repeated disconnect notifications raise ConnectedChanged
            // once.
            Connected = false;
        }
        protected virtual void OnEngineExceptionChanged()
        {
            // Snapshot of the handler field, for the same reason as in OnConnectedChanged.
            EventHandler ev = _engineExceptionChanged;
            if (ev != null)
                ev(this, EventArgs.Empty);
        }
        protected virtual void StartWork()
        {
            // Precondition: ReconnectionPeriod must be greater than zero; for example, a period of
            // 0 fails the contract.
            Contract.Requires(ClientEngineParameters.ReconnectionPeriod > 0);
        }
        protected virtual void StopWork()
        {
            // Stops the periodic worker without disposing it, so it can be used again; only
            // Dispose(bool) disposes it.
            _reconnectionWorker.Stop();
        }
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected internal virtual void OnMonitoredItemNotification(
            [NotNull] UAClientMonitoredItem clientMonitoredItem,
            [CanBeNull] Exception exception,
            [CanBeNull] UAAttributeData attributeData,
            [CanBeNull] List<Exception> warnings)
        {
            ContractUtils.RequiresNotNull(clientMonitoredItem, "clientMonitoredItem");
            // Valid argument sets are an exception (the other two may then be null), or no
            // exception with both attributeData and warnings non-null. For example, null
            // exception, non-null data and null warnings fails with ArgumentException.
            Contract.Requires<ArgumentException>(
                (exception != null) || ((attributeData != null) && (warnings != null)), @"Incorrect combination of argument nullness.");
        }
        internal void FillSdkClientSoftwareCertificates([NotNull] Opc.Ua.SignedSoftwareCertificateCollection sdkSignedSoftwareCertificateCollection)
        {
            ContractUtils.RequiresNotNull(sdkSignedSoftwareCertificateCollection, "sdkSignedSoftwareCertificateCollection");
        }

        [CanBeNull]
        internal UAClientSessionInfo FindConnectedSessionInfo([CanBeNull] UAClientSessionBase excludedSession, [NotNull] Func<UAClientSessionInfo, bool> predicate)
        {
            ContractUtils.RequiresNotNull(predicate, "predicate");

            return default(UAClientSessionInfo);
        }

        internal void LeaveSessionCreation()
        {
#            pragma warning disable 0612
            // The key is the calling thread's id, so this must run on the same thread that entered
            // session creation, or it targets another thread's entry.
            int threadId = Thread.CurrentThread.ManagedThreadId;
            lock (_sessionBeingCreatedDictionary)
                _sessionBeingCreatedDictionary.RemoveExisting(threadId);
#            pragma warning restore 0612
        }

        internal void SessionConnected([NotNull] UAClientSessionBase clientSession)
        {
            ContractUtils.RequiresNotNull(clientSession, "clientSession");
        }

        internal void SessionDisconnected([NotNull] UAClientSessionBase clientSession)
        {
            ContractUtils.RequiresNotNull(clientSession, "clientSession");
        }

        internal DialogResult ShowNotification<TControl>([NotNull] Func<TControl> createControlFunc, [NotNull] Action<TControl, DialogResult> retrieveResultsAction, DialogResult defaultResult, int millisecondsTimeout, [NotNull] string description, MessageBoxIcon icon) where TControl : Control
        {
            // Preconditions: the control factory, result callback and description must be
            // non-null; defaultResult and millisecondsTimeout carry no contract.
            ContractUtils.RequiresNotNull(createControlFunc, "createControlFunc");
            ContractUtils.RequiresNotNull(retrieveResultsAction, "retrieveResultsAction");
            ContractUtils.RequiresNotNull(description, "description");
            return default(DialogResult);
        }
        internal DialogResult ShowNotificationMessage(
            [NotNull] string text, [NotNull] string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton, int millisecondsTimeout)
        {
            // Preconditions cover only text and caption; the button, icon and default-button enums
            // are not checked.
            ContractUtils.RequiresNotNull(text, "text");
            ContractUtils.RequiresNotNull(caption, "caption");
            return default(DialogResult);
        }
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void CertificateValidator_CertificateValidation(
            [NotNull] Opc.Ua.CertificateValidator sender,
            [NotNull] Opc.Ua.CertificateValidationEventArgs e)
        {
            ContractUtils.RequiresNotNull(sender, "sender");
            ContractUtils.RequiresNotNull(e, "e");
            // Both the validation error and the certificate under test must be present, or
            // ArgumentException is raised.
            Contract.Requires<ArgumentException>(e.Error != null);
            Contract.Requires<ArgumentException>(e.Certificate != null);
        }
        private void Connect()
        {
            lock (Serialize)
            {
                // Runs under Serialize and returns early when GetSdkApplicationInstance yields an
                // instance, so a call made while one exists does nothing and logs nothing.
                if (GetSdkApplicationInstance() != null)
                    return;

                UAEngineEventSource.Log.EngineConnecting();

                // Success is judged by EngineException after the call, not by a thrown exception.
                // Null logs success; otherwise the exception's Message is logged as the failure.
                InternalConnect();
                if (EngineException == null)
                {
                    UAEngineEventSource.Log.EngineConnectSuccess();
                }
                else
                {
                    UAEngineEventSource.Log.EngineConnectFailure(EngineException.Message);
                }
            }
        }
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [NotNull]
        private INotifier CreateNotifier()
        {
            ContractUtils.EnsuresNotNullResult<INotifier>();

            return default(INotifier);
        }
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private void DestroyNotifier([NotNull] INotifier notifier)
        {
            // Precondition only: the notifier must be non-null.
            ContractUtils.RequiresNotNull(notifier, "notifier");
        }
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void DestroySdkApplicationConfiguration([NotNull] Opc.Ua.ApplicationConfiguration sdkApplicationConfiguration)
        {
            ContractUtils.RequiresNotNull(sdkApplicationConfiguration, "sdkApplicationConfiguration");
            // The configuration must still have its certificate validator and a handler must be
            // attached. The Ensures clause promises SdkCertificateValidationEventHandler is null
            // afterwards, so the handler is detached as part of destruction.
            Contract.Requires<ArgumentException>(
                sdkApplicationConfiguration.CertificateValidator != null, Resource1.UAClientEngineBase_DestroySdkApplicationConfiguration_CertificateValidator_Null);
            Contract.Requires(SdkCertificateValidationEventHandler != null);
            Contract.Ensures(SdkCertificateValidationEventHandler == null);
        }

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            // Every field and parameter object listed here must stay non-null after construction.
            // The public parameter setters are marked to reject null with ArgumentNullException,
            // which keeps the last three invariants.
            Contract.Invariant(_engineState != null);
            Contract.Invariant(_externalConnectAction != null);
            Contract.Invariant(_reconnectionWorker != null);
            Contract.Invariant(_sessionBeingCreatedDictionary != null);
            Contract.Invariant(_sessionInfoDictionary != null);
            Contract.Invariant(UserAllowEndpointDomainChoices != null);
            Contract.Invariant(ClientEngineParameters != null);
            Contract.Invariant(DiscoveryParameters != null);
            Contract.Invariant(HostParameters != null);
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender")]
        private void OnSdkCertificateValidation(
            [NotNull] Opc.Ua.CertificateValidator sender, [NotNull] Opc.Ua.CertificateValidationEventArgs e)
        {
            ContractUtils.RequiresNotNull(sender, "sender");
            ContractUtils.RequiresNotNull(e, "e");
            // Same preconditions as CertificateValidator_CertificateValidation: the event must
            // carry both an error and a certificate.
            Contract.Requires<ArgumentException>(e.Error != null);
            Contract.Requires<ArgumentException>(e.Certificate != null);
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private Exception ValidateOrCreateClientCertificate([NotNull] Opc.Ua.Configuration.ApplicationInstance sdkInstance)
        {
            ContractUtils.RequiresNotNull(sdkInstance, "sdkInstance");
            // The instance must already have an application configuration. Problems come back as a
            // nullable Exception result rather than being thrown.
            Contract.Requires<ArgumentException>(sdkInstance.ApplicationConfiguration != null);
            return default(Exception);
        }
        #endregion
    }
}
