using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib;

namespace BriviNex.BaseLib
{
/// <summary>
/// Represents the state of something requiring to repeat failed attempts of some action,
/// e.g. a network connection.
/// </summary>
/// <remarks>
/// Classes deriving from this class need to provide the informatio about the object the class
/// instance is in charge of. including <c>Serialize</c> property - which must be an object reference
/// that is unique across all processes, to be used for serialization.
/// <para>
/// For example, if the derived class is in charge of monitoring a connection of some type,
/// then <c>Serialize</c> property returns an object reference, e.g. <c>Connection.SyncObject</c>,
/// that is unique for one connection. Thus all access to the connection, and to this state, is
/// then always serialized across threads (by using <c>lock</c> statement with <c>Serialize</c>
/// property as its parameter).
/// </para>
/// </remarks>
public class RetriableState
{
    /// <summary>
    /// The exception that caused the failure, or <c>null</c> if the state has not failed yet.
    /// This is not included in the disposition data.
    /// </summary>
    [CanBeNull]
    private Exception _exception;

    /// <summary>
    /// The tick value of the failure. If <see cref="_exception"/> is <c>null</c>, this has undefined value.
    /// </summary>
    private int _failureTick;

    /// <summary>
    /// Delay (in millisenconds) the attempt has to wait before the retrial after the failure, or -1 to use system default, or 0 to retrial immediately.
    /// This is not included in the disposition data.
    /// </summary>
    private int _retrialDelay;

    /// <summary>
    /// Initializes a new instance of the <see cref="RetriableState"/> class.
    /// </summary>
    public RetriableState()
        : this(new object())
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="RetriableState"/> class.
    /// </summary>
    /// <param name="serialize">An object to use for thread serialization.</param>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public RetriableState([NotNull] object serialize)
    {
        // The parameterless constructor passes a fresh object here, so that instance serializes
        // only with itself.
        System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(serialize != null, "serialize");

        // The state starts at -1, the system default, until the first Failed or Succeeded call
        // overwrites it.
        _retrialDelay = -1;
        Serialize = serialize;
    }

    /// <summary>
    /// The exception that caused the failure, or <c>null</c> if the state has not failed yet.
    /// </summary>
    /// <seealso cref="FailureTick"/>
    [CanBeNull]
    public Exception Exception
    {
        get { return _exception; }
        set
        {
            // Exceptions are compared by reference. Setting the same exception again does not
            // restamp the failure tick, while a different exception calls Failed again and
            // restarts the delay.
            Exception oldValue = _exception;
            _exception = value;
            if (value != oldValue)
                OnExceptionChange(oldValue);
        }
    }

    /// <summary>
    /// Use when you must lock access outside of an instance of this class.
    /// </summary>
    [NotNull]
    public object Serialize
    {
        get { return _serialize; }
        set
        {
            // The value is used as a lock target in NeedsReconnectNow, so it must never be null.
            System.Diagnostics.Contracts.Contract.Requires(value != null);
            _serialize = value;
        }
    }

    /// <summary>
    /// Forces retrial of the connection as soon as possible.
    /// </summary>
    public void ForceRetrial()
    {
        // This call does not lock Serialize. The next Failed call replaces the zero with
        // DetermineRetrialDelay's result.
        _retrialDelay = 0;
    }

    /// <summary>
    /// Determines whether an attempt to reconnect needs to be done now.
    /// </summary>
    /// <returns>
    /// <c>True</c> if an attempt to reconnect needs to be done now, <c>false</c> otherwise.
    /// </returns>
    public bool NeedsReconnectNow()
    {
        // The Exception setter takes no lock, so callers that change the state must lock the same
        // Serialize object for this read to be consistent.
        lock (Serialize)
        {
            // With no exception recorded there is nothing to reconnect. Otherwise a retrial is due
            // once the delay has passed since the failure tick.
            return (Exception != null) && TimePlus.IsIntervalOver(_failureTick, _retrialDelay);
        }
    }

    /// <summary>
    /// The tick value of the failure. If <see cref="_exception"/> is <c>null</c>, this has undefined value.
    /// </summary>
    /// <seealso cref="Exception"/>
    protected int FailureTick
    {
        get { return _failureTick; }
    }

    protected int RetrialDelay
    {
        get { return _retrialDelay; }
    }

    private object _serialize;

    /// <summary>
    /// Determines the delay for retrying the connection, given an exception.
    /// </summary>
    protected virtual int DetermineRetrialDelay([NotNull] Exception exception)
    {
        System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(exception != null, "exception");

        // The default retries at once. Overrides can return a longer delay depending on the
        // exception.
        int result = 0; // Immediate retrial
        return result;
    }

    /// <summary>
    /// This method is run when the process of message processing caused an exception.
    /// </summary>
    /// <param name="exception">An exception being thrown.</param>
    protected virtual void Failed([NotNull] Exception exception)
    {
        System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(exception != null, "exception");

        // Environment.TickCount wraps around and can be negative. The raw tick is stored, and the
        // interval check is left to TimePlus.
        _failureTick = Environment.TickCount;
        _retrialDelay = DetermineRetrialDelay(exception);
    }

    protected virtual void OnExceptionChange([CanBeNull] Exception oldValue)
    {
        // The new value is read back through the property. oldValue is passed only for overrides
        // to use.
        if (Exception == null)
            Succeeded();
        else
            Failed(Exception);
    }

    /// <summary>
    /// This method is run when the process of message processing has succeeded.
    /// </summary>
    protected virtual void Succeeded()
    {
        // The tick is undefined while Exception is null. A zero delay means the next failure uses
        // only DetermineRetrialDelay's delay.
        _failureTick = -1;
        _retrialDelay = 0;
    }
}


}
