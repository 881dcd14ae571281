/*
 * Keeps a set of sessions belonging to one engine, setting each session's Engine back-reference
 * when it is added and clearing it when it is removed, with every change made under one lock
 * object. Adding stores and links the session, then calls the AfterSessionAdded hook. Removal
 * calls BeforeSessionRemoved first and detaches the session even if that hook throws. Bulk removal
 * works on a copy of its input and removes each session through RemoveSession, so a derived class
 * gets one hook call per session.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Collections.ThreadSafe;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// OPC UA engine.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class UAEngine : UAEngineBase
    {
        [NotNull]
        private readonly ThreadSafeSet<UASession> _sessions = new ThreadSafeSet<UASession>();

        [NotNull]
        protected object Serialize { get; private set; }

        [NotNull]
        protected ReadOnlyCollection<UASession> SessionSet
        {
            // Copies the set into a new list on each read, so callers get a snapshot that later
            // adds or removes do not change.
            get { return Enumerable.ToList(_sessions).AsReadOnly(); }
        }

        public UAEngine()
        {
            // Each engine gets its own lock object; Monitor locks are reentrant, so
            // RemoveAllSessions can hold it while each RemoveSession takes it again.
            Serialize = new object();
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void AddSession([NotNull] UASession session)
        {
            if (session == null)
                throw new ArgumentNullException("session");
            // A session can belong to only one engine at a time, so it must be removed from its
            // current engine before it is added here.
            if ((session.Engine != null))
                throw new ArgumentException(Resource1.UAEngine_AddSession_SessionInEngine, "session");
            
            lock (Serialize)
            {
                _sessions.AddNew(session);
                // The back-reference is set before the hook runs, because AfterSessionAdded
                // rejects any session whose Engine is not this engine.
                session.Engine = this;

                // Call protected virtual method.
                AfterSessionAdded(session);
            }
        }

        public void RemoveAllSessions()
        {
            lock (Serialize)
            {
                // A temporary list to avoid modifying the collection while enumerating.
                var sessions = _sessions.ToList();

                RemoveSessions(sessions);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void RemoveSession([NotNull] UASession session)
        {
            if (session == null)
                throw new ArgumentNullException("session");
            // Rejects a session that is attached to another engine or to none.
            if ((session.Engine != this))
                throw new ArgumentException(Resource1.UAEngine_RemoveSession_SessionNotInEngine, "session");

            lock (Serialize)
            {
                try
                {
                    // Call protected virtual method.
                    BeforeSessionRemoved(session);
                }
                finally
                {
                    // Inside finally, so a throwing hook still leaves the session detached while
                    // the exception carries on to the caller.
                    _sessions.RemoveExisting(session);
                    session.Engine = null;
                }
            }
        }

        public void RemoveSessions([NotNull] IEnumerable<UASession> sessions)
        {
            if (sessions == null)
                throw new ArgumentNullException("sessions");
            // A null entry stops the call before any session is removed; a session from another
            // engine still throws inside RemoveSession, after earlier sessions were removed.
            if (sessions.Any(session => session == null))
                throw new ArgumentException(null, "sessions");

            // A temporary list to detach sessions one by one.
            foreach (UASession session in sessions.ToList())
                RemoveSession(session);
        }

        protected virtual void AfterSessionAdded([NotNull] UASession session)
        {
            if (session == null)
                throw new ArgumentNullException("session");
            if (session.Engine != this)
                throw new ArgumentException(null, "session");

            // Do nothing here - just a convenient "hook" for a descendant class.
        }

        protected virtual void BeforeSessionRemoved([NotNull] UASession session)
        {
            if (session == null)
                throw new ArgumentNullException("session");
            if (session.Engine != this)
                throw new ArgumentException(null, "session");

            // Do nothing here - just a convenient "hook" for a descendant class.
        }

        protected internal bool IsSerialized()
        {
            // True only on the thread that holds the Serialize lock, for example inside either
            // hook, since both run under it.
            return Monitor.IsEntered(Serialize);
        }
    }
}
