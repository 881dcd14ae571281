/*
 * Manages the connection lifecycle of an OPC UA client engine: it builds the SDK application
 * instance and configuration, checks or creates the client certificate, and keeps a periodic
 * worker that retries failed sessions and the engine itself. ExternalConnect leads through Connect
 * and InternalConnect, which create the notifier, try the configuration providers in turn,
 * validate the configuration, hook server certificate validation, check the client certificate,
 * store the instance and start the worker. DisconnectWait and InternalDisconnect undo those steps
 * in reverse. Connect, disconnect, retrial and each reconnection tick run under the Serialize
 * lock. A per-thread table of sessions being created lets the certificate validation callback find
 * which session and endpoint it is validating.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Algorithms;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Utilities;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Extensions;
using BriviNex.BaseLib.Threading;
using BriviNex.BaseLib.Threading.Utilities;
using BriviNex.Boxing.Redistributables;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;
using BriviNex.EasyOpc.UA.Engine;

using Opc.Ua;
using Opc.Ua.Configuration;
using Opc.Ua.Client;

using BriviNex.BaseLib.Configuration;
using BriviNex.BaseLib.Testing;

#endregion

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Base class for all OPC UA client engines.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(false)]
    [ComVisible(false)]
    [SecuritySafeCritical]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class UAClientEngineBase : UAEngine, IDisposable
    {
        // Statics

        [NotNull]
        private static readonly X509Certificate2 EmptyCertificate = new X509Certificate2();

        // We have to replace the SDK Object Factory to get to the custom MonitoredItem etc.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static UAClientEngineBase()
        {
            // MonitoredItem
            ObjectFactory.NewMonitoredItem0 = () => new ToolkitMonitoredItem();
            // The copy factories carry ClientMonitoredItem over from the template so that SDK-made
            // copies still point at the same toolkit item. The cast throws InvalidCastException if
            // the SDK ever passes a template that is not a ToolkitMonitoredItem.
            ObjectFactory.NewMonitoredItem1 = template => new ToolkitMonitoredItem(template) { ClientMonitoredItem = ((ToolkitMonitoredItem)template).ClientMonitoredItem };
            // Same as the one-argument copy, except that copyEventHandlers is passed on so the SDK
            // decides whether handlers follow the copy.
            ObjectFactory.NewMonitoredItem2 = (template, copyEventHandlers) => new ToolkitMonitoredItem(template, copyEventHandlers) { ClientMonitoredItem = ((ToolkitMonitoredItem)template).ClientMonitoredItem };

            // Subscription
            ObjectFactory.NewSubscription0 = () => new ToolkitSubscription();
            // Subscription copies are built as ToolkitSubscription so they stay toolkit types
            // after the SDK clones them.
            ObjectFactory.NewSubscription2 = (template, copyEventHandlers) => new ToolkitSubscription(template, copyEventHandlers);

            // Session
            ObjectFactory.NewSession3 = (channel, template, copyEventHandlers) => new ToolkitSession(channel, template, copyEventHandlers);
            // Both session factories return ToolkitSession: the three-argument form copies a
            // template session, and the four-argument form builds a new one from configuration,
            // endpoint and client certificate.
            ObjectFactory.NewSession4 = (channel, configuration, endpoint, clientCertificate) => new ToolkitSession(channel, configuration, endpoint, clientCertificate);
        }

        #region Constructor

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientEngineBase()
        {
            // These virtual Create methods run from the base constructor, so an override runs
            // before the derived constructor body and must not depend on derived fields. The
            // engine state comes first because EngineException reads and locks it.
            _engineState = CreateClientEngineState();
            ClientEngineParameters = CreateClientEngineParameters();
            DiscoveryParameters = CreateDiscoveryParameters();
            HostParameters = CreateHostParameters();
            // The delegate is cached once so that BeginExternalConnect can run ExternalConnect
            // asynchronously through the delegate's BeginInvoke.
            _externalConnectAction = ExternalConnect;
            // The worker is only constructed here. StartWork starts it with ReconnectionPeriod
            // after a successful connect, and Dispose(bool) disposes it.
            _reconnectionWorker = new PeriodicWorker(Reconnector);
        }

        #endregion

        #region "Destructor"

        /// <summary>
        /// Finalizes an instance of this class.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
        ~UAClientEngineBase()
        {
            // The finalizer passes false, but Dispose(bool) does not branch on that flag, so the
            // worker is disposed on this path too.
            Dispose(false);
        }

        #endregion

        #region ClientEngineParameters

        /// <summary>
        /// Gets or sets the client engine parameters.
        /// </summary>
        /// <value>
        /// The client engine parameters.
        /// </value>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAClientEngineParameters ClientEngineParameters
        {
            // Initialized from CreateClientEngineParameters in the constructor, so it is non-null
            // from the start.
            get { return _clientEngineParameters; }
            set
            {
                // A null value is rejected as a precondition. The replacement takes effect at the
                // next use: CreateNotifier, GetSdkConfigurationProviders and StartWork read the
                // current object each time.
                Contract.Requires(value != null);
                _clientEngineParameters = value;
            }
        }

        private UAClientEngineParameters _clientEngineParameters;
        #endregion

        #region Connected

        /// <summary>
        /// Gets a value indicating whether the engine is connected to the OPC UA communication system.
        /// </summary>
        /// <value>
        /// <b>True</b> if the engine is connected; otherwise <b>false</b>.
        /// </value>
        public bool Connected
        {
            // Changed only through OnConnected and OnDisconnected via the private setter below.
            get { return _connected; }
            private set
            {
                // Assigning the current value is a no-op, so repeated OnConnected or
                // OnDisconnected calls raise ConnectedChanged only on a real transition.
                if (value == _connected)
                    return;
                _connected = value;
                // The field is updated before the event is raised, so handlers that read Connected
                // see the new value.
                OnConnectedChanged();
            }
        }

        /// <summary>
        /// Hidden from the debugger because the Connected property shows the same value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _connected;
        #endregion

        #region DiscoveryParameters

        /// <summary>
        /// Gets or sets the discovery parameters.
        /// </summary>
        /// <value>
        /// The discovery parameters.
        /// </value>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UADiscoveryParameters DiscoveryParameters
        {
            get { return _discoveryParameters; }
            set
            {
                Contract.Requires(value != null);
                _discoveryParameters = value;
            }
        }

        private UADiscoveryParameters _discoveryParameters;
        #endregion

        #region EngineException

        /// <summary>
        /// Gets the engine exception.
        /// </summary>
        /// <value>
        /// The engine exception, or <b>null</b> if there was no exception.
        /// </value>
        [CanBeNull]
        public Exception EngineException
        {
            // The getter reads without taking the lock. Only the setter below serializes on the
            // state object.
            get { return _engineState.Exception; }
            private set
            {
                Exception oldValue;
                // Locking on _engineState makes read, compare and write one step. Both
                // notifications run while the lock is held, so handlers execute under it.
                lock (_engineState)
                {
                    oldValue = _engineState.Exception;
                    _engineState.Exception = value;
                    // The comparison is by reference: a different exception object counts as a
                    // change even with the same message, and null replaced by null raises nothing.
                    if (_engineState.Exception != oldValue)
                    {
                        // The public event is raised first, then OnEngineExceptionChange pushes
                        // the old value to every client session.
                        OnEngineExceptionChanged();
                        OnEngineExceptionChange(oldValue);
                    }
                }
            }
        }
        #endregion

        #region HostParameters

        /// <summary>
        /// Gets or sets the host parameters.
        /// </summary>
        /// <value>
        /// The host parameters.
        /// </value>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAHostParameters HostParameters
        {
            get { return _hostParameters; }
            set
            {
                Contract.Requires(value != null);
                _hostParameters = value;
            }
        }

        private UAHostParameters _hostParameters;
        #endregion

        #region IsDisposed

        /// <summary>
        /// Gets a value indicating whether this instance is disposed.
        /// </summary>
        /// <value>
        /// A value indicating whether this instance is disposed.
        /// </value>
        public bool IsDisposed
        {
            // Becomes true only in Dispose(bool), after the reconnection worker has been disposed.
            get { return _disposed; }
        }
        #endregion

        #region BeginExternalConnect

        /// <summary>
        /// Starts an asynchronous external connection to the OPC UA communication system.
        /// </summary>
        /// <param name="userCallback">The callback to be called upon completion.</param>
        /// <param name="stateObject">The custom data object passed to the callback.</param>
        /// <returns>
        /// An <b>IAsyncResult</b> interface that can be used to wait for completion.
        /// </returns>
        /// <remarks>
        /// This method immediately returns. Pass the <b>IAsyncResult</b> interface to <see cref="EndExternalConnect"/>
        /// to wait for completion and read the result.
        /// </remarks>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [NotNull]
        public IAsyncResult BeginExternalConnect([CanBeNull] AsyncCallback userCallback, [CanBeNull] object stateObject)
        {
            // The delegate's BeginInvoke runs ExternalConnect on a pool thread. userCallback and
            // stateObject travel with the returned IAsyncResult, whose wait handle signals
            // completion.
            return _externalConnectAction.BeginInvoke(userCallback, stateObject);
        }
        #endregion

        #region ClearValidatedCertificates

        /// <summary>
        /// Removes all previously validated client certificates from the list of trusted peer certificates.
        /// </summary>
        /// <remarks>
        /// This method can only succeed if the engine is connected. If the engine is not connected, this
        /// method will do nothing.
        /// </remarks>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public void ClearValidatedCertificates()
        {
            // Takes the same lock as connect, disconnect and the reconnector, so the configuration
            // cannot be torn down during the update.
            lock (Serialize)
            {
                // SdkApplicationConfiguration is non-null only between a successful
                // MakeSdkApplicationInstance and DestroySdkApplicationInstance, so while
                // disconnected this returns quietly.
                if (SdkApplicationConfiguration == null)
                    return;
                // Reinitializes the validator from the security configuration, which drops
                // certificates it had accepted earlier.
                InternalClearValidatedCertificates();
            }
        }
        #endregion

        #region ExternalConnect

        /// <summary>
        /// Performs an external connection to the OPC UA communication system.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void ExternalConnect()
        {
            // The counter is never decremented, so application info is logged only on the first
            // connect in the engine's lifetime. The first call moves 0 to 1 and logs, the second
            // moves 1 to 2 and skips. Interlocked keeps this correct when several threads connect
            // at once.
            if (Interlocked.Increment(ref _connectCount) == 1)
            {
                // Each key/value pair from the collected application info becomes one log event.
                foreach (KeyValuePair<string, string> pair in DiagnosticsUtilities.CollectApplicationInfo())
                {
                    string key = pair.Key;
                    string value = pair.Value;
                    UAEngineEventSource.Log.EngineApplicationInfo(key, value);
                }
            }

            // Runs on every call, including reconnector calls. Connect itself returns at once if
            // an SDK instance already exists.
            Connect();
        }
        #endregion

        #region ExternalDisconnect

        /// <summary>
        /// Performs an external disconnection from the OPC UA communication system.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void ExternalDisconnect()
        {
            // DisconnectWait returns early when no SDK instance exists, for example after a failed
            // connect.
            DisconnectWait();
            // Because this runs even after that early return, an explicit disconnect always clears
            // a stored connect error. Change events fire only if an exception was actually stored.
            EngineException = null;
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Performs the application-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // The managed teardown happens here; suppressing finalization afterwards keeps the
            // finalizer from repeating it.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region ForceRetrial

        /// <summary>
        /// Resets timer which schedules retrial to zero, so that the engine will initiate next retrial attempt
        /// on the next machine clock tick.
        /// </summary>
        public void ForceRetrial()
        {
            // Serialized with connect, disconnect and the reconnector so that retrial state is not
            // reset during a tick.
            lock (Serialize)
            {
                // Resets the engine's own retrial timer and then each client session's timer.
                InternalForceRetrial();
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Occurs when the <see cref="Connected"/> property value changes.
        /// </summary>
        /// <remarks>
        /// The event handler receives an argument of type <see cref="EventArgs"/> containing data
        /// related to this event. The following <see cref="System.EventArgs"/> members are not available:
        /// <see cref="System.EventArgs.Empty"/>.
        /// </remarks>
        public event EventHandler ConnectedChanged
        {
            // Lock-free subscribe: combine onto a snapshot and publish with CompareExchange. If
            // another thread swapped the delegate in between, the returned value differs from the
            // snapshot and the loop retries with the newer delegate.
            add
            {
                EventHandler handler = _connectedChanged;
                EventHandler comparand;
                do
                {
                    comparand = handler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(comparand, value);
                    handler = Interlocked.CompareExchange(ref _connectedChanged, value2, comparand);
                }
                while (handler != comparand);
            }
            // Same compare-and-swap loop as add, using Delegate.Remove. Removing a handler that
            // was never added leaves the list unchanged.
            remove
            {
                EventHandler handler = _connectedChanged;
                EventHandler comparand;
                do
                {
                    comparand = handler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange(ref _connectedChanged, value2, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// Marked NonSerialized so subscribers are not carried along if the engine is serialized.
        /// </summary>
        [NonSerialized]
        private EventHandler _connectedChanged;

        /// <summary>
        /// Occurs when the <see cref="EngineException"/> property value changes.
        /// </summary>
        /// <remarks>
        /// The event handler receives an argument of type <see cref="EventArgs"/> containing data
        /// related to this event. The following <see cref="System.EventArgs"/> members are not available:
        /// <see cref="System.EventArgs.Empty"/>.
        /// </remarks>
        public event EventHandler EngineExceptionChanged
        {
            // Same lock-free compare-and-swap subscription as ConnectedChanged, applied to the
            // exception event.
            add
            {
                EventHandler handler = _engineExceptionChanged;
                EventHandler comparand;
                do
                {
                    comparand = handler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(comparand, value);
                    handler = Interlocked.CompareExchange(ref _engineExceptionChanged, value2, comparand);
                }
                while (handler != comparand);
            }
            // Retries until no other thread has changed the delegate between the read and the
            // exchange.
            remove
            {
                EventHandler handler = _engineExceptionChanged;
                EventHandler comparand;
                do
                {
                    comparand = handler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange(ref _engineExceptionChanged, value2, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// The backing delegate is read into a local by OnEngineExceptionChanged before invoking.
        /// </summary>
        [NonSerialized]
        private EventHandler _engineExceptionChanged;
        #endregion

        #region Protected

        #region SdkCertificateValidationEventHandler

        /// <summary>
        /// Holds the exact delegate subscribed to the SDK validator, so
        /// DestroySdkApplicationConfiguration can unsubscribe the same instance. It must be null
        /// again before the next SetupSdkApplicationConfiguration.
        /// </summary>
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [CanBeNull]
        protected CertificateValidationEventHandler SdkCertificateValidationEventHandler { get; set; }
        #endregion

        /// <summary>
        /// Casts every base session to UAClientSession on each enumeration. Cast is lazy, so a
        /// session of another type throws InvalidCastException only when it is reached.
        /// </summary>
        [NotNull]
        protected internal IEnumerable<UAClientSession> ClientSessionSet
        {
            get { return SessionSet.Cast<UAClientSession>(); }
        }

        #region InternalApplicationInstance

        /// <summary>
        /// Set by MakeSdkApplicationInstance on success and cleared by
        /// DestroySdkApplicationInstance. ClearValidatedCertificates treats null as "not
        /// connected".
        /// </summary>
        [CanBeNull]
        internal ApplicationConfiguration SdkApplicationConfiguration { get; private set; }
        #endregion

        #region Methods

        /// <summary>
        /// Registers a session under the calling thread's managed id, so a callback that runs later
        /// on that same thread can find it. It must be paired with LeaveSessionCreation on the same
        /// thread.
        /// </summary>
        internal void EnterSessionCreation([NotNull] UAClientSessionBase clientSessionBase)
        {
            int currentThreadId = Thread.CurrentThread.ManagedThreadId;
            lock (_sessionBeingCreatedDictionary)
            {
                _sessionBeingCreatedDictionary.AddNew(currentThreadId, clientSessionBase);
            }
        }

        /// <summary>
        /// Lookup by the current thread's id, used by the certificate validation callback.
        /// </summary>
        [NotNull]
        internal UAClientSessionBase GetSessionBaseBeingCreated()
        {
            int currentThreadId = Thread.CurrentThread.ManagedThreadId;
            lock (_sessionBeingCreatedDictionary)
            {
                // The Dictionary indexer throws KeyNotFoundException when the current thread has
                // no registered session, so this works only between EnterSessionCreation and
                // LeaveSessionCreation on one thread.
                return _sessionBeingCreatedDictionary[currentThreadId];
            }
        }
        /// <summary>
        /// Callers must ensure SdkApplicationConfiguration is non-null. The public wrapper checks
        /// this under the lock.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void InternalClearValidatedCertificates()
        {
            // The validator comes from the configuration; SetupSdkApplicationConfiguration relies
            // on Validate having populated it.
            CertificateValidator certificateValidator = SdkApplicationConfiguration.CertificateValidator;
            certificateValidator.Update(SdkApplicationConfiguration.SecurityConfiguration);
        }
        #endregion

        #region Callbacks

        /// <summary>
        /// Runs after the base class has added the session.
        /// </summary>
        [SecuritySafeCritical]
        protected override void AfterSessionAdded([NotNull] UASession session)
        {
            // The session must belong to this engine; a null session or one owned by another
            // engine breaks the precondition.
            Contract.Requires<ArgumentNullException>(session != null, "session");
            Contract.Requires<ArgumentException>((session == null) || (session.Engine == this));
            base.AfterSessionAdded(session);
            // The cast assumes every session added to a client engine is a UAClientSession.
            var clientSession = (UAClientSession)session;
            // A session added while an error is already stored is told at once, with null as the
            // old value. It then matches sessions that were present when the error arose.
            if (EngineException != null)
                clientSession.EngineExceptionChanged(this, null);
        }

        /// <summary>
        /// The disconnect housekeeping below runs before the base removal so the session is removed
        /// cleanly.
        /// </summary>
        [SecuritySafeCritical]
        protected override void BeforeSessionRemoved([NotNull] UASession session)
        {
            Contract.Requires<ArgumentNullException>(session != null, "session");
            Contract.Requires<ArgumentException>((session == null) || (session.Engine == this));
            // The SDK instance is non-null only while connected, so sessions removed while
            // disconnected skip their external disconnect.
            var clientSession = (UAClientSession)session;
            // If we are in a connected state, do this housekeeping work first ...
            if (GetSdkApplicationInstance() != null)
                clientSession.ExternalDisconnect();
            // ... then call base -- because otherwise the SDK may fail long time before control is returned
            // and we want the method to be "atomic" (so to say) without exception -- from user's point of view.
            base.BeforeSessionRemoved(session);
        }
        #endregion

        /// <summary>
        /// Called from the constructor, so an override must not depend on derived-class fields.
        /// </summary>
        [NotNull]
        protected virtual UAClientEngineState CreateClientEngineState()
        {
            return new UAClientEngineState(this);
        }
        /// <summary>
        /// Create SDK ApplicationInstance and ApplicationConfiguration
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected Exception CreateSdkApplicationInstance(
            [CanBeNull] out ApplicationInstance sdkApplicationInstance,
            [CanBeNull] out ApplicationConfiguration sdkApplicationConfiguration)
        {
            // Both outputs are cleared first, so every early failure leaves them null.
            sdkApplicationInstance = null;
            sdkApplicationConfiguration = null;

            // === SDK call translation: new ApplicationInstance ===
            ApplicationInstance sdkTempInstance = null;
            // PerformSdkAction runs the SDK call and hands back any exception instead of throwing
            // it.
            Exception exception = PerformSdkAction(
                UASdkCallType.Object,
                "new ApplicationInstance",
                () => { sdkTempInstance = new ApplicationInstance(); }
            );
            // The type is set to Client before the configuration providers see the instance.
            sdkTempInstance.ApplicationType = ApplicationType.Client;

            // Configuration creation is two-stage: providers produce it, then
            // SetupSdkApplicationConfiguration validates it and hooks certificate validation.
            ApplicationConfiguration localApplicationConfiguration;
            // A failure here returns before any certificate work, with the outputs still null.
            exception = CreateSdkApplicationConfiguration(sdkTempInstance, out localApplicationConfiguration);
            if (exception != null)
                return exception;

            // The instance must carry its configuration before the certificate check, which reads
            // the security settings from it.
            sdkTempInstance.ApplicationConfiguration = localApplicationConfiguration;

            // ==== Check for / create client certificate ===

            exception = ValidateOrCreateClientCertificate(sdkTempInstance);
            // On certificate failure the validation hook is removed again. Otherwise
            // SdkCertificateValidationEventHandler would stay set and the next setup's
            // precondition would fail.
            if (exception != null)
            {
                // Don't leave the SDK activated so that the next initialization attempt can proceed
                DestroySdkApplicationConfiguration(localApplicationConfiguration);
                // The caller receives the certificate exception, with the boxer error attached if
                // there was one.
                return exception;
            }

            // Finally - it is OK; set all returns
            sdkApplicationInstance = sdkTempInstance;
            // Outputs are assigned only after every step succeeded, so callers never see a
            // half-built pair.
            sdkApplicationConfiguration = localApplicationConfiguration;
            return null;
        }

        /// <summary>
        /// Virtual defaults used by the constructor; derived engines override these to start with
        /// other parameter sets.
        /// </summary>
        [NotNull]
        protected virtual UAClientEngineParameters CreateClientEngineParameters()
        {
            // The engine starts with the shared Default parameters object.
            return UAClientEngineParameters.Default;
        }

        [NotNull]
        protected virtual UADiscoveryParameters CreateDiscoveryParameters()
        {
            // The same default pattern applies to discovery parameters.
            return UADiscoveryParameters.Default;
        }

        [NotNull]
        protected virtual UAHostParameters CreateHostParameters()
        {
            // The same default pattern applies to host parameters.
            return UAHostParameters.Default;
        }
        /// <summary>
        /// Destroys SDK objects with the given ApplicationInstance
        /// </summary>
        /// <param name="sdkApplicationInstance">The ApplicationInstance handle.</param>
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected void DestroySdkApplicationInstance([NotNull] ApplicationInstance sdkApplicationInstance)
        {
            // A null argument is rejected as a precondition. This means InternalDisconnect(true)
            // is meant to run only while an instance exists, which DisconnectWait checks.
            Contract.Requires<ArgumentNullException>(sdkApplicationInstance != null, "sdkApplicationInstance");
            // The cached configuration is released and cleared; the instance argument is not used.
            if (SdkApplicationConfiguration != null)
                DestroySdkApplicationConfiguration(SdkApplicationConfiguration);
            // Clearing this marks the engine as unconfigured for ClearValidatedCertificates.
            SdkApplicationConfiguration = null;
        }

        /// <summary>
        /// The _disposed guard makes repeated calls dispose the worker only once, whatever the
        /// value of disposing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Disposing the worker ends the periodic Reconnector ticks.
                _reconnectionWorker.Dispose();
                _disposed = true;
            }
        }

        /// <summary>
        /// Non-null exactly while connected. Connect, DisconnectWait and BeforeSessionRemoved all
        /// use it as the connected test.
        /// </summary>
        [CanBeNull]
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected ApplicationInstance GetSdkApplicationInstance()
        {
            // Read without locking; writes go through SetSdkApplicationInstance under the
            // Serialize lock.
            return _sdkApplicationInstance;
        }

        /// <summary>
        /// Returns an enumeration of SDK configuration providers to chose from.
        /// </summary>
        /// <returns>
        /// An enumeration of SDK configuration providers to chose from.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        protected virtual IEnumerable<ISdkConfigurationProvider> GetSdkConfigurationProviders()
        {
            // The flags only choose which providers are tried; the order is always AppConfig,
            // Internal, Empty. For example, AppConfig combined with Empty yields two providers,
            // with app config tried first. With no flags the list is empty.
            var configurationSources = ClientEngineParameters.ConfigurationSources;
            var providerList = new List<ISdkConfigurationProvider>();
            if ((configurationSources & UAConfigurationSources.AppConfig) != 0)
                providerList.Add(new AppConfigSdkConfigurationProvider());
            if ((configurationSources & UAConfigurationSources.Internal) != 0)
                providerList.Add(new InternalSdkConfigurationProvider(ClientEngineParameters));
            // Empty comes last, so it is reached only if the providers before it failed or
            // returned nothing.
            if ((configurationSources & UAConfigurationSources.Empty) != 0)
                providerList.Add(new EmptySdkConfigurationProvider());
            return providerList;
        }

        /// <summary>
        /// Create SDK ApplicationInstance and ApplicationConfiguration
        /// </summary>
        [CanBeNull]
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected Exception MakeSdkApplicationInstance([CanBeNull] out ApplicationInstance sdkApplicationInstance)
        {
            Exception exception = CreateSdkApplicationInstance(out sdkApplicationInstance, out ApplicationConfiguration sdkConfiguration);
            if (exception != null)
            {
                sdkApplicationInstance = null;
                return exception;
            }
            SdkApplicationConfiguration = sdkConfiguration;
            return null;
        }

        /// <summary>
        /// Make SDK ApplicationConfiguration
        /// </summary>
        [CanBeNull]
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected virtual Exception MakeSdkApplicationConfiguration(
            [NotNull] ApplicationInstance sdkApplicationInstance,
            [CanBeNull] out ApplicationConfiguration sdkApplicationConfiguration)
        {
            // A null instance is rejected as a precondition. The output is cleared so failure
            // leaves it null.
            Contract.Requires<ArgumentNullException>(sdkApplicationInstance != null, "sdkApplicationInstance");
            sdkApplicationConfiguration = null;

            // Counts every provider tried, including ones that returned nothing. The count goes
            // into the final error.
            int numberOfAttempts = 0;
            foreach (ISdkConfigurationProvider sdkConfigurationProvider in GetSdkConfigurationProviders())
            {
                numberOfAttempts++;
                string sdkConfigurationProviderString = sdkConfigurationProvider.ToString();
                Exception exception = sdkConfigurationProvider.GetConfiguration(sdkApplicationInstance,
                    out ApplicationConfiguration resultConfiguration);
                // A provider reports failure through the returned exception, not by throwing.
                if (exception == null)
                {
                    // No exception but no configuration means "not applicable": the provider is
                    // skipped without a log entry.
                    if (resultConfiguration == null)
                        continue;  // try next provider
                    UAEngineEventSource.Log.SdkConfigurationProviderSuccess(sdkConfigurationProviderString);
                    sdkApplicationConfiguration = resultConfiguration;
                    // The first provider that yields a configuration wins. For example, AppConfig
                    // fails and Internal succeeds: two attempts are counted and success is
                    // returned.
                    return null;  // success
                }
                // A failed provider is logged with its text and the loop moves on.
                UAEngineEventSource.Log.SdkConfigurationProviderFailure(sdkConfigurationProviderString, exception.ToString());
            }

            // Reached when no provider yielded a configuration. With all three providers failing,
            // the error carries 3; with no providers configured it carries 0.
            return UAClientEngineException.Create(204, null, numberOfAttempts);
        }

        /// <summary>
        /// Called when the engine has connected.
        /// </summary>
        protected virtual void OnConnected()
        {
            // Called by InternalConnect after the SDK instance is stored, so ConnectedChanged
            // handlers already see the engine as connected.
            Connected = true;
        }

        /// <summary>
        /// Raises the <see cref="ConnectedChanged"/> event.
        /// </summary>
        protected virtual void OnConnectedChanged()
        {
            // Copied to a local so a concurrent unsubscribe between the null check and the call
            // cannot leave a null delegate to invoke.
            EventHandler connectedChanged = _connectedChanged;
            if (connectedChanged != null)
                connectedChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called at the end of InternalDisconnect, after the instance is cleared and the notifier
        /// disposed.
        /// </summary>
        protected virtual void OnDisconnected()
        {
            Connected = false;
        }
        /// <summary>
        /// Called when the <b>EngineException</b> property changes.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <remarks>
        /// Overriding implementations must call the base class implementation.
        /// </remarks>
        protected virtual void OnEngineExceptionChange([CanBeNull] Exception oldValue)
        {
            // Each client session receives the previous exception, so it can compare old and new
            // states itself.
            foreach (UAClientSession clientSession in ClientSessionSet)
                clientSession.EngineExceptionChanged(this, oldValue);
        }
        /// <summary>
        /// Raises the <see cref="EngineExceptionChanged" /> event.
        /// </summary>
        protected virtual void OnEngineExceptionChanged()
        {
            // Same local-copy pattern as OnConnectedChanged, so a concurrent unsubscribe is
            // harmless.
            EventHandler engineExceptionChanged = _engineExceptionChanged;
            if (engineExceptionChanged != null)
                engineExceptionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Completes setup of SDK ApplicationConfiguration.
        /// </summary>
        [CanBeNull]
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual Exception SetupSdkApplicationConfiguration(
            [NotNull] ApplicationConfiguration sdkApplicationConfiguration)
        {
            // Preconditions: the configuration exists and has no validator yet, and no hook from
            // an earlier connection remains.
            Contract.Requires<ArgumentNullException>(sdkApplicationConfiguration != null, "sdkApplicationConfiguration");
            // The validator must be absent before Validate, because the hook below is attached to
            // the one present afterwards.
            Contract.Requires<ArgumentException>((sdkApplicationConfiguration == null) ||
                (sdkApplicationConfiguration.CertificateValidator == null),
                "The CertificateValidator must not be specified in the ApplicationConfiguration.");
            // A remaining handler means the previous configuration was never destroyed through
            // DestroySdkApplicationConfiguration.
            Contract.Requires<InvalidOperationException>(SdkCertificateValidationEventHandler == null);

            // === SDK call translation: ApplicationConfiguration.Validate ===
            Exception exception = PerformSdkAction(
                UASdkCallType.ObjectMethod,
                "ApplicationConfiguration.Validate",
                diagnostics => diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "applicationType = {0}", ApplicationType.Client),
                diagnostics => { },
                () => { sdkApplicationConfiguration.Validate(ApplicationType.Client); }
            );
            // A validation failure returns before any handler is stored, so nothing needs undoing.
            if (exception != null)
                return exception;

            // We want to be called back when server certificate validation is performed ...
            SdkCertificateValidationEventHandler = CertificateValidator_CertificateValidation;
            // Relies on Validate having left a validator on the configuration.
            CertificateValidator certificateValidator = sdkApplicationConfiguration.CertificateValidator;
            // From here on, each server certificate the SDK cannot accept on its own is routed to
            // OnSdkCertificateValidation.
            certificateValidator.CertificateValidation += SdkCertificateValidationEventHandler;
            return null;
        }

        /// <summary>
        /// Starts the work.
        /// </summary>
        protected virtual void StartWork()
        {
            // The period must be positive; the worker is started with the current parameters at
            // each successful connect.
            Contract.Requires(ClientEngineParameters.ReconnectionPeriod > 0);
            // Starts periodic calls to Reconnector.
            _reconnectionWorker.Start(ClientEngineParameters.ReconnectionPeriod);
        }

        /// <summary>
        /// Stops the work.
        /// </summary>
        protected virtual void StopWork()
        {
            // Called from InternalDisconnect so no reconnection tick runs after teardown.
            _reconnectionWorker.Stop();
        }

        /// <summary>
        /// Called when the engine gets a notification about OPC item update.
        /// </summary>
        /// <param name="clientMonitoredItem">The client monitored item.</param>
        /// <param name="exception">Exception.</param>
        /// <param name="attributeData">Attribute data, or <b>null</b> if there was exception.</param>
        /// <param name="warnings">
        /// Warnings, regarding decoding of the incoming values, or <b>null</b> if there were no warnings.
        /// </param>
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected internal virtual void OnMonitoredItemNotification([NotNull] UAClientMonitoredItem clientMonitoredItem, [CanBeNull] Exception exception,
            [CanBeNull] UAAttributeData attributeData, [CanBeNull] List<Exception> warnings)
        {
            // Allowed combinations: an exception, or else both attribute data and a warnings list.
            // For example, a null exception with data and an empty list passes, while a null
            // exception with null data fails. The base body only checks these rules; overrides
            // consume the notification.
            Contract.Requires<ArgumentNullException>(clientMonitoredItem != null, "clientMonitoredItem");
            Contract.Requires<ArgumentException>((exception != null) || ((attributeData != null) && (warnings != null)),
                "Incorrect combination of argument nullness.");
        }
        #endregion

        #region Internal

        /// <summary>
        /// The Serialize lock keeps the disconnect from interleaving with connect or a reconnection
        /// tick.
        /// </summary>
        internal void DisconnectWait()
        {
            lock (Serialize)
            {
                // Not connected means nothing to tear down, so no disconnect events are logged.
                if (GetSdkApplicationInstance() == null)
                    return;
                UAEngineEventSource.Log.EngineDisconnecting();
                // With true, sessions are removed and the SDK configuration is destroyed as well.
                InternalDisconnect(true);
                UAEngineEventSource.Log.EngineDisconnected();
            }
        }

        /// <summary>
        /// Each configured software certificate is appended to the collection the caller supplies.
        /// </summary>
        internal void FillSdkClientSoftwareCertificates([NotNull] SignedSoftwareCertificateCollection sdkSignedSoftwareCertificateCollection)
        {
            // Enumerates the certificates in ClientEngineParameters.SoftwareCertificates.
            X509Certificate2Enumerator enumerator = ClientEngineParameters.SoftwareCertificates.GetEnumerator();
            while (enumerator.MoveNext())
            {
                X509Certificate2 softwareCertificate = enumerator.Current;
                // Converts each certificate before adding it to the collection.
                SignedSoftwareCertificate sdkSignedSoftwareCertificate = MakeSdkSignedSoftwareCertificate(softwareCertificate);
                sdkSignedSoftwareCertificateCollection.Add(sdkSignedSoftwareCertificate);
            }
        }
        /// <summary>
        /// Static because it uses only its argument and the shared empty certificate.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [NotNull]
        private static SignedSoftwareCertificate MakeSdkSignedSoftwareCertificate([NotNull] X509Certificate2 certificate)
        {
            // A certificate equal to the default-constructed EmptyCertificate is treated as a
            // placeholder and becomes a SignedSoftwareCertificate with no data.
            if (certificate.Equals(EmptyCertificate))
                return new SignedSoftwareCertificate();

            // Otherwise only the raw certificate bytes are copied into the SDK structure.
            return new SignedSoftwareCertificate
            {
                CertificateData = certificate.RawData
            };
        }
        /// <summary>
        /// Finds another connected session whose info satisfies the predicate; excludedSession lets
        /// a caller skip its own entry.
        /// </summary>
        [CanBeNull]
        internal UAClientSessionInfo FindConnectedSessionInfo(
            [CanBeNull] UAClientSessionBase excludedSession,
            [NotNull] Func<UAClientSessionInfo, bool> predicate)
        {
            // The same lock guards SessionConnected and SessionDisconnected, so the search sees a
            // stable table.
            lock (_sessionInfoDictionary)
            {
                // When nothing matches, FirstOrDefault yields a default pair whose Value is null.
                // With several matches, the one found first follows dictionary enumeration order.
                return _sessionInfoDictionary.FirstOrDefault(
                    pair => (pair.Key != excludedSession) && (predicate(pair.Value))).Value;
            }
        }
        /// <summary>
        /// With affectSdkEngine false, the sessions and the SDK configuration are kept, and only
        /// the worker, the instance reference and the notifier are reset.
        /// </summary>
        internal void InternalDisconnect(bool affectSdkEngine)
        {
            // Captured before SetSdkApplicationInstance(null), so the destroy step at the end
            // still receives it.
            ApplicationInstance sdkApplicationInstance = GetSdkApplicationInstance();
            // Sessions are removed while the instance is still set, so BeforeSessionRemoved
            // performs each session's external disconnect.
            if (affectSdkEngine)
                RemoveAllSessions();
            // The worker stops before the instance is cleared, so no tick runs against a
            // half-torn-down engine.
            StopWork();
            SetSdkApplicationInstance(null);
            // Any sessions still present are disconnected in parallel, with false so they keep
            // their SDK-side state.
            FullyParallel.ForEach(ClientSessionSet, clientSession => clientSession.InternalDisconnect(false));
            // The configuration and its validation hook go last, after every session has been
            // disconnected.
            if (affectSdkEngine)
                DestroySdkApplicationInstance(sdkApplicationInstance);

            // Dispose of notifier
            if (_notifier != null)
            {
                // Disposed only if the notifier implements IDisposable; the field is then cleared.
                DestroyNotifier(_notifier);
                _notifier = null;
            }

            // Connected becomes false last, so handlers see the engine fully torn down.
            OnDisconnected();
        }

        /// <summary>
        /// Ends the calling thread's registration from EnterSessionCreation.
        /// </summary>
        internal void LeaveSessionCreation()
        {
            int currentThreadId = Thread.CurrentThread.ManagedThreadId;
            lock (_sessionBeingCreatedDictionary)
            {
                // Removes the current thread's entry, undoing EnterSessionCreation on the same
                // thread.
                _sessionBeingCreatedDictionary.RemoveExisting(currentThreadId);
            }
        }

        /// <summary>
        /// Records a session as connected so FindConnectedSessionInfo can search it.
        /// </summary>
        internal void SessionConnected([NotNull] UAClientSessionBase clientSession)
        {
            // The info object is built outside the lock, which is held only for the insert.
            var clientSessionInfo = new UAClientSessionInfo(clientSession);
            lock (_sessionInfoDictionary)
            {
                _sessionInfoDictionary.AddNew(clientSession, clientSessionInfo);
            }
        }

        /// <summary>
        /// Removes the session's entry again; pairs with SessionConnected.
        /// </summary>
        internal void SessionDisconnected([NotNull] UAClientSessionBase clientSession)
        {
            lock (_sessionInfoDictionary)
            {
                _sessionInfoDictionary.RemoveExisting(clientSession);
            }
        }

        #region ShowNotification, ShowNotificationMessage

        /// <summary>
        /// Delegates to _notifier, which exists only between InternalConnect and
        /// InternalDisconnect, so this must be called while connected.
        /// </summary>
        internal DialogResult ShowNotification<TControl>(
            [NotNull] Func<TControl> createControlFunc, [NotNull] Action<TControl, DialogResult> retrieveResultsAction,
            DialogResult defaultResult, int millisecondsTimeout, [NotNull] string description, MessageBoxIcon icon)
            where TControl : Control
        {
            return _notifier.Show(createControlFunc, retrieveResultsAction, defaultResult,
                millisecondsTimeout, description, icon);
        }

        /// <summary>
        /// Builds a message control sized to the notifier area and shows it through
        /// ShowNotification.
        /// </summary>
        internal DialogResult ShowNotificationMessage([NotNull] string text, [NotNull] string caption,
            MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, int millisecondsTimeout)
        {
            // The result action is empty because the message control reports the button result
            // through the notifier itself.
            return ShowNotification(() =>
            {
                MessageControl result = null;
                try
                {
                    // The control is created first and resized afterwards; if resizing throws, the
                    // catch below disposes it.
                    result = MessageControl.Create(text, buttons, defaultButton);
                    result.Size = NotifierControlAreaSize;
                    return result;
                }
                catch (Exception)
                {
                    // Disposes a control that was created but could not be configured, so it does
                    // not leak.
                    if (result != null)
                        result.Dispose();
                    // A bare throw rethrows while keeping the original stack trace.
                    throw;
                }
            }, (Control control, DialogResult dialogResult) =>
            {
            }, MessageControl.GetDefaultResult(buttons, defaultButton), millisecondsTimeout, caption, icon);
        }

        #endregion

        #endregion

        #region Private

        #region FieldData

        /// <summary>
        /// Remembers the user's choice per string key and is cleared at every InternalConnect, so
        /// choices never outlive one connection.
        /// </summary>
        [NotNull]
        internal readonly Dictionary<string, DialogResult> UserAllowEndpointDomainChoices = new Dictionary<string, DialogResult>();

        /// <summary>
        /// Keyed by managed thread id; used only under its own lock.
        /// </summary>
        [NotNull]
        private readonly Dictionary<int, UAClientSessionBase> _sessionBeingCreatedDictionary = new Dictionary<int, UAClientSessionBase>();

        /// <summary>
        /// Maps each connected session to its info; entries are added by SessionConnected and
        /// removed by SessionDisconnected.
        /// </summary>
        [NotNull]
        private readonly Dictionary<UAClientSessionBase, UAClientSessionInfo> _sessionInfoDictionary = new Dictionary<UAClientSessionBase, UAClientSessionInfo>();
        #endregion

        #region NotifierControlAreaSize

        /// <summary>
        /// One size used both by the notifier and by the message controls it shows.
        /// </summary>
        private static Size NotifierControlAreaSize
        {
            // Returns a new 375 by 225 value on each read.
            get { return new Size(375, 225); }
        }
        #endregion

        #region EventHandler methods

        /// <summary>
        /// Subscribed to the SDK validator by SetupSdkApplicationConfiguration through
        /// SdkCertificateValidationEventHandler.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void CertificateValidator_CertificateValidation([NotNull] CertificateValidator sender, [NotNull] CertificateValidationEventArgs e)
        {
            // The callback name is handed to SdkCallbackEnvelope along with the handler body.
            SdkCallbackEnvelope("CertificateValidator.CertificateValidation", () =>
            {
                OnSdkCertificateValidation(sender, e);
            });
        }
        #endregion

        #region Methods

        /// <summary>
        /// Idempotent: a second call while connected does nothing.
        /// </summary>
        private void Connect()
        {
            lock (Serialize)
            {
                // A stored SDK instance is the connected test; a failed earlier attempt leaves it
                // null, so a later call retries.
                if (GetSdkApplicationInstance() != null)
                    return;  // Nothing to do: already connected
                UAEngineEventSource.Log.EngineConnecting();
                // InternalConnect records configuration failures in EngineException instead of
                // throwing, so the outcome is read back below.
                InternalConnect();
                // Success or failure is judged from EngineException after InternalConnect returns.
                if (EngineException == null)
                    UAEngineEventSource.Log.EngineConnectSuccess();
                else
                    UAEngineEventSource.Log.EngineConnectFailure(EngineException.Message);
            }
        }

        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private INotifier CreateNotifier()
        {
            // Read at each connect, so changing the parameter takes effect at the next connection.
            bool useParallelNotifier = ClientEngineParameters.UseParallelNotifier;
            INotifier result;
            if (useParallelNotifier)
                result = new ParallelNotifier(NotifierControlAreaSize);
            else
                result = new SimpleNotifier(NotifierControlAreaSize);
            // Either notifier variant receives the same control area size.
            return result;
        }

        [CanBeNull]
        private Exception CreateSdkApplicationConfiguration([NotNull] ApplicationInstance sdkApplicationInstance,
            [CanBeNull] out ApplicationConfiguration sdkApplicationConfiguration)
        {
            // The output stays null unless both the make and the setup stage succeed.
            sdkApplicationConfiguration = null;
            // Providers are tried in turn; the first usable configuration is returned.
            Exception createAppConfigException = MakeSdkApplicationConfiguration(sdkApplicationInstance, out ApplicationConfiguration localConfiguration);
            if (createAppConfigException != null)
                return createAppConfigException;

            // Validates the configuration and attaches the certificate validation handler.
            Exception setupExceptions = SetupSdkApplicationConfiguration(localConfiguration);
            if (setupExceptions != null)
                return setupExceptions;

            // Finally - it is OK; set out parameter and return
            sdkApplicationConfiguration = localConfiguration;
            return null;
        }
        /// <summary>
        /// Kept as an instance method even though it uses no instance state.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private void DestroyNotifier([NotNull] INotifier notifier)
        {
            // Only notifiers that implement IDisposable need release.
            var disposable = notifier as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void DestroySdkApplicationConfiguration([NotNull] ApplicationConfiguration sdkApplicationConfiguration)
        {
            // Uses the validator the handler was attached to in SetupSdkApplicationConfiguration.
            CertificateValidator certificateValidator = sdkApplicationConfiguration.CertificateValidator;
            // Removes the same delegate instance that was added, so the subscription really goes
            // away.
            certificateValidator.CertificateValidation -= SdkCertificateValidationEventHandler;
            // Clearing this satisfies SetupSdkApplicationConfiguration's precondition at the next
            // connect.
            SdkCertificateValidationEventHandler = null;
        }

        private void InternalConnect()
        {
            // The notifier is created before the SDK work, so prompts during certificate checks
            // can be shown.
            _notifier = CreateNotifier();
            // Earlier answers are cleared so the user is asked again on each new connection.
            UserAllowEndpointDomainChoices.Clear();
            InitializeSdk();  // Our stuff
            // Failure yields an exception and a null instance; nothing is stored in that case.
            Exception exception = MakeSdkApplicationInstance(out ApplicationInstance localApplicationInstance);
            if (exception != null)
            {
                // Sets the error, which raises the engine event and notifies sessions if it
                // changed.
                EngineException = exception;
                return;
            }
            // The instance is stored before OnConnected so ConnectedChanged handlers see a
            // connected engine.
            SetSdkApplicationInstance(localApplicationInstance);
            // A successful connect clears any earlier error, with change notifications if one was
            // set.
            EngineException = null;
            OnConnected();
            // The worker starts last, after the engine is fully connected.
            StartWork();
        }

        /// <summary>
        /// Callers hold the Serialize lock.
        /// </summary>
        private void InternalForceRetrial()
        {
            // The engine's own timer is reset first, then each session's.
            _engineState.ForceRetrial();
            foreach (UAClientSession clientSession in ClientSessionSet)
                clientSession.ForceRetrial();
        }

        /// <summary>
        /// The sender is unused; the validator is identified through the configuration.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender")]
        private void OnSdkCertificateValidation([NotNull] CertificateValidator sender, [NotNull] CertificateValidationEventArgs e)
        {
            // The SDK supplies the validation error and the server certificate.
            ServiceResult error = e.Error;
            X509Certificate2 serverCertificate = e.Certificate;

            // Find the session in creation
            UAClientSessionBase inCreationSession = GetSessionBaseBeingCreated();
            // The endpoint comes from the session this thread registered, which only works if the
            // callback runs on the session-creating thread.
            UAEndpointDescriptor endpointDescriptor = inCreationSession.EndpointDescriptor;
            string url = endpointDescriptor.UrlString;

            // The numeric code is logged together with the full error text.
            uint errorCode = error.Code;
            UAEngineEventSource.Log.ServerCertificateValidationError(url, errorCode, error.ToString());

            // The session decides, given the error and the certificate, whether to accept the
            // certificate anyway.
            bool accept = inCreationSession.SdkFallbackAcceptCertificate(error, serverCertificate);
            if (accept)
                UAEngineEventSource.Log.ServerCertificateFallbackAccepted(url, serverCertificate.ToString());
            else
                UAEngineEventSource.Log.ServerCertificateFallbackRejected(url, serverCertificate.ToString());
            // Sets the SDK's accept flag for this certificate to the session's decision.
            e.Accept = accept;
        }
        #endregion

        #region Reconnection

        /// <summary>
        /// Runs on each worker tick: sessions reconnect first, then the engine if its state says it
        /// is due.
        /// </summary>
        private void Reconnector()
        {
            // Important from performance standpoint:
            // We want a no-op reconnection process to be as fast as possible, especially in case of
            // contention over the Serialize lock, caused by concurrent calls to Browse. Locking with timeout
            // achieves that goal, while locking without timeout would let threads queue up
            // and it would be slow.
            bool lockTaken = false;
            // The finally block releases the lock only when it was actually taken.
            try
            {
                // Waits up to 1000 ms for the lock; if it is not obtained, this tick is skipped
                // and the next one tries again.
                Monitor.TryEnter(Serialize, 1000, ref lockTaken);
                if (!lockTaken)
                    return;
                // First, session reconnections
                int clientSessionCount = ClientSessionSet.Count();
                // With no sessions, the session phase is skipped and only the engine check
                // remains.
                if (clientSessionCount != 0)
                {
                    // First, send commands so that all sessions can work asynchronously.
                    var reconnectWaitHandleList = new List<WaitHandle>();
                    // All sessions start reconnecting before any is waited on, so they proceed
                    // concurrently.
                    foreach (UAClientSession clientSession in ClientSessionSet)
                    {
                        // Each session receives a 1000 ms argument, and its wait handle is
                        // collected.
                        IAsyncResult result = clientSession.BeginReconnector(1000, null, null);
                        reconnectWaitHandleList.Add(result.AsyncWaitHandle);
                    }
                    // Then, keep everything else in the thread waiting until all reconnections are complete -
                    // because otherwise we would release the lock, and the TrySync would let some queueing client
                    // to proceed, while the sessions might still be incomplete.
                    {
                        // Blocks until every session's handle signals, keeping the lock held
                        // during that time.
                        bool result = WaitHandleUtilities.WaitAllBetter(reconnectWaitHandleList.ToArray());
                    }
                }
                // Then, engine reconnection
                if (_engineState.NeedsReconnectNow())
                    ExternalConnect();
            }
            finally
            {
                // Exits the monitor only if TryEnter succeeded; with the ref-flag pattern this
                // holds even if an exception occurred after the lock was taken.
                if (lockTaken)
                    Monitor.Exit(Serialize);
            }
        }
        #endregion

        #region Internal

        /// <summary>
        /// Called from InternalConnect and InternalDisconnect, both under the Serialize lock.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        private void SetSdkApplicationInstance([CanBeNull] ApplicationInstance value)
        {
            _sdkApplicationInstance = value;
        }

        /// <summary>
        /// Returns the certificate check error, or null on success.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private Exception ValidateOrCreateClientCertificate([NotNull] ApplicationInstance sdkInstance)
        {
            // This code is executed in "SDK context".
            ApplicationConfiguration configuration = sdkInstance.ApplicationConfiguration;
            // Reads the security settings through the instance's configuration, which must already
            // be assigned.
            SecurityConfiguration securityConfiguration = configuration.SecurityConfiguration;
            CertificateIdentifier applicationCertificate = securityConfiguration.ApplicationCertificate;

            // Null names are logged as empty strings.
            UAEngineEventSource.Log.ClientCertificateParameters(applicationCertificate.SubjectName ?? "",
                configuration.ApplicationName ?? "", configuration.ApplicationUri ?? "",  configuration.ProductUri ?? "");

            UACertificateGeneratorBoxer boxer = null;
            Exception boxerException = null;
            // The setting key is the full type name plus a suffix, with true passed as the
            // default.
            bool enableBoxing = ConfigurationManagerUtilities.GetBooleanSetting(
                typeof(UAClientEngineBase).FullName + ".EnableUACertificateGeneratorBoxer", true);
            if (enableBoxing)
            {
                boxer = new UACertificateGeneratorBoxer();
                // Box reports failure as a returned exception, and the certificate check still
                // proceeds.
                boxerException = boxer.Box();
            }

            // Silent when there is no interactive user or prompting is disabled. For example, a
            // service process, which has no interactive user, is always silent.
            bool checkSilently = !Environment.UserInteractive || !ClientEngineParameters.AllowCertificatePrompt;
            Exception exception = PerformSdkAction(
                UASdkCallType.ObjectMethod,
                "ApplicationInstance.CheckApplicationInstanceCertificate",
                diagnostics =>
                {
                    // The diagnostic details record the same arguments that are passed to the SDK
                    // call.
                    diagnostics.Details = string.Format(CultureInfo.InvariantCulture,
                        "checkSilently = {0}, minimumKeySize = {1}", checkSilently, (ushort)0);
                },
                diagnostics =>
                {
                },
                () =>
                {
                    // The second argument is a minimum key size of 0.
                    sdkInstance.CheckApplicationInstanceCertificate(checkSilently, 0);
                }
            );
            // Unbox is called only when Box succeeded.
            if ((boxer != null) && (boxerException == null))
                boxer.Unbox();
            // A boxing error is attached only when the certificate check itself failed; if the
            // check succeeded, the boxing error is not reported.
            if ((exception != null) && (boxerException != null))
                exception.AddDetail(string.Format(CultureInfo.CurrentCulture, "Boxing of UA Certificate Generator gave error: {0}", boxerException.Message));
            return exception;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Created in the constructor by CreateClientEngineState. It is also the lock object for
        /// EngineException updates.
        /// </summary>
        [NotNull]
        private readonly UAClientEngineState _engineState;

        /// <summary>
        /// Non-null from InternalConnect until InternalDisconnect disposes and clears it.
        /// </summary>
        [CanBeNull]
        private INotifier _notifier;

        /// <summary>
        /// Bound to ExternalConnect in the constructor for BeginExternalConnect.
        /// </summary>
        [NotNull]
        private readonly Action _externalConnectAction;

        /// <summary>
        /// Incremented only by ExternalConnect to detect the very first connect.
        /// </summary>
        private int _connectCount;

        /// <summary>
        /// Set once by Dispose(bool) and read by IsDisposed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _disposed;

        /// <summary>
        /// Drives Reconnector; started by StartWork, stopped by StopWork, disposed by
        /// Dispose(bool).
        /// </summary>
        [NotNull]
        private readonly PeriodicWorker _reconnectionWorker;

        /// <summary>
        /// Non-null only while connected; written only by SetSdkApplicationInstance.
        /// </summary>
        [CanBeNull]
        private ApplicationInstance _sdkApplicationInstance;
        #endregion

        #endregion
    }
}
