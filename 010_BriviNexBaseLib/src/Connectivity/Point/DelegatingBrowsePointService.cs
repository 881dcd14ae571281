using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Connectivity.Point
{

//-- Class --------------------------------------------------

/// <summary>
/// Implements individual methods of <b>IBrowsePointService</b>
/// in terms of another implementation of the same (or at least compatible) interface.
/// </summary>
/// <seealso cref="DelegatingRuntimePointService"/>
/// <seealso cref="DelegatingMemberPointService"/>
[ComVisible(false)]
public class DelegatingBrowsePointService : IBrowsePointService
{
    /// <summary>
    /// Initializes an instance of the <see cref="DelegatingBrowsePointService"/> class.
    /// </summary>
    public DelegatingBrowsePointService(
        [NotNull] IBrowsePointService baseBrowsePointService)
    {
        // Rejects null so every delegated call can assume a target exists.
        ContractUtils.RequiresNotNull(baseBrowsePointService, "baseBrowsePointService");

        // Set only here; the setter is private, so the target never changes after construction.
        BaseBrowsePointService = baseBrowsePointService;
    }

#region IBrowsePointService Members

/// <summary>
/// Returns a value indicating whether a specific point is supported.
/// </summary>
public bool Supports(
    object point)
{
    // Passed straight through. Argument checks and null handling are whatever the base service
    // does.
    return BaseBrowsePointService.Supports(point);
}

/// <summary>
/// Creates a browseable object for a specific root node.
/// </summary>
public IBrowseable CreateBrowseable(
    object rootNode)
{
    // Returns the base service's browseable object as is, without wrapping it.
    return BaseBrowsePointService.CreateBrowseable(rootNode);
}

/// <summary>
/// Returns a value indicating whether a specific node represents a point.
/// </summary>
public bool IsPointNode(
    object node)
{
    // Asks the base service only; this class adds no point detection of its own.
    return BaseBrowsePointService.IsPointNode(node);
}

/// <summary>
/// Returns the node path that corresponds to a specific point.
/// </summary>
public IEnumerable<object> NodePathFromPoint(
    object point)
{
    // Returns the base sequence itself, so any laziness of the base carries through.
    return BaseBrowsePointService.NodePathFromPoint(point);
}

/// <summary>
/// Returns the point that corresponds to a specific node path.
/// </summary>
public object PointFromNodePath(
    IEnumerable<object> nodePath)
{
    // Passes the node path unchanged to the base service.
    return BaseBrowsePointService.PointFromNodePath(nodePath);
}

#endregion

/// <summary>
/// Releases the resources used by the service. The base service is not owned, so it is not disposed.
/// </summary>
public void Dispose()
{
}

//-- Properties ---------------------------------------------

/// <summary>
/// The underlying <see cref="IBrowsePointService"/> to delegate to.
/// </summary>
[NotNull]
private IBrowsePointService BaseBrowsePointService { get; set; }

/// <summary>
/// Holds after the constructor check, since the setter is private.
/// </summary>
[ContractInvariantMethod, UsedImplicitly]
private void ObjectInvariant()
{
    // Every delegating member dereferences this property without its own check.
    Contract.Invariant(BaseBrowsePointService != null);
}
}

}
