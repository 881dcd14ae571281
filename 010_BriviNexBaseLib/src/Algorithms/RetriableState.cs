using System;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Algorithms
{

/// <summary>
/// Represents a state which may fail and then be retried (e.g. for reconnecting), with an increasing retrial interval.
/// </summary>
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[ComVisible(false)]
public class RetriableState
{
    /// <summary>
    /// -1 means no delay has been set since construction. Succeeded and ForceRetrial set it to 0
    /// instead.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _retrialDelay = -1;

    [CanBeNull]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Exception _exception;

    /// <summary>
    /// Exception which caused the failure which we want to try to fix by retrying.
    /// </summary>
    [CanBeNull]
    public Exception Exception
    {
        get { return _exception; }
        set
        {
            // The old value is kept so the change handler receives it after the field has already
            // been updated.
            Exception oldValue = _exception;
            _exception = value;
            // Uses reference comparison, so setting the same exception again does not restart the
            // failure tick or the delay.
            if (value != oldValue)
                OnExceptionChange(oldValue);
        }
    }

    /// <summary>
    /// Forces an immediate retrial, ignoring increasing delay.
    /// </summary>
    /// <remarks>
    /// Does not reset the state; the state will stay failed, but
    /// will be considered as ready for retrial.
    /// </remarks>
    public void ForceRetrial()
    {
        // Only the delay is cleared. The exception and FailureTick stay, so the state is still
        // failed but due now.
        _retrialDelay = 0;
    }

    protected int FailureTick { get; private set; }
    protected int RetrialDelay { get { return _retrialDelay; } }

    /// <summary>
    /// Indicates the state is failed and a retrial interval has elapsed.
    /// </summary>
    public virtual bool NeedsReconnectNow()
    {
        // Nonzero only while an exception is stored. The interval is measured from FailureTick
        // using the current delay.
        return _exception != null && TimePlus.IsIntervalOver(FailureTick, _retrialDelay);
    }

    /// <summary>
    /// Derived classes override this to lengthen the delay between retrials for a given exception.
    /// </summary>
    protected virtual int DetermineRetrialDelay([NotNull] Exception exception)
    {
        ContractUtils.RequiresNotNull(exception, "exception");

        return 0;
    }

    protected virtual void Failed([NotNull] Exception exception)
    {
        ContractUtils.RequiresNotNull(exception, "exception");

        // The tick is recorded before the delay is computed, so the delay is measured from this
        // failure.
        FailureTick = TimePlus.TickCount;
        // Reads the Exception property, not the parameter; from OnExceptionChange the two are the
        // same object.
        _retrialDelay = DetermineRetrialDelay(Exception);
    }

    /// <summary>
    /// Runs after the field is updated, so Exception already holds the new value here.
    /// </summary>
    protected virtual void OnExceptionChange([CanBeNull] Exception oldValue)
    {
        if (Exception == null)
            Succeeded();
        else
            Failed(Exception);
    }

    protected virtual void Succeeded()
    {
        // -1 marks that there is no pending failure time.
        FailureTick = -1;
        _retrialDelay = 0;
    }

    [ContractInvariantMethod, UsedImplicitly]
    private void ObjectInvariant()
    {
    }
}

}
