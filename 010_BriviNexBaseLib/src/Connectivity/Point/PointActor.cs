#define CODE_ANALYSIS
#define CONTRACTS_FULL

namespace BriviNex.BaseLib.Connectivity.Point;

/// <summary>
/// <c>PointActor</c> is a class that serves as a
/// base class for implementation of actors that read or write a point.
/// It handles <see cref="IsFrozen">freezing</see> and thawing of the actor.
/// </summary>
///
/// <remarks>
/// <para>
/// This class is intended to be subclassed when defining point actors.
/// It provides handling of freezing/thawing states. When the state changes
/// from thawed to frozen, the protected
/// pseudo-event <see cref="OnFreeze"/> is raised.
/// When the state changes from frozen to thawed, the protected pseudo-event
/// <see cref="OnThaw"/> is raised.
/// </para>
/// </remarks>
///
/// <design_doc doc="Logical/PointProxy.ddoc" section="Point Actor" />
///
#pragma warning disable 1591
[System.CLSCompliant(true)]
[System.Runtime.InteropServices.ComVisible(false)]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
#pragma warning restore 1591
public class PointActor : IPointActor
{
    /// <summary>
    /// Determines if the object is frozen.
    /// </summary>
    ///
    /// <remarks>
    /// <para>
    /// This property is set to true after <see cref="Freeze"/> and to false
    /// after <see cref="Thaw"/>.
    /// </para>
    /// </remarks>
    ///
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool _frozen;
    /// <summary>
    /// Reading IsFrozen takes no lock, so a reader on another thread may see the flag change while
    /// a Freeze or Thaw call is still running OnFreeze or OnThaw.
    /// </summary>
    public bool IsFrozen
    {
        get => _frozen;
        // The setter is private, so Freeze and Thaw are the only way in, and both hold the
        // _serialize lock while the pseudo-event runs.
        private set
        {
            // ReSharper disable RedundantCheckBeforeAssignment
            if (value == _frozen)
                return;
            // ReSharper restore RedundantCheckBeforeAssignment
            _frozen = value;
            // The field is assigned before the pseudo-event runs, so an override of OnFreeze or
            // OnThaw already sees the new state.
            if (_frozen)
                OnFreeze();
            else
                OnThaw();
        }
    }
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    /// <summary>
    /// Puts the object to the frozen state.
    /// </summary>
    ///
    /// <remarks>
    /// <para>
    /// Calling this method sets the <see cref="IsFrozen"/> property to
    /// true and also raisean OnFreeze pseudo-event.
    /// </para>
    /// </remarks>
    ///
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    public void Freeze()
    {
        // Block for thread safety
        lock (_serialize)
        {
            // A second Freeze on a frozen object returns early in the setter and does not raise
            // OnFreeze again.
            IsFrozen = true;
        }
    }
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    /// <summary>
    /// Puts the object to the thawed state.
    /// </summary>
    ///
    /// <remarks>
    /// <para>
    /// Calling this method sets the <see cref="IsFrozen"/> property to
    /// false and also raises an OnThaw pseudo-event.
    /// </para>
    /// </remarks>
    ///
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    public void Thaw()
    {
        // Block for thread safety
        lock (_serialize)
        {
            // Thawing an object that is already thawed does nothing, so OnThaw runs once for each
            // real change of state.
            IsFrozen = false;
        }
    }
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    /// <summary>
    /// Obtains the object that can be used for synchronizing access from threads.
    /// </summary>
    ///
    /// <value>
    /// The object to be used in <c>lock</c> statements.
    /// </value>
    ///
    /// <remarks>
    /// <para>
    /// The term <c>"serialized"</c> is used to express the fact that lock statements
    /// using this object as their parameter act as mutual exclusion sections.
    /// The mutual exclusion refers to exclusion in time, not to exclusion of different
    /// threads per se - a single thread that already holds the lock can acquire it
    /// multiple times without a block. When such a lock statement is first "entered",
    /// any other thread trying to enter one that uses the same object will be blocked
    /// until the serialized code finishes, or a method called from the serialized code
    /// waits (hence unblocks) to obtain a lock. OPC DA Server protocols don't define
    /// a requirement that their calls from different clients be serialized; however,
    /// for example in case of DCOM remoting, the requests are always serialized.
    /// </para>
    /// </remarks>
    ///
    [JetBrains.Annotations.NotNull]
    protected object Serialize
    {
        // The same object that Freeze and Thaw lock on.
        get
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<object>();
            return _serialize;
        }
    }

    /// <summary>
    /// Freeze and Thaw lock on this private object, so only code in this class can take this lock.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [JetBrains.Annotations.NotNull]
    readonly object _serialize = new();

    /// <summary>
    /// Implements the OnFreeze pseudo-event.
    /// </summary>
    ///
    /// <remarks>
    /// OnFreeze pseudo-event is called when the object is put to the frozen state.
    /// </remarks>
    ///
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "Protected On... - these are actually events (implemented as method calls)")]
    protected virtual void OnFreeze() { }
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    /// <summary>
    /// Implements the OnThaw pseudo-event.
    /// </summary>
    ///
    /// <remarks>
    /// OnThaw pseudo-event is called when the object is put to the thawed state.
    /// </remarks>
    ///
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "Protected On... - these are actually events (implemented as method calls)")]
    protected virtual void OnThaw() { }
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    /// <summary>
    /// The contracts rewriter calls this method, which is why it is marked as used implicitly.
    /// </summary>
    [JetBrains.Annotations.UsedImplicitly]
    [System.Diagnostics.Contracts.ContractInvariantMethod]
    void ObjectInavraint()
    {
        // The field is readonly and set by its initializer, so the invariant holds from
        // construction onward.
        System.Diagnostics.Contracts.Contract.Invariant(_serialize != null);
    }
}
