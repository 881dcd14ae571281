using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Provides a basic behavior for retriable operations.
    /// </summary>
    public class RetriableState
    {
        /// <summary>
        /// The last exception that was thrown while trying to execute the retriable operation.
        /// </summary>
        [CanBeNull]
        private Exception _exception;

        /// <summary>
        /// A value returned by the <see cref="TimePlus.GetTicks()"/> method when the last
        /// exception was assigned to the <see cref="Exception"/> property.
        /// </summary>
        private int _failureTick;

        /// <summary>
        /// A constructor that initializes a new instance.
        /// </summary>
        public RetriableState()
            : this(new object())
        {
        }

        /// <summary>
        /// The retrial delay (in milliseconds).
        /// </summary>
        /// <value>
        /// A number of milliseconds that needs to pass after a failed first attempt
        /// before <see cref="NeedsReconnectNow"/> returns <b>true</b> again.
        /// <note type="caution">The retrial delay is reset to <b>0</b> (using a dirty write)
        /// by the <see cref="ForceRetrial"/> method.
        /// Care has to be taken when overriding the methods.</note>
        /// </value>
        private int _retrialDelay = -1;

        /// <summary>
        /// A constructor that initializes a new instance.
        /// </summary>
        /// <param name="serialize">An object used to perform serialization of the desired operations (see <see cref="Serialize"/>).</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public RetriableState([NotNull] object serialize)
        {
            // The object given here becomes the lock used by NeedsReconnectNow; callers can share
            // one object to serialize related operations.
            ContractUtils.RequiresNotNull(serialize, "serialize");
            Serialize = serialize;
        }

        /// <summary>
        /// The last exception that was thrown while trying to execute the retriable operation.
        /// </summary>
        [CanBeNull]
        public Exception Exception
        {
            get { return _exception; }
            set
            {
                Exception oldValue = _exception;
                _exception = value;

                // Only a change of reference triggers the hooks; assigning the same exception
                // again does nothing.
                if (! ReferenceEquals(value, oldValue))
                {
                    // Called after the field is updated, so the handlers read the new value
                    // through Exception.
                    OnExceptionChange(oldValue);
                }
            }
        }

        /// <summary>
        /// An object on which serialization of the desired operations is performed.
        /// </summary>
        /// <value>
        /// Usually, the first exception is thrown by &quot;connect&quot; operation, however other write and read attempts
        /// occur possibly concurrently. At the same time, they need to be operated upon in different manner.
        /// For example, the write will again try to connect, the read will not. Therefore, the write and
        /// read operations need to be serialized and write operations that occur when <b>NeedReconnectNow</b> returns <b>true</b>
        /// do not manipulate the <b>FailureTick</b> and <b>RetryDelay</b> properties.
        /// By default, a new object is used for the serialization.</value>
        /// <invariants>
        /// <invariant>Serialize != null</invariant>
        /// </invariants>
        [NotNull]
        public object Serialize { get; set; }

        /// <summary>
        /// Forces retrial on the next call of the <see cref="NeedsReconnectNow"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The <see cref="ForceRetrial"/> method is designed to be called from the overriding methods
        /// of the <see cref="NeedsReconnectNow"/> method. It effectively resets the <see cref="RetrialDelay"/> property
        /// to 0.</para>
        /// </remarks>
        public void ForceRetrial()
        {
            // Perform a dirty write to avoid serialization
            _retrialDelay = 0;
        }

        /// <summary>
        /// Indicates whether connecting needs to be performed <b>now</b>.
        /// </summary>
        /// <returns>
        /// <b>true</b> if there is now an problem and the retry delay time since the last problem was assigned has passed;
        /// <b>false</b> otherwise.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Note that use of the <b>ForceRetrial</b> and <b>Exception</b> properties might influence the result.</para>
        /// </remarks>
        public bool NeedsReconnectNow()
        {
            // Reads the exception, failure tick and delay together under the shared Serialize
            // lock.
            lock (Serialize)
            {
                // No exception means no reconnect is needed, whatever the tick and delay are.
                return (_exception != null) && TimePlus.IsIntervalOver(_failureTick, _retrialDelay);
            }
        }

        /// <summary>
        /// Gets the tick count (in milliseconds) since the last failure to perform the operation.
        /// </summary>
        /// <value>
        /// The value of <b>-1</b> if the operation did not fail yet.
        /// </value>
        protected int FailureTick
        {
            get { return _failureTick; }
        }

        /// <summary>
        /// Gets the retry delay (in milliseconds).
        /// </summary>
        /// <value>
        /// The retrial delay, in milliseconds.
        /// <note type="implementnotes">The field is kept in a property to allow clients to access it but not change it.</note>
        /// </value>
        protected int RetrialDelay
        {
            get { return _retrialDelay; }
        }

        /// <summary>
        /// Determines the retrial delay for reconnection upon a failure.
        /// </summary>
        /// <param name="exception">The exception that is the cause of the failure.</param>
        /// <returns>
        /// The retrial delay, in milliseconds.
        /// </returns>
        /// <remarks>
        /// <note type="implementnotes">This method is designed to be overridden so that derived class
        /// can affect the return value or update its own state depending on the type of the exception.</note>
        /// </remarks>
        protected virtual int DetermineRetrialDelay([NotNull] Exception exception)
        {
            // The default delay of 0 means a retry is due as soon as it is checked.
            ContractUtils.RequiresNotNull(exception, "exception");
            return 0;
        }

        /// <summary>
        /// Called whenever the instance needs to record a failure.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <remarks>
        /// <note><para>
        /// This method is also called if another failure occurs. This can be tested by the method's consumer
        /// by checking <c>Exception</c> for reference equality, instead of a more crude testing for <c>null</c>.
        /// </para></note></remarks>
        protected virtual void Failed([NotNull] Exception exception)
        {
            ContractUtils.RequiresNotNull(exception, "exception");
        }

        /// <summary>
        /// Called every time the <c>Exception</c> property is changed.
        /// </summary>
        /// <param name="oldValue">The previous value of the property.</param>
        protected virtual void OnExceptionChange([CanBeNull] Exception oldValue)
        {
            // The new value decides the hook: null records a success, anything else records a
            // failure.
            if (Exception == null)
            {
                Succeeded();
            }
            else
            {
                Failed(Exception);
            }
        }

        /// <summary>
        /// Called whenever the instance needs to record a success.
        /// </summary>
        /// <remarks>
        /// <note><para>
        /// This method is called when the <c>Exception</c> property is set to <b>null</b>.</para></note>
        /// </remarks>
        protected virtual void Succeeded()
        {
            // -1 marks "not failed yet", the value FailureTick documents.
            _failureTick = -1;
            // A success clears any delay left over from an earlier failure.
            _retrialDelay = 0;
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // Serialize is used as a lock target, so it must never become null.
            Contract.Invariant(Serialize != null);
        }

    }
}
