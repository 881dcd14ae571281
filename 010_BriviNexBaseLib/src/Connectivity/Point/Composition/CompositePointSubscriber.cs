#define CODE_ANALYSIS
#define CONTRACTS_FULL

using BriviNex.BaseLib.Collections.Generic.Extensions;

namespace BriviNex.BaseLib.Connectivity.Point.Composition;

/// <summary>
/// <c>CompositePointSubscriber</c> class implements the
/// <see cref="IPointSubscriber"/> interface.
/// </summary>
///
/// <design_doc doc="Composition/CompositionDesign.ddoc" />
///
#pragma warning disable 1591
[System.CLSCompliant(true)]
[System.Runtime.InteropServices.ComVisible(false)]
#pragma warning restore 1591
public class CompositePointSubscriber
    : CompositePointActor<ISubscribePointService, IPointSubscriber>, IPointSubscriber
{
    /// <summary>
    /// Constructor.
    /// </summary>
    ///
    /// <param name="serviceCompositor">Composition of operation services used.</param>
    ///
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public CompositePointSubscriber([JetBrains.Annotations.NotNull] SubscribePointServiceCompositor serviceCompositor)
        : base(serviceCompositor)
    {
        // The base constructor already checks the same argument, so the check here repeats it.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serviceCompositor, "serviceCompositor");
    }

    /// <summary></summary>
    ~CompositePointSubscriber()
    {
        // The finalizer detaches this composite's handler from every child subscriber so child
        // events no longer refer back to this object.
        PointActors.ForEach(subscriber => subscriber.PointChanged -= SubscriberOnPointChanged);
    }

    /// <summary>
    /// Composite implementation of <see cref="IPointSubscriber.Subscribe"/> method.
    /// </summary>
    ///
    /// <seealso cref="IPointSubscriber.Subscribe"/>
    ///
    /// <design_doc doc="Compositon/CompositionDesign.ddoc" section="CompositePointActor HandleAllocation" />
    ///
#pragma warning disable 1591  // missing XML comment
    public int Subscribe(object? state, object point, object parameters, object arguments)
    {
        // Get point subscriber from specified point
        IPointSubscriber pointSubscriber = GetPointActor(point);
        // Let it do the job
        int subscriber = pointSubscriber.Subscribe(state, point, parameters, arguments);
        // Create key for a dictionary
        System.Collections.Generic.KeyValuePair<IPointSubscriber, int> key = new(pointSubscriber, subscriber);
        // Add to dictionary and return composite handle
        int result = _handleManager.AllocateHandle(key);
        // The returned handle is the composite's own number for the pair of child subscriber and
        // child handle, not the child's handle.
        return result;
    }
#pragma warning restore 1591  // missing XML comment

    /// <summary>
    /// Composite implementation of <see cref="IPointSubscriber.Unsubscribe"/> method.
    /// </summary>
    public void Unsubscribe(int handle)
    {
        // The composite handle leads to the child subscriber and the handle it returned.
        System.Collections.Generic.KeyValuePair<IPointSubscriber, int> key = _handleManager.GetObject(handle);
        key.Key.Unsubscribe(key.Value);
        _handleManager.FreeExistingHandle(handle);
    }

    /// <summary>
    /// Each entry pairs a child subscriber with the handle it returned, so the same child handle
    /// from two different children still gives two distinct composite handles.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    readonly HandleManager<System.Collections.Generic.KeyValuePair<IPointSubscriber, int>>
        _handleManager = new();

    /// <summary>
    /// Composite implementation of <see cref="IPointSubscriber.PointChanged"/> event.
    /// </summary>
    ///
    /// <seealso cref="IPointSubscriber.PointChanged"/>
    ///
#pragma warning disable 1591  // missing XML comment
    [field: System.NonSerialized]
    public event System.EventHandler<PointChangedEventArgs> PointChanged;
#pragma warning restore 1591  // missing XML comment

    #region Base class overrides
    /// <summary></summary>
#pragma warning disable 1591  // missing XML comment
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected override IPointSubscriber CreateActor(ISubscribePointService operatePointService)
    {
        // Each service creates its own subscriber; the base class stores one actor for each
        // service. Its changes are raised as changes of the composite.
        IPointSubscriber subscriber = operatePointService.CreateSubscriber();
        subscriber.PointChanged += SubscriberOnPointChanged;
        return subscriber;
    }

    void SubscriberOnPointChanged(object sender, PointChangedEventArgs e)
    {
        System.EventHandler<PointChangedEventArgs> handler = PointChanged;
        if (handler != null)
            handler(this, e);
    }
#pragma warning restore 1591  // missing XML comment
    #endregion

    #region Class invariant
    /// <summary>
    /// The contracts rewriter calls this method, which is why it is marked as used implicitly.
    /// </summary>
    [JetBrains.Annotations.UsedImplicitly]
    [System.Diagnostics.Contracts.ContractInvariantMethod]
    void ObjectInvariant()
    {
        // The handle manager is readonly and set by its initializer, so the invariant holds from
        // construction onward.
        System.Diagnostics.Contracts.Contract.Invariant(_handleManager != null);
    }
    #endregion
}
