#define CODE_ANALYSIS
#define CONTRACTS_FULL

namespace BriviNex.BaseLib.Connectivity.Point;

/// <summary>
/// <c>CumulativePointActor</c> class serves as a base class
/// for implementation of actors that read or write a point,
/// while implementing an actor composition or multiplexing
/// at the same time.
/// </summary>
///
/// <remarks>
/// <para>
/// This class is intended to be subclassed when defining point actors.
/// It provides handling of freezing/thawing states. When the state changes
/// from thawed to frozen, the protected
/// pseudo-event <see cref="PointActor.OnFreeze">OnFreeze</see> 
/// is raised.
/// When the state changes from frozen to thawed, the protected pseudo-event
/// <see cref="PointActor.OnThaw">OnThaw</see> is raised.
/// </para>
/// </remarks>
///
#pragma warning disable 1591
[System.CLSCompliant(true)]
[System.Runtime.InteropServices.ComVisible(false)]
[System.Diagnostics.Contracts.ContractClass(typeof(CumulativePointActorContract))]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes")]
#pragma warning restore 1591
public abstract class CumulativePointActor
    : PointActor
{
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    /// <summary>
    /// The list exists only while the actor is frozen, as the invariant below requires; acts are
    /// collected here while frozen.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
    [JetBrains.Annotations.CanBeNull]
    System.Collections.Generic.List<ActRecord> _actList;
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    /// <summary></summary>
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
    protected abstract void PerformActs([JetBrains.Annotations.NotNull] System.Collections.Generic.IEnumerable<ActRecord> acts);
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    /// <summary>
    /// Schedules an act to be performed.
    /// </summary>
    ///
#pragma warning disable 1591  // missing XML comment
    protected void Act(
        [JetBrains.Annotations.NotNull] object point,
        [JetBrains.Annotations.NotNull] object parameters,
        [JetBrains.Annotations.NotNull] object arguments)
    {
        // A null point fails here, before the act is scheduled, so no record in a batch has a null
        // point.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(point, "point");
        // A null parameters argument fails here, before the act is scheduled.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(parameters, "parameters");
        // A null arguments argument fails here, before the act is scheduled.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(arguments, "arguments");

        var actRecord = new ActRecord(point, parameters, arguments);
        // While frozen, the act is only queued and runs later in OnThaw, together with all
        // other queued acts, in the order they were recorded.
        if (IsFrozen)
            _actList.Add(actRecord);
        else
            PerformActs(new[] { actRecord });
    }

    /// <summary>
    /// Starts collecting the acts, to perform them together when thawing.
    /// </summary>
    protected override void OnFreeze()
    {
        base.OnFreeze();
        _actList = new System.Collections.Generic.List<ActRecord>();
    }

    /// <summary>
    /// Performs the collected acts as one batch.
    /// </summary>
    protected override void OnThaw()
    {
        base.OnThaw();
        System.Collections.Generic.List<ActRecord> actList = _actList;
        _actList = null;
        PerformActs(actList);
    }
#pragma warning restore 1591  // missing XML comment

    #region Class invariant

    /// <summary>
    /// The contracts rewriter calls this method, which is why it is marked as used implicitly.
    /// </summary>
    [System.Diagnostics.Contracts.ContractInvariantMethod]
    [JetBrains.Annotations.UsedImplicitly]
    void ObjectInvariant()
    {
        // The list is non-null exactly while the actor is frozen, so freezing must create it and
        // thawing must clear it to null.
        System.Diagnostics.Contracts.Contract.Invariant((_actList != null) == IsFrozen);
    }

    #endregion
}

/// <summary>
/// Contract for the <see cref="CumulativePointActor"/> class.
/// </summary>
///
[System.Diagnostics.Contracts.ContractClassFor(typeof(CumulativePointActor))]
internal abstract class CumulativePointActorContract
    : CumulativePointActor
{
    /// <summary></summary>
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    protected override void PerformActs(System.Collections.Generic.IEnumerable<ActRecord> acts)
    {
        // Implementations always receive a non-null sequence of acts; the sequence may be empty.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(acts, "acts");
    }
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member
}
