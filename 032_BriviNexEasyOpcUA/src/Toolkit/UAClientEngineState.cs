using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Algorithms;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Toolkit
{
/// <summary>
/// The state of the client engine.
/// </summary>
[CLSCompliant(false)]
[ComVisible(false)]
[InheritTesters(false)]
public class UAClientEngineState : LockingRetriableState
{
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="clientEngine">Client engine.</param>
    public UAClientEngineState(
        [NotNull] UAClientEngineBase clientEngine) :
        base()
    {
        ContractUtils.RequiresNotNull(clientEngine, "clientEngine");

        this.ClientEngine = clientEngine;
    }

    /// <summary>
    /// The client engine.
    /// </summary>
    [NotNull]
    public UAClientEngineBase ClientEngine { get; private set; }

    /// <summary>
    /// Determines the retrial delay of the engine state.
    /// </summary>
    /// <returns>Retrial delay of the engine.</returns>
    protected override int DetermineRetrialDelay(Exception exception)
    {
        // The delay is taken from the engine parameters and ignores the exception, so every engine
        // failure waits the same time.
        return this.ClientEngine.ClientEngineParameters.RetrialDelay;
    }

    /// <summary>
    /// Performs state-specific actions when the engine failed.
    /// When overriding, always call the base class' implementation.
    /// </summary>
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    protected override void Failed(Exception exception)
    {
        // The engine is disconnected before the base class records the failure and schedules
        // reconnection, so a retry never overlaps a live connection.
        this.ClientEngine.DisconnectWait();
        base.Failed(exception);

        // Logged after base.Failed, because FailureTick and RetrialDelay are only meaningful once
        // the base class has recorded this failure.
        UAEngineEventSource.Log.EngineReconnectionPlan(base.FailureTick, base.RetrialDelay);
    }

    [UsedImplicitly]
    [ContractInvariantMethod]
    private void ObjectInvariant()
    {
        // Holds because the constructor rejects null and the setter is private.
        Contract.Invariant(!(this.ClientEngine == null));
    }


} // class UAClientEngineState
} // namespace
