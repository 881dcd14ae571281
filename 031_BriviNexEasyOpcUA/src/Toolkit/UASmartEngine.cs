/*
 * Shares client sessions among callers and counts how many hold each one; sessions are keyed by a
 * descriptor built from an endpoint and a client isolator. RequestSmartSession reuses or creates a
 * session and increments its usage count, and ReleaseSmartSession decrements it. At zero, a
 * session is either disposed at once or held for its hold period. A periodic worker, started in
 * StartWork, removes and disposes held sessions whose hold has ended, and ForceClosure removes all
 * unused ones. The descriptor dictionary is kept in step with the base session list through the
 * add and remove hooks, always under the Serialize lock. Monitored item notifications are
 * forwarded to a typed overload for derived classes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

using JetBrains.Annotations;

using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading;

using BriviNex.EasyOpc.UA.Engine;
using BriviNex.EasyOpc.UA.OperationModel;

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.UA.Toolkit
{
/// <remarks/>
[CLSCompliant(false)]
[SecuritySafeCritical]
[ComVisible(false)]
public class UASmartEngine : UAClientEngine
{
    /// <remarks/>
    [NotNull, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private UAClientMonitoredItemParameters _clientMonitoredItemParameters;

    /// <remarks/>
    [NotNull, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private UAClientSubscriptionParameters _clientSubscriptionParameters;

    /// <remarks/>
    [NotNull]
    private readonly PeriodicWorker _garbageCollectionWorker;

    /// <remarks/>
    [NotNull]
    private readonly Dictionary<UASmartSessionDescriptor, UASmartSession> _smartSessionDictionary = new Dictionary<UASmartSessionDescriptor, UASmartSession>();

    /// <remarks/>
    [NotNull, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private UASmartSessionParameters _smartSessionParameters;

    /// <remarks/>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UASmartEngine()
    {
        // The isolator must exist before the property setters below run, because each setter also
        // writes into ClientIsolator; CreateClientIsolator is virtual and runs before any derived
        // constructor body, hence the CA2214 suppression.
        ClientIsolator = CreateClientIsolator();
        DiscoveryParameters = ClientIsolator.Discovery;
        HostParameters = ClientIsolator.Host;
        // Setting these properties from the isolator's own values gives each backing field its
        // first non-null value.
        SmartSessionParameters = ClientIsolator.Session;
        ClientSubscriptionParameters = ClientIsolator.Subscription;
        ClientMonitoredItemParameters = ClientIsolator.MonitoredItem;
        // The worker is only created here; StartWork starts it and StopWork stops it.
        _garbageCollectionWorker = new PeriodicWorker(GarbageCollector);
    }

    /// <remarks/>
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    public UAClientMonitoredItemParameters ClientMonitoredItemParameters
    {
        get { return _clientMonitoredItemParameters; }
        set
        {
            // Null is rejected, then the value is written to both the field and ClientIsolator so
            // the two never diverge; the same pattern is used by the other two parameter setters.
            Contract.Requires<ArgumentNullException>(value != null, "value");
            _clientMonitoredItemParameters = value;
            ClientIsolator.MonitoredItem = value;
        }
    }

    /// <remarks/>
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    public UAClientSubscriptionParameters ClientSubscriptionParameters
    {
        get { return _clientSubscriptionParameters; }
        set
        {
            Contract.Requires<ArgumentNullException>(value != null, "value");
            _clientSubscriptionParameters = value;
            ClientIsolator.Subscription = value;
        }
    }

    /// <remarks/>
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    public UASmartEngineParameters SmartEngineParameters => (UASmartEngineParameters) ClientEngineParameters;

    /// <remarks/>
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    public UASmartClientIsolator ClientIsolator { get; private set; }

    /// <remarks/>
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    public UASmartSessionParameters SmartSessionParameters
    {
        get { return _smartSessionParameters; }
        set
        {
            Contract.Requires<ArgumentNullException>(value != null, "value");
            _smartSessionParameters = value;
            ClientIsolator.Session = value;
        }
    }

    /// <remarks/>
    public void ForceClosure()
    {
        // A predicate that is always true and a timeout of -1 make every session with a usage
        // count of zero go; sessions still in use stay. Monitor locks are re-entrant, so the inner
        // TryEnter succeeds on this thread.
        lock (Serialize)
        {
            RemoveAndDisposeUnusedSessions(delegate { return true; }, -1);
        }
    }

    /// <remarks/>
    [NotNull]
    public UASmartSession RequestSmartSession([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UASmartClientIsolator clientIsolator)
    {
        Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
        Contract.Requires<ArgumentNullException>(clientIsolator != null, "clientIsolator");

        // Callers that pass equal endpoints with the same isolator produce descriptors that the
        // dictionary matches by its key equality, and so share one session.
        var smartSessionDescriptor = new UASmartSessionDescriptor(new UAEndpointDescriptor(endpointDescriptor), clientIsolator);

        lock (Serialize)
        {
            UASmartSession smartSession;
            // On a miss the new session is handed to AddSession; the dictionary entry itself is
            // written by the AfterSessionAdded override, not here.
            if (!_smartSessionDictionary.TryGetValue(smartSessionDescriptor, out smartSession))
            {
                smartSession = CreateSmartSession(smartSessionDescriptor);
                AddSession(smartSession);
            }
            // Counted on both hit and miss: two requests with the same descriptor give one session
            // with a count of 2.
            smartSession.UsageCount += 1;
            return smartSession;
        }
    }

    /// <remarks/>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public void ReleaseSmartSession([NotNull] UASmartSession smartSession)
    {
        Contract.Requires<ArgumentNullException>(smartSession != null, "smartSession");
        Contract.Requires<ArgumentException>((smartSession == null) || (smartSession.Engine == this));

        lock (Serialize)
        {
            // Example: a count of 2 drops to 1 and nothing else happens; a count of 1 drops to 0
            // and the hold period decides the session's fate.
            smartSession.UsageCount -= 1;
            if (smartSession.UsageCount == 0)
            {
                var holdPeriod = smartSession.SmartSessionParameters.HoldPeriod;
                // A zero hold period closes the session at once. Otherwise HoldFor keeps it in the
                // dictionary at count 0, so a new request for the same descriptor reuses it, and
                // the garbage collector disposes it once IsHeldAt returns false.
                if (holdPeriod == 0)
                {
                    // Removing first lets BeforeSessionRemoved drop the dictionary entry before
                    // the session is disposed.
                    RemoveSession(smartSession);
                    smartSession.Dispose();
                }
                else
                {
                    smartSession.HoldFor(holdPeriod);
                }
            }
        }
    }

    /// <remarks/>
    [SecuritySafeCritical]
    protected override void AfterSessionAdded([NotNull] UASession session)
    {
        Contract.Requires<ArgumentNullException>(session != null, "session");
        Contract.Requires<ArgumentException>((session == null) || (session.Engine == this));
        base.AfterSessionAdded(session);

        // Only smart sessions get a dictionary entry; the base hook runs first.
        var smartSession = session as UASmartSession;
        if (smartSession != null)
            _smartSessionDictionary.AddNew(smartSession.SmartSessionDescriptor, smartSession);
    }

    /// <remarks/>
    [SecuritySafeCritical]
    protected override void BeforeSessionRemoved([NotNull] UASession session)
    {
        Contract.Requires<ArgumentNullException>(session != null, "session");
        Contract.Requires<ArgumentException>((session == null) || (session.Engine == this));
        // The entry is dropped before the base hook runs, mirroring the order in
        // AfterSessionAdded.
        var smartSession = session as UASmartSession;
        if (smartSession != null)
            _smartSessionDictionary.RemoveExisting(smartSession.SmartSessionDescriptor);
        base.BeforeSessionRemoved(session);
    }

    /// <remarks/>
    [NotNull]
    protected override UAClientEngineParameters CreateClientEngineParameters()
    {
        // This is the object that SmartEngineParameters casts ClientEngineParameters to, so an
        // override must return a UASmartEngineParameters or that cast fails.
        return UASmartEngineParameters.Default;
    }


    /// <remarks/>
    [NotNull]
    protected virtual UAClientMonitoredItemParameters CreateClientMonitoredItemParameters()
    {
        return UAClientMonitoredItemParameters.Default;
    }

    /// <remarks/>
    [NotNull]
    protected virtual UAClientSubscriptionParameters CreateClientSubscriptionParameters()
    {
        return UAClientSubscriptionParameters.Default;
    }

    /// <remarks/>
    [NotNull]
    protected virtual UASmartClientIsolator CreateClientIsolator()
    {
        // Overriding any one of these five factory methods changes the matching part of the
        // default isolator.
        return new UASmartClientIsolator(CreateDiscoveryParameters(), CreateHostParameters(), CreateSmartSessionParameters(),
            CreateClientSubscriptionParameters(), CreateClientMonitoredItemParameters());
    }

    /// <remarks/>
    [NotNull]
    protected virtual UASmartSessionParameters CreateSmartSessionParameters()
    {
        return UASmartSessionParameters.Default;
    }

    /// <remarks/>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The worker is disposed only on explicit disposal, before the base engine is torn
            // down.
            _garbageCollectionWorker.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <remarks/>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    protected virtual void OnMonitoredItemNotification([NotNull] UASmartMonitoredItem smartMonitoredItem,
        [CanBeNull] Exception exception, [CanBeNull] UAAttributeData attributeData, [CanBeNull] List<Exception> warnings)
    {
        Contract.Requires<ArgumentNullException>(smartMonitoredItem != null, "smartMonitoredItem");
        // Empty hook for derived classes; either an exception is given, or both attributeData and
        // warnings are non-null.
        Contract.Requires<ArgumentException>((exception != null) || ((attributeData != null) && (warnings != null)), "Incorrect combination of argument nullness.");
    }

    /// <remarks/>
    [NotNull, SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    protected virtual UASmartSession NewSmartSession([NotNull] UASmartSessionDescriptor smartSessionDescriptor)
    {
        Contract.Requires<ArgumentNullException>(smartSessionDescriptor != null, "smartSessionDescriptor");

        // CA2000 is suppressed because the caller takes ownership; the engine later disposes the
        // session on release or collection.
        var smartSession = new UASmartSession(smartSessionDescriptor); // CA2000
        return smartSession;
    }

    /// <remarks/>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected virtual void SetupSmartSession([NotNull] UASmartSession smartSession)
    {
        // Empty hook run after construction and before the session is added to the engine.
        Contract.Requires<ArgumentNullException>(smartSession != null, "smartSession");
    }

    /// <remarks/>
    protected override void StartWork()
    {
        // Garbage collection starts after the base work with GarbageCollectionPeriod, and StopWork
        // undoes these steps in reverse order.
        Contract.Requires(ClientEngineParameters.ReconnectionPeriod > 0);
        base.StartWork();
        _garbageCollectionWorker.Start(SmartEngineParameters.GarbageCollectionPeriod);
    }

    /// <remarks/>
    protected override void StopWork()
    {
        _garbageCollectionWorker.Stop();
        base.StopWork();
    }

    /// <inheritdoc/>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    protected internal override void OnMonitoredItemNotification([NotNull] UAClientMonitoredItem clientMonitoredItem, [CanBeNull] Exception exception, [CanBeNull] UAAttributeData attributeData, [CanBeNull] List<Exception> warnings)
    {
        Contract.Requires<ArgumentNullException>(clientMonitoredItem != null, "clientMonitoredItem");
        Contract.Requires<ArgumentException>((exception != null) || ((attributeData != null) && (warnings != null)), "Incorrect combination of argument nullness.");
        base.OnMonitoredItemNotification(clientMonitoredItem, exception, attributeData, warnings);
        // The base handling runs first; the cast throws InvalidCastException if the item is not a
        // UASmartMonitoredItem.
        var smartMonitoredItem = (UASmartMonitoredItem) clientMonitoredItem;
        OnMonitoredItemNotification(smartMonitoredItem, exception, attributeData, warnings);
    }

    /// <remarks/>
    [NotNull]
    private UASmartSession CreateSmartSession([NotNull] UASmartSessionDescriptor smartSessionDescriptor)
    {
        // The descriptor is passed on as a new instance built from the lookup key rather than as
        // that key object.
        var smartSession = NewSmartSession(new UASmartSessionDescriptor(smartSessionDescriptor));
        SetupSmartSession(smartSession);
        return smartSession;
    }

    /// <remarks/>
    private void GarbageCollector()
    {
        // One tick count is sampled so every session is checked against the same instant. The lock
        // wait is capped at 1000 ms; if it is not obtained, this cycle does nothing and the false
        // result is ignored.
        var tickCount = Environment.TickCount;
        RemoveAndDisposeUnusedSessions(smartSession => !smartSession.IsHeldAt(tickCount), 1000);
    }

    /// <summary>
    /// Removes unused sessions that match the given predicate and disposes them.
    /// Returns false if a timeout occurred when acquiring a lock inside.
    /// </summary>
    private bool RemoveAndDisposeUnusedSessions([NotNull] Predicate<UASmartSession> predicate, int millisecondsTimeout)
    {
        // The ref lockTaken overload of TryEnter records whether the lock was actually acquired,
        // so the finally block exits the monitor only when it was taken.
        var lockTaken = false;
        List<UASmartSession> sessionsToKill;
        try
        {
            Monitor.TryEnter(Serialize, millisecondsTimeout, ref lockTaken);
            if (!lockTaken)
                return false;

            var sessionValues = _smartSessionDictionary.Values;
            // Unused sessions are filtered before the predicate, and ToList builds the list before
            // RemoveSessions changes the dictionary through BeforeSessionRemoved; enumerating the
            // live Values while it changes would throw.
            sessionsToKill = sessionValues.Where(session => session.UsageCount == 0)
                .Where(smartSession => predicate(smartSession)).ToList();
            RemoveSessions(sessionsToKill);
        }
        finally
        {
            if (lockTaken)
                Monitor.Exit(Serialize);
        }
        // Do not call "Dispose" under a lock.
        sessionsToKill.ForEach(smartSession => smartSession.Dispose());
        // True means the lock was obtained and the chosen sessions, possibly none, were removed
        // and disposed.
        return true;
    }
}
}
