#define CODE_ANALYSIS
#define CONTRACTS_FULL

using BriviNex.BaseLib.Collections.Generic.Extensions;

namespace BriviNex.BaseLib.Connectivity.Point.Composition;

/// <summary>
/// <c>CompositePointActor</c> is an abstract class that serves as a base class
/// for implementation of actors that operate points using a CompositePointActor composition.
/// </summary>
///
/// <design_doc doc="Composition/CompositionDesign.ddoc" />
///
#pragma warning disable 1591
[System.CLSCompliant(true)]
[System.Runtime.InteropServices.ComVisible(false)]
[BriviNex.BaseLib.Testing.InheritTestersAttribute(false)]
#pragma warning restore 1591
[System.Diagnostics.Contracts.ContractClass(typeof(CompositePointActorContract<,>))]
public abstract class CompositePointActor<TOperatePointService, TPointActor>
    : PointActor
    where TOperatePointService : IOperatePointService
    where TPointActor : IPointActor
{
    /// <summary>
    /// Creates single point actor using the specified service.
    /// </summary>
    ///
    /// <param name="operatePointService">Service to use.</param>
    ///
    /// <returns>
    /// Created point actor.
    /// </returns>
    ///
    [JetBrains.Annotations.NotNull]
    protected abstract TPointActor CreateActor([JetBrains.Annotations.NotNull] TOperatePointService operatePointService);

    /// <summary>
    /// Constructor.
    /// </summary>
    ///
    /// <param name="serviceCompositor">Composition of point services used.</param>
    ///
    /// <remarks>
    /// <para>
    /// This constructor is provided for descendant classes.
    /// </para>
    /// </remarks>
    ///
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    protected CompositePointActor([JetBrains.Annotations.NotNull] OperatePointServiceCompositor<TOperatePointService> serviceCompositor)
    {
        // A null compositor fails here, in the base constructor, before any derived constructor
        // body runs.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serviceCompositor, "serviceCompositor");
        ServiceCompositor = serviceCompositor;
    }

    /// <summary>
    /// Point actors of the composition.
    /// </summary>
    ///
    [JetBrains.Annotations.NotNull]
#pragma warning disable 1591  // missing XML comment
    protected System.Collections.Generic.IEnumerable<TPointActor> PointActors
    {
        // OnFreeze and OnThaw walk this sequence.
        get
        {
            // Callers may enumerate the result without a null check, and an empty sequence is
            // allowed.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<System.Collections.Generic.IEnumerable<TPointActor>>();
            lock (_pointActorDictionary)
                return new System.Collections.Generic.List<TPointActor>(_pointActorDictionary.Values);
        }
    }
#pragma warning restore 1591  // missing XML comment

    /// <summary>
    /// Dictionary for point actors of the composition.
    /// </summary>
    ///
    [JetBrains.Annotations.NotNull]
    readonly System.Collections.Generic.Dictionary<TOperatePointService, TPointActor> _pointActorDictionary =
        new System.Collections.Generic.Dictionary<TOperatePointService, TPointActor>();

    /// <summary>
    /// Composition of point servers.
    /// </summary>
    ///
    [JetBrains.Annotations.NotNull]
#pragma warning disable 1591  // missing XML comment
    protected OperatePointServiceCompositor<TOperatePointService> ServiceCompositor { get; private set; } = null!;
#pragma warning restore 1591  // missing XML comment

    /// <summary>
    /// Obtains the point actor corresponding to the specified point.
    /// </summary>
    ///
    /// <param name="point">Point data object specifying the point.</param>
    ///
    /// <returns>
    /// Point actor.
    /// </returns>
    ///
    [JetBrains.Annotations.NotNull]
#pragma warning disable 1591  // missing XML comment
    protected TPointActor GetPointActor([JetBrains.Annotations.NotNull] object point)
    {
        // The point object chooses which child actor receives the call, so a null point is
        // rejected before any routing.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(point, "point");
        // Write, Read and Subscribe call the returned actor at once with no null check, so this
        // contract must hold.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<TPointActor>();
        // The service that supports the point gets one actor, created on first use; an actor
        // created while the composition is frozen is frozen too.
        TOperatePointService service = ServiceCompositor.GetInterface(point);
        if (service == null)
            throw new System.NotSupportedException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                "No service in the composition supports the point \"{0}\".", point));
        lock (_pointActorDictionary)
        {
            TPointActor pointActor;
            if (!_pointActorDictionary.TryGetValue(service, out pointActor))
            {
                pointActor = CreateActor(service);
                _pointActorDictionary.Add(service, pointActor);
                if (IsFrozen)
                    pointActor.Freeze();
            }
            return pointActor;
        }
    }
#pragma warning restore 1591  // missing XML comment

    #region Freezable implementation

    /// <summary></summary>
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    protected override void OnFreeze()
    {
        // The base call comes first so this actor counts as frozen before any child actor is
        // frozen.
        base.OnFreeze();
        // This runs inside the lock that Freeze holds, so each child's Freeze is called while that
        // lock is held.
        PointActors.ForEach(reader => reader.Freeze());
    }
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    /// <summary></summary>
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    protected override void OnThaw()
    {
        // The base call comes first, and then every child actor is thawed to match the composite's
        // state.
        base.OnThaw();
        // Children are thawed in enumeration order; if one Thaw throws, the children after it stay
        // frozen.
        PointActors.ForEach(reader => reader.Thaw());
    }
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    #endregion
    #region Class invariant

#pragma warning disable 1591   // missing XML comment
    /// <summary>
    /// The contracts rewriter calls this method, which is why it is marked as used implicitly.
    /// </summary>
    [JetBrains.Annotations.UsedImplicitly]
    [System.Diagnostics.Contracts.ContractInvariantMethod]
    void ObjectInvariant()
    {
        // The dictionary is readonly and set by its initializer, so it is never null.
        System.Diagnostics.Contracts.Contract.Invariant(_pointActorDictionary != null);
        // The constructor sets the property from its checked argument.
        System.Diagnostics.Contracts.Contract.Invariant(ServiceCompositor != null);
    }
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    #endregion
}

/// <summary>
///  Contract for the CompositePointActor abstract class.
/// </summary>
///
[System.Diagnostics.Contracts.ContractClassFor(typeof(CompositePointActor<,>))]
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
public abstract class CompositePointActorContract<TOperatePointService, TPointActor>
    : CompositePointActor<TOperatePointService, TPointActor>
    where TOperatePointService : IOperatePointService
    where TPointActor : IPointActor
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member
{
    /// <summary>
    /// Constructor.
    /// </summary>
    ///
    protected CompositePointActorContract([JetBrains.Annotations.NotNull] OperatePointServiceCompositor<TOperatePointService> serviceCompositor)
        : base(serviceCompositor)
    {
    }

    /// <summary></summary>
#pragma warning disable 1591  // missing XML comment
    protected override TPointActor CreateActor(TOperatePointService operatePointService)
    {
        // Subclasses must accept a non-null service and return a non-null actor.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(operatePointService, "operatePointService");
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<TPointActor>();
        return default!;
    }
#pragma warning restore 1591  // missing XML comment
}
