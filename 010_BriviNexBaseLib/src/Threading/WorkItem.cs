/*
 * Holds one queued callback with its state and an optional execution context, and runs it under
 * that context when one is present.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Threading
{
    internal class WorkItem
    {
        /// <summary>
        /// One static delegate serves every item. Execute passes the item itself as the state, and
        /// this lambda casts it back and calls its callback with its own State.
        /// </summary>
        [NotNull]
        private static readonly ContextCallback ContextCallback = state =>
        {
            var workItem = (WorkItem) state;
            workItem.Callback(workItem.State);
        };

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public WorkItem([NotNull] WaitCallback callback, [CanBeNull] object state, [CanBeNull] ExecutionContext context)
        {
            ContractUtils.RequiresNotNull(callback, "callback");
            Callback = callback;
            State = state;
            Context = context;
        }

        [NotNull, InvalidValue(exceptionType: typeof (ArgumentNullException))]
        public WaitCallback Callback { get; set; }

        [CanBeNull]
        public ExecutionContext Context { get; set; }

        [CanBeNull]
        public object State { get; set; }
        

        [SecurityCritical]
        public void Execute()
        {
            // ExecutionContext.Capture returns null when context flow is suppressed. A null
            // Context therefore runs the callback directly on the current thread's context.
            if (Context != null)
                ExecutionContext.Run(Context, ContextCallback, this);
            else
                Callback(State);
        }


        #region Object Invariant

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(ContextCallback != null);
            Contract.Invariant(Callback != null);
        }

        #endregion
    }
}
