/*
 * Tracks an engine's UA sessions in a thread-safe set and guards whole-set work with a lock object
 * that subclasses see as Serialize. Adding and removing are stated as contracts on each session's
 * Engine back-reference, and RemoveAllSessions takes the lock before passing a snapshot of the set
 * on for removal.
 */
namespace BriviNex.EasyOpc.UA.Toolkit
{
    #region Using Directives

    using System; // Needed because of ArgumentException
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Linq; // Needed because of ToList
    using System.Runtime.InteropServices;
    using System.Threading;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Collections.ThreadSafe;
    using BriviNex.BaseLib.Diagnostics.Contracts;

    #endregion

    /// <summary>
    /// UA Engine
    /// </summary>
    [ComVisible(false)]
    public partial class UAEngine : UAEngineBase
    {
        [NotNull]
        private readonly ThreadSafeSet<UASession> _sessions = new ThreadSafeSet<UASession>();

        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public UAEngine()
        {
            // Created in the constructor so the invariant that Serialize is non-null holds from
            // the start, and locks taken on it share this monitor.
            this.Serialize = new object();
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void AddSession([NotNull] UASession session)
        {
            ContractUtils.RequiresNotNull(session, nameof(session));
            // A session may join only one engine: its Engine must be null on entry, and the
            // postcondition requires it to point at this engine on return.
            Contract.Requires<ArgumentException>((session == null) || (session.Engine == null), Resource1.UAEngine_AddSession_SessionInEngine);
            Contract.Ensures(session.Engine == this);
        }

        public void RemoveAllSessions()
        {
            // Wait for the other operations in progress
            lock (this.Serialize)
            {
                // Copies the set to a list first, so removal works on a fixed snapshot rather than
                // on the live set it changes.
                List<UASession> list = this._sessions.ToList();
                RemoveSessions(list);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void RemoveSession([NotNull] UASession session)
        {
            ContractUtils.RequiresNotNull(session, nameof(session));
            // The session must belong to this engine on entry, and its Engine back-reference must
            // be null afterwards.
            Contract.Requires<ArgumentException>((session == null) || (session.Engine == this), Resource1.UAEngine_RemoveSession_SessionNotInEngine);
            Contract.Ensures(session.Engine == null);
        }

        [NotNull]
        protected object Serialize { get; private set; }

        protected virtual void AfterSessionAdded([NotNull] UASession session)
        {
            ContractUtils.RequiresNotNull(session, nameof(session));
            Contract.Requires<ArgumentException>((session == null) || (session.Engine == this));
        }

        protected virtual void BeforeSessionRemoved([NotNull] UASession session)
        {
            ContractUtils.RequiresNotNull(session, nameof(session));
            Contract.Requires<ArgumentException>((session == null) || (session.Engine == this));
        }

        protected internal bool IsSerialized()
        {
            // True only when the calling thread holds the Serialize lock, as inside
            // RemoveAllSessions; a hold by another thread gives false.
            return Monitor.IsEntered(this.Serialize);
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(this._sessions != null);
            Contract.Invariant(this.Serialize != null);
        }
    }
}
