// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable CheckNamespace

namespace BriviNex.EasyOpc.UA.Toolkit
{
#region Using directives

using JetBrains.Annotations;
using Opc.Ua.Client;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Sdk.Shims;

#endregion

/// <summary>
/// Implements the shim for the SDK object of the same (or similar) name.
/// </summary>
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2117:AptcaTypesShouldOnlyExtendAptcaBaseTypes")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[System.Security.SecurityCritical]
public class ToolkitMonitoredItem : BriviNex.EasyOpc.UA.Sdk.Shims.MonitoredItemShim
{

    /// <summary>
    /// Initializes a new instance of the <see cref="ToolkitMonitoredItem"/> class.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public ToolkitMonitoredItem()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ToolkitMonitoredItem"/> class.
    /// </summary>
    /// <param name="template">
    /// Original object on which to build this object; null (Nothing in Basic) is allowed as well.
    /// </param>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public ToolkitMonitoredItem([CanBeNull] MonitoredItem template)
        : base(template)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ToolkitMonitoredItem"/> class.
    /// </summary>
    /// <param name="template">
    /// Original object on which to build this object; null (Nothing in Basic) is allowed as well.
    /// </param>
    /// <param name="copyEventHandlers">
    /// if set to <c>true</c> this object will have the same event handlers.
    /// </param>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public ToolkitMonitoredItem([CanBeNull] MonitoredItem template, bool copyEventHandlers)
        : base(template, copyEventHandlers)
    {
    }

    /// <summary>
    /// Gets the monitored item management class.
    /// </summary>
    [CanBeNull]
    public UAClientMonitoredItemBase ClientMonitoredItem { get; internal set; }

    /// <summary>
    /// Gets the current queue size.
    /// </summary>
    /// <value>
    /// The current queue size.
    /// </value>
    public uint CurrentQueueSize { get; private set; }

    /// <summary>
    /// Gets the current sampling interval.
    /// </summary>
    /// <value>
    /// The current sampling interval.
    /// </value>
    public double CurrentSamplingInterval { get; private set; }
}
} // namespace
