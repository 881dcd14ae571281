#define CODE_ANALYSIS
#define CONTRACTS_FULL

namespace BriviNex.BaseLib.Connectivity.Point;

/// <summary>
/// <c>CumulativePointSubscriber</c> class implements the <see cref="IPointSubscriber"/> interface
/// and serves also as a base class for implementation of cumulative subscribers.
/// </summary>
///
/// <remarks>
/// Common handling of subscription handles is provided for descendant classes.
/// You only need to implement appropriate "Subscribe", "PerformSubscribes" and "PerformUnsubscribes"
/// methods to fully implement the interface.
/// </remarks>
///
#pragma warning disable 1591
[System.CLSCompliant(true)]
[System.Runtime.InteropServices.ComVisible(false)]
[System.Diagnostics.Contracts.ContractClass(typeof(CumulativePointSubscriberContract))]
#pragma warning restore 1591
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes")]
public abstract class CumulativePointSubscriber
    : PointActor, IPointSubscriber
{
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    /// <summary>
    /// The dictionary is keyed by subscription handle and, as the invariant below requires, exists
    /// only while the actor is frozen.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
    [JetBrains.Annotations.CanBeNull]
    System.Collections.Generic.Dictionary<int, SubscribeRecord> _subscribeDictionary;
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    /// <summary>
    /// This list holds handles of pending unsubscriptions and may be null.
    /// </summary>
    [JetBrains.Annotations.CanBeNull]
    System.Collections.Generic.List<int> _unsubscribeList;
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    /// <summary></summary>
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
    protected abstract System.Collections.Generic.IEnumerable<int> PerformSubscribes(
        [JetBrains.Annotations.NotNull] System.Collections.Generic.IEnumerable<SubscribeRecord> subscribes);
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    /// <summary></summary>
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
    protected abstract void PerformUnsubscribes(
        [JetBrains.Annotations.NotNull] System.Collections.Generic.IEnumerable<int> unsubscribes);
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    #region IPointSubscriber Members

    /// <summary></summary>
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    [field: System.NonSerialized]
    public event System.EventHandler<PointChangedEventArgs> PointChanged;
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    /// <summary></summary>
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    protected void OnPointChanged([JetBrains.Annotations.NotNull] PointChangedEventArgs e)
    {
        // A null event argument fails here, before anything is passed to subscribers.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(e, "e");
        // Copied to a local first so a handler removed on another thread between the null check
        // and the call cannot make the invocation throw.
        var pointChanged = PointChanged;
        if (pointChanged != null) pointChanged(this, e);
    }
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    /// <summary>
    /// Subscribes to changes of the specified point; while frozen, the subscription is deferred until thawing.
    /// </summary>
    public virtual int Subscribe(object state, object point, object parameters, object arguments)
    {
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(point, "point");
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(parameters, "parameters");
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(arguments, "arguments");

        var subscribeRecord = new SubscribeRecord(state, point, parameters, arguments);

        // Serialize guards the frozen check, the pending collections and the handle manager so
        // concurrent calls see a consistent state.
        lock (Serialize)
        {
            int handle;
            if (IsFrozen)
            {
                // Freeze. Defer the operation; the local handle is filled in when thawing.
                handle = _handleManager.AllocateHandle(new Wrapper<int?>(null));
                _subscribeDictionary.Add(handle, subscribeRecord);
            }
            else
            {
                // Not frozen. Process operation immediately; exactly one local handle comes back.
                System.Collections.Generic.IEnumerable<int> localHandleSequence = PerformSubscribes(new[] { subscribeRecord });
                int localHandle = System.Linq.Enumerable.Single(localHandleSequence);
                handle = _handleManager.AllocateHandle(new Wrapper<int?>(localHandle));
            }
            return handle;
        }
    }

    /// <summary>
    /// Unsubscribes the subscription of the specified handle; while frozen, the unsubscription is deferred until
    /// thawing.
    /// </summary>
    public void Unsubscribe(int handle)
    {
        lock (Serialize)
        {
            Wrapper<int?> handleWrapper = _handleManager.GetObject(handle);
            if (IsFrozen && _subscribeDictionary.Remove(handle))
            {
                // Deferred subscribe not yet performed; dropping it is enough.
                _handleManager.FreeExistingHandle(handle);
                return;
            }
            int localHandle = handleWrapper.Wrapped.Value;
            if (IsFrozen)
                _unsubscribeList.Add(localHandle);
            else
                PerformUnsubscribes(new[] { localHandle });

            // Deallocate the handle
            _handleManager.FreeExistingHandle(handle);
        }
    }

    /// <summary>
    /// Starts collecting the subscriptions and unsubscriptions, to perform them together when thawing.
    /// </summary>
    protected override void OnFreeze()
    {
        base.OnFreeze();
        _subscribeDictionary = new System.Collections.Generic.Dictionary<int, SubscribeRecord>();
        _unsubscribeList = new System.Collections.Generic.List<int>();
    }

    /// <summary>
    /// Performs the collected unsubscriptions, then the collected subscriptions.
    /// </summary>
    protected override void OnThaw()
    {
        base.OnThaw();

        // We first unsubscribe
        PerformUnsubscribes(_unsubscribeList);
        _unsubscribeList = null;

        // We then perform subscribe sequence; the local handles come back in the order of the records.
        System.Collections.Generic.List<int> cumulativeHandles = new System.Collections.Generic.List<int>(_subscribeDictionary.Keys);
        System.Collections.Generic.List<SubscribeRecord> records = new System.Collections.Generic.List<SubscribeRecord>();
        foreach (int cumulativeHandle in cumulativeHandles)
            records.Add(_subscribeDictionary[cumulativeHandle]);
        _subscribeDictionary = null;
        using (System.Collections.Generic.IEnumerator<int> enumerator = PerformSubscribes(records).GetEnumerator())
        {
            foreach (int cumulativeHandle in cumulativeHandles)
            {
                enumerator.MoveNext();
                _handleManager.GetObject(cumulativeHandle).Wrapped = enumerator.Current;
            }
        }
    }
    #endregion

    #region Class invariant

    /// <summary>
    /// The contracts rewriter calls this method, which is why it is marked as used implicitly.
    /// </summary>
    [System.Diagnostics.Contracts.ContractInvariantMethod]
    [JetBrains.Annotations.UsedImplicitly]
    void ObjectInvariant()
    {
        // The handle manager is readonly and set by its initializer, so it is never null.
        System.Diagnostics.Contracts.Contract.Invariant(_handleManager != null);
        // The subscription dictionary is non-null exactly while the actor is frozen, so freezing
        // must create it and thawing must clear it.
        System.Diagnostics.Contracts.Contract.Invariant((_subscribeDictionary != null) == IsFrozen);
    }

    #endregion

    /// <summary>
    /// Contains routines for subscribe handle allocation and deallocation.
    /// </summary>
    ///
    /// <design_doc doc="Logical/PointProxy.ddoc" section="Handle allocation" />
    ///
    [JetBrains.Annotations.NotNull]
    readonly HandleManager<Wrapper<int?>> _handleManager = new();
}
