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
    }
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member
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
